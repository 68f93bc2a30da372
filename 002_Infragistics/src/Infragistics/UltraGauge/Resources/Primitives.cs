using System;
using System.Drawing;
using Infragistics.Shared;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	public abstract class Primitive : GaugeCollectionObject
	{
		private bool _IsMouseOver;
		private bool _IsMouseDown;
		private GaugeAppearanceObject _Element;

		protected Primitive() : base( null )
		{
		}

		/// <summary>
		/// Returns true if the mouse is currently over this <see cref="Primitive"/>; otherwise, returns false.
		/// </summary>
		public virtual bool IsMouseOver
		{
			get
			{
				return _IsMouseOver;
			}
		}

		/// <summary>
		/// Returns whether the specified point lies within the boundaries of this <see cref="Primitive"/>.
		/// </summary>
		/// <param name="point">The <see cref="Point"/> to test.</param>
		/// <returns>True if the point lies within the boundaries; false otherwise.</returns>
		public virtual bool HitTest( Point point )
		{
			return false;
		}

		internal void SetMouseOver( bool mouseOver )
		{
			_IsMouseOver = mouseOver;
		}

		/// <summary>
		/// Returns true if the mouse is currently pressed on this <see cref="Primitive"/>; otherwise, returns false.
		/// </summary>
		public virtual bool IsMouseDown
		{
			get
			{
				return _IsMouseDown;
			}
		}

		internal void SetMouseDown( bool mouseDown )
		{
			_IsMouseDown = mouseDown;
		}

		/// <summary>
		/// Gets or sets the <see cref="GaugeAppearanceObject"/> that this <see cref="Primitive"/> represents.
		/// </summary>
		public virtual GaugeAppearanceObject Element
		{
			get
			{
				return _Element;
			}
			set
			{
				_Element = value;
			}
		}
	}

	#region PrimitiveShape

	/// <summary>
	/// Base class for shapes within a <see cref="UltraGauge"/>.
	/// </summary>
	public abstract class PrimitiveShape : Primitive
	{
		private StrokeElement _StrokeElement;
		private BrushElementCollection _BrushElements = new BrushElementCollection();

		protected PrimitiveShape()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get
			{
				// Only the first entry of BrushElements is exposed here; any further entries are
				// ignored by this property.
				if ( this.BrushElements != null
					&& this.BrushElements.Count > 0 )
					return this.BrushElements[ 0 ];

				return null;
			}
			set
			{
				// Setting replaces the whole collection with one entry, which may be null.
				this.BrushElements.Clear();
				this.BrushElements.Add( value );
			}
		}

		/// <summary>
		/// Returns the collection of <see cref="BrushElement"/>s. <i>Note that this property is for internal use only.</i>
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements
		{
			get
			{
				return _BrushElements;
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="StrokeElement">StrokeElement</see> that specifies the characteristics of a line that can be used to draw a polygon.
		/// </summary>
		public virtual StrokeElement StrokeElement
		{
			get
			{
				return _StrokeElement;
			}
			set
			{
				_StrokeElement = value;
			}
		}
	}

	#endregion // PrimitiveShape

	#region Arc

	/// <summary>
	/// Represents an arc that extends along a <see cref="Rectangle"/>.
	/// </summary>
	public class Arc : PrimitiveShape
	{
		private Rectangle _Bounds;
		private double _StartAngle;
		private double _EndAngle;
		private double _InnerExtentStart;
		private double _InnerExtentEnd;

		public Arc()
		{
		}

		/// <summary>
		/// Gets or sets a rectangle that serves as the base for the arc.
		/// </summary>
		[LocalizedDescription( "SR_Arc_Bounds" )]
		public virtual Rectangle Bounds
		{
			get
			{
				return _Bounds;
			}
			set
			{
				_Bounds = value;
			}
		}

		/// <summary>
		/// Gets or sets the starting angle for the angle. 0 degrees represents 3 O'clock.
		/// </summary>
		[LocalizedDescription( "SR_Arc_StartAngle" )]
		public virtual double StartAngle
		{
			get
			{
				return _StartAngle;
			}
			set
			{
				_StartAngle = value;
			}
		}

		/// <summary>
		/// Gets or sets the ending angle for the angle. 0 degrees represents 3 O'clock.
		/// </summary>
		[LocalizedDescription( "SR_Arc_EndAngle" )]
		public virtual double EndAngle
		{
			get
			{
				return _EndAngle;
			}
			set
			{
				_EndAngle = value;
			}
		}

		/// <summary>
		/// Gets or sets the beginning extent for the inner boundary. This value is added to the radii of the ellipses used for the inner boundaries.
		/// </summary>
		[LocalizedDescription( "SR_Arc_InnerExtentStart" )]
		public virtual double InnerExtentStart
		{
			get
			{
				return _InnerExtentStart;
			}
			set
			{
				_InnerExtentStart = value;
			}
		}

		/// <summary>
		/// Gets or sets the ending extent for the inner boundary. This value is added to the radii of the ellipses used for the inner boundaries.
		/// </summary>
		[LocalizedDescription( "SR_Arc_InnerExtentEnd" )]
		public virtual double InnerExtentEnd
		{
			get
			{
				return _InnerExtentEnd;
			}
			set
			{
				_InnerExtentEnd = value;
			}
		}

		public virtual Arc Clone()
		{
			Arc arc = new Arc();
			arc.Bounds = this.Bounds;
			if ( this.BrushElement != null )
				arc.BrushElement = this.BrushElement.OnClone() as BrushElement;
			arc.Element = this.Element;
			arc.EndAngle = this.EndAngle;
			arc.SetComponent( this.GaugeComponent );
			arc.InnerExtentEnd = this.InnerExtentEnd;
			arc.InnerExtentStart = this.InnerExtentStart;
			arc.Key = this.Key;
			arc.StartAngle = this.StartAngle;
			if ( this.StrokeElement != null )
				arc.StrokeElement = this.StrokeElement.Clone();

			return arc;
		}

		/// <summary>
		/// Returns a copy of this object. <i>This member overrides <see cref="GaugeCollectionObject.OnClone"/>.</i>
		/// </summary>
		/// <returns>A copy of this object.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		internal System.Drawing.Drawing2D.GraphicsPath GetGraphicsPath()
		{
			// The bounds should not be zero.
			if ( this.Bounds.Height == 0
				|| this.Bounds.Width == 0 )
				return null;

			// The center of the arc
			PointF center = Geometry.CenterOf( this.Bounds );

			// 0 degrees at 3:00
			double startAngle = Geometry.DegreeToRadian( this.StartAngle );
			double endAngle = Geometry.DegreeToRadian( this.EndAngle );

			// The radius of the center ellipse
			// Only the height is used as the radius; the width enters through the eccentricity.
			double radius = (double)this.Bounds.Height / 2.0d;

			// Gets the eccentricity of the arc based on its width and height
			double eccentricity = Geometry.Eccentricity( this.Bounds );

			// Compute the starting and ending positions for the polygon
			PointF startPoint = Geometry.EllipsePointAlternate( startAngle, eccentricity, center, radius, this.InnerExtentStart );
			PointF endPoint = Geometry.EllipsePointAlternate( endAngle, eccentricity, center, radius, this.InnerExtentEnd );

			// Compute the step values for each angle increment
			int points = Math.Min( 5000, (int)Math.Floor(Math.Abs((endAngle - startAngle) / Geometry.DegreeAsRadian)) );

			// A sweep under two degrees cannot form a curve, so no path is produced and HitTest
			// returns false.
			if (points < 2)
				return null;

			PointF[] outerCurve = new PointF[points];
			outerCurve[0] = startPoint;
			outerCurve[outerCurve.Length - 1] = endPoint;
			double extentAngleStep = this.InnerExtentEnd - this.InnerExtentStart;
			double extentStep = extentAngleStep / (double)points;

			// Go through each position between the start point and the end point and calculate its value.
			//
			for ( int i = 1; i < outerCurve.Length - 1; i++ )
			{
				// Steps always advance by one degree from the start angle, so this assumes
				// EndAngle is greater than StartAngle.
				double angle = startAngle + ( Geometry.DegreeAsRadian * i );
				double extentAngle = this.InnerExtentStart + ( extentStep * i );
				outerCurve[i] = Geometry.EllipsePointAlternate( angle, eccentricity, center, radius, extentAngle );
			}

			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			// The arc is traced backwards from the end angle so that the inner curve, which runs
			// from start to end, closes the figure into a band.
			graphicsPath.AddArc( this.Bounds, (float)this.EndAngle, (float)-( this.EndAngle - this.StartAngle ) );
			graphicsPath.AddCurve( outerCurve, 0.5f );
			graphicsPath.CloseFigure();

			return graphicsPath;
		}

		/// <summary>
		/// Returns whether the specified point lies within the boundaries of the current wedge.
		/// </summary>
		/// <param name="point">The <see cref="Point"/> to test.</param>
		/// <returns>True if the point lies within the arc's boundaries; false otherwise.</returns>
		public override bool HitTest( Point point )
		{
			// The path is rebuilt on every hit test and disposed afterwards.
			using ( System.Drawing.Drawing2D.GraphicsPath graphicsPath = this.GetGraphicsPath() )
			{
				if ( graphicsPath != null )
					return graphicsPath.IsVisible( point );

				return false;
			}
		}
	}

	#endregion // Arc

	#region Path

	/// <summary>
	/// Represenst a shape constructed from a <see cref="GraphicsPath"/>.
	/// </summary>
	public class Path : PrimitiveShape
	{
		private System.Drawing.Drawing2D.GraphicsPath _GraphicsPath;

		/// <summary>
		/// Creates a new instance of <see cref="Path"/> using an empty <see cref="GraphicsPath"/>.
		/// </summary>
		public Path() : this( null )
		{
		}

		/// <summary>
		/// Creates a new instance of <see cref="Path"/> using the specified <see cref="GraphicsPath"/>.
		/// </summary>
		/// <param name="graphicsPath"><see cref="GraphicsPath"/> to use when creating this instance of <see cref="Path"/>.</param>
		public Path( System.Drawing.Drawing2D.GraphicsPath graphicsPath )
		{
			this.GraphicsPath = graphicsPath;
		}

		/// <summary>
		/// Gets or sets the <see cref="GraphicsPath"/> that is used to create the shape.
		/// </summary>
		public virtual System.Drawing.Drawing2D.GraphicsPath GraphicsPath
		{
			get
			{
				return _GraphicsPath;
			}
			set
			{
				_GraphicsPath = value;
			}
		}

		public virtual Path Clone()
		{
			Path newObject = new Path();
			if ( this.BrushElement != null )
				newObject.BrushElement = this.BrushElement.OnClone() as BrushElement;
			newObject.Element = this.Element;
			newObject.SetComponent( this.GaugeComponent );

			if ( this.GraphicsPath != null )
				newObject.GraphicsPath = this.GraphicsPath.Clone() as System.Drawing.Drawing2D.GraphicsPath;

			newObject.Key = this.Key;

			if ( this.StrokeElement != null )
				newObject.StrokeElement = this.StrokeElement.Clone();

			return newObject;
		}

		/// <summary>
		/// Returns a copy of this object. <i>This member overrides <see cref="GaugeCollectionObject.OnClone"/>.</i>
		/// </summary>
		/// <returns>A copy of this object.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns whether the specified point lies within the boundaries of the current path.
		/// </summary>
		/// <param name="point">The <see cref="Point"/> to test.</param>
		/// <returns>True if the point lies within the path's boundaries; false otherwise.</returns>
		/// <remarks>This method uses the <see cref="GraphicsPath.IsVisible"/> method for the path identified by <see cref="GraphicsPath"/>.</remarks>
		/// <seealso cref="GraphicsPath.IsVisible"/>
		/// <seealso cref="Path.GraphicsPath"/>
		public override bool HitTest( Point point )
		{
			// A Path with no GraphicsPath never reports a hit.
			return this.GraphicsPath != null ? this.GraphicsPath.IsVisible( point ) : false;
		}
	}

	#endregion // Path
}
