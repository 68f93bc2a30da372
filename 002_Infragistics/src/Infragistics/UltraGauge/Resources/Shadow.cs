using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGauge;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Specifies a shadow for the label associated with a <see cref="Scale"/> of a <see cref="RadialGauge"/>.
	/// </summary>
	public class Shadow : GaugeAppearanceObject
	{
		/// <summary>
		/// A shadow made this way has no gauge component until SetComponent is called.
		/// </summary>
		public Shadow() : this( null )
		{
		}

		private int _Depth = 5;
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		private StrokeElement _StrokeElement;
		private double _Angle = 45.0d;

		protected internal Shadow( IGaugeComponent gaugeComponent )
			: base( gaugeComponent )
		{
			this.StrokeElement = new StrokeElement( gaugeComponent );
		}

		#region GetShadowPrimitive

		/// <summary>
		/// Gets a <see cref="Primitive"/> that represents the shadow for the specified <see cref="Primitive"/> for the current <see cref="Shadow"/>.
		/// </summary>
		/// <param name="sourcePrimitive">Source <see cref="Primitive"/> used to create a new <see cref="Primitive"/> with the characteristics of a shadow.</param>
		/// <returns>A <see cref="Primitive"/> that contains the characteristics of <paramref name="sourcePrimitive"/>, but with the <see cref="Primitive.Element"/> set to the current <see cref="Shadow"/>.</returns>
		public virtual Primitive GetShadowPrimitive( Primitive sourcePrimitive )
		{
			// Don't draw a shadow shadow
			if ( sourcePrimitive == null
				|| sourcePrimitive.Element is Shadow )
				return null;

			// Retrieve the bounds based on the depth and angle of the shadow and create the shadow primitive based on that source primitive type.
			//
			float dx = (float)(this.Depth * Math.Cos( Math.PI * this.Angle / 180.0d ));
			float dy = (float)(this.Depth * Math.Sin( Math.PI * this.Angle / 180.0d ));
			Primitive shadowPrimitive;
			if ( sourcePrimitive is Box )
			{
				Box box = (Box)sourcePrimitive;
				// Box, Ellipse and Wedge bounds are offset in floating point and then rounded, so
				// 3.54 moves them by 4 pixels.
				Rectangle r = Rectangle.Round( new RectangleF( box.Bounds.X + dx, box.Bounds.Y + dy, box.Bounds.Width, box.Bounds.Height ) );
				Box shadowBox = new Box( r );
				// The shadow shares this shadow's brush and stroke rather than copies, so later
				// changes to them show on every shadow.
				shadowBox.BrushElement = this.BrushElement;
				shadowBox.StrokeElement = this.StrokeElement;
				shadowPrimitive = shadowBox;
			}
			else if ( sourcePrimitive is Ellipse )
			{
				Ellipse ellipse = (Ellipse)sourcePrimitive;
				Ellipse shadowEllipse = new Ellipse();
				shadowEllipse.Bounds = Rectangle.Round( new RectangleF( ellipse.Bounds.X + dx, ellipse.Bounds.Y + dy, ellipse.Bounds.Width, ellipse.Bounds.Height ) );
				shadowEllipse.BrushElement = this.BrushElement;
				shadowEllipse.StrokeElement = this.StrokeElement;
				shadowPrimitive = shadowEllipse;
			}
			else if ( sourcePrimitive is Wedge )
			{
				Wedge wedge = (Wedge)sourcePrimitive;
				Wedge shadowWedge = new Wedge();
				shadowWedge.Bounds = Rectangle.Round( new RectangleF( wedge.Bounds.X + dx, wedge.Bounds.Y + dy, wedge.Bounds.Width, wedge.Bounds.Height ) );
				shadowWedge.StartAngle = wedge.StartAngle;
				shadowWedge.EndAngle = wedge.EndAngle;
				shadowWedge.InnerExtent = wedge.InnerExtent;
				shadowWedge.OuterExtent = wedge.OuterExtent;
				shadowWedge.BrushElement = this.BrushElement;
				shadowWedge.StrokeElement = this.StrokeElement;
				shadowPrimitive = shadowWedge;
			}
			else if ( sourcePrimitive is Polygon )
			{
				Polygon polygon = (Polygon)sourcePrimitive;
				Polygon shadowPolygon = null;
				if ( polygon.Points != null
					&& polygon.Points.Length > 0 )
				{
					PointF[] shadowPoints = new PointF[polygon.Points.Length];
					for ( int i = 0; i < polygon.Points.Length; i++ )
						shadowPoints[i] = new PointF( polygon.Points[i].X + dx, polygon.Points[i].Y + dy );

					// A polygon with no points yields no shadow.
					shadowPolygon = new Polygon( shadowPoints );
				}

				if ( shadowPolygon != null )
				{
					shadowPolygon.BrushElement = this.BrushElement;
					shadowPolygon.StrokeElement = this.StrokeElement;
					shadowPrimitive = shadowPolygon;
				}
				else
					shadowPrimitive = null;
			}
			else if ( sourcePrimitive is Arc )
			{
				Arc arc = (Arc)sourcePrimitive;
				Arc shadowArc = new Arc();
				shadowArc.BrushElement = this.BrushElement;
				shadowArc.StrokeElement = this.StrokeElement;
				Rectangle r = arc.Bounds;
				// Arc and Text offsets are truncated instead of rounded, so 3.54 moves them by 3
				// pixels, one less than Box or Ellipse.
				r.Offset( (int)dx, (int)dy );
				shadowArc.Bounds = r;
				shadowArc.StartAngle = arc.StartAngle;
				shadowArc.EndAngle = arc.EndAngle;
				shadowArc.InnerExtentStart = arc.InnerExtentStart;
				shadowArc.InnerExtentEnd = arc.InnerExtentEnd;
				shadowPrimitive = shadowArc;
			}
			else if ( sourcePrimitive is Text )
			{
				Text text = (Text)sourcePrimitive;
				Text shadowText = new Text();
				// Text shadows take only the brush; no stroke is applied.
				shadowText.BrushElement = this.BrushElement;
				shadowText.RotationAngle = text.RotationAngle;
				shadowText.Font = text.Font;
				shadowText.TextString = text.TextString;
				Rectangle r = text.Bounds;
				r.Offset( (int)dx, (int)dy );
				shadowText.Bounds = r;
				shadowPrimitive = shadowText;
			}
			else if ( sourcePrimitive is Path )
			{
				Path path = sourcePrimitive as Path;
				// The source path is cloned before translating so the original shape stays where
				// it is.
				if ( path.GraphicsPath != null && path.GraphicsPath.Clone() is System.Drawing.Drawing2D.GraphicsPath graphicsPath )
				{
					using ( System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix() )
					{
						matrix.Translate( dx, dy );
						graphicsPath.Transform( matrix );
					}

					Path shadowPath = new Path( graphicsPath );
					shadowPath.BrushElement = this.BrushElement;
					shadowPath.StrokeElement = this.StrokeElement;
					shadowPrimitive = shadowPath;
				}
				else
					shadowPrimitive = null;
			}
			else
				shadowPrimitive = null;


			// Set the element to this shadow
			if ( shadowPrimitive != null )
				shadowPrimitive.Element = this;

			return shadowPrimitive;
		}

		#endregion // GetShadowPrimitive

		#region Depth

		/// <summary>
		/// Gets or sets a value that determines the depth of the shadow.
		/// </summary>
		[LocalizedDescription( "SR_Shadow_Depth" )]
		[DefaultValue(5)]
		public virtual int Depth
		{
			get
			{
				return _Depth;
			}
			set
			{
				_Depth = value;
				this.Invalidate();
			}
		}

		#endregion // Depth

		#region BrushElements

		/// <summary>
		/// Gets or sets a <see cref="BrushElement"/> that specifies the interior of the shadow.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription( "SR_Shadow_BrushElement" )]
		public virtual BrushElement BrushElement
		{
			get
			{
				if ( this.BrushElements != null
					&& this.BrushElements.Count > 0 )
					return this.BrushElements[0];

				return null;
			}
			set
			{
				this.BrushElements.Clear();
				this.BrushElements.Add( value );

				// The new brush is bound to this shadow's component so it invalidates the same
				// gauge.
				if ( value != null )
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns the collection of <see cref="BrushElement"/>s. <i>Note that this property is for internal use only.</i>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BrushElementCollection BrushElements
		{
			get
			{
				return _BrushElements;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			if ( this._BrushElements != null )
				return this._BrushElements.ShouldSerialize();

			return false;
		}



		#endregion // BrushElements

		#region StrokeElement

		/// <summary>
		/// Gets or sets a <see cref="StrokeElement"/> that specifies a line with which to draw the shadow.
		/// </summary>
		[LocalizedDescription("SR_Shadow_StrokeElement")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
		public virtual StrokeElement StrokeElement
		{
			get
			{
				return _StrokeElement;
			}
			set
			{
				_StrokeElement = value;

				if ( value != null )
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrokeElement()
		{
			if ( this._StrokeElement != null )
				return this._StrokeElement.ShouldSerialize();

			return false;
		}

		#endregion // StrokeElement

		#region Angle

		/// <summary>
		/// Gets or sets a value that specifies the angle of the shadow.
		/// </summary>
		/// <remarks>This angle is used to calculate the offset of the shadow.</remarks>
		[LocalizedDescription("SR_Shadow_Angle")]
		[DefaultValue(45.0d)]
		public virtual double Angle
		{
			get
			{
				return _Angle;
			}
			set
			{
				_Angle = value;
				this.Invalidate();
			}
		}

		#endregion // Angle

		#region Clone

		public virtual Shadow Clone()
		{
			Shadow shadow = new Shadow();
			shadow.Angle = this.Angle;
			if ( this.BrushElement != null )
				shadow.BrushElement = this.BrushElement.OnClone() as BrushElement;
			if ( this.StrokeElement != null )
				shadow.StrokeElement = this.StrokeElement.Clone();
			shadow.Depth = this.Depth;
			shadow.SetComponent( this.GaugeComponent );

			return shadow;
		}

		#endregion // Clone

		#region ShouldSerialize
		internal override bool ShouldSerialize()
		{
			// Serialized whenever anything differs from the defaults: a brush or stroke needing
			// it, an angle other than 45 or a depth other than 5.
			if ( base.ShouldSerialize() == false
				&& ShouldSerializeBrushElements() == false
				&& ShouldSerializeStrokeElement() == false
				&& this._Angle == 45.0
				&& this._Depth == 5 )
				return false;

			return true;
		}

		#endregion // ShouldSerialize

		protected internal override void SetComponent( IGaugeComponent gaugeComponent )
		{
			base.SetComponent( gaugeComponent );

			// Child elements are rebound after the base so they follow the shadow onto the new
			// component.
			if ( this.BrushElement != null )
				this.BrushElement.SetComponent( gaugeComponent );

			if ( this.StrokeElement != null )
				this.StrokeElement.SetComponent( gaugeComponent );
		}
	}
}
