using System;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An object that describes the appearance aspects of the tickmarks for a <see cref="RadialGaugeScale"/>
	/// </summary>
	/// <remarks>
    /// <p class="body">
	/// Tickmarks are defined at optional frequencies and have properties that can be used to introspect values at which to render the tickmark.
	/// <p class="body">
	/// StartWidth and EndWidth define a tickmarks width (in pixels) at its start and end extent respectively.
    /// <p class="body">
	/// Typically two of these objects are defined for each <b>Scale</b>. One to mark the larger major values, the other to mark the smaller minor values.
	/// </remarks>
	public class RadialGaugeScaleTickmarkAppearance : GaugeScaleTickmarkAppearance, System.ICloneable
	{
		#region Private 

		private int _StartWidth = 1;
		private int _EndWidth = 2;
		private Shadow _Shadow;

		#endregion  Private Members

		#region Constructor 
		/// <summary>
		/// Creates an instance of this class
		/// </summary>
		public RadialGaugeScaleTickmarkAppearance() : this((IGaugeComponent) null) {}

		/// <summary>
		/// Creates an instance of this class
		/// </summary>
		protected internal RadialGaugeScaleTickmarkAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this._Shadow = new Shadow(gaugeComponent);
		}

		#endregion Constructor
		#region FillSceneGraph 

				/// <summary>
		/// Renders the tickmarks on a scale that lay between the specified value range.<p>
		/// For internal use only.<p>
		/// </summary>
		/// <param name="scene">An object containing a collection representing a scene</param>
		/// <param name="gaugeSection">An object describing the scale to be rendered</param>
        /// <param name="dialBounds">A <see cref="T:System.Drawing.Rectangle"/> in which to render a dial.</param>
		/// <param name="tickmarkValues">The data values at which tickmarks should be rendered</param>
		public void FillSceneGraph(PrimitiveCollection scene, RadialGaugeScale gaugeSection, Rectangle dialBounds, Array tickmarkValues)
		{
			// Only one-dimensional value arrays are handled. Nothing is drawn when both widths are
			// zero or negative.
			if(tickmarkValues == null || tickmarkValues.Rank != 1)
				return;

			if(this.StartWidth <= 0 && this.EndWidth <= 0)
				return;

			PointF dialCenter = Geometry.CenterOf(dialBounds);

			// These are the same ellipse terms as in the label code: a is the half-height and
			// mSquared is 1 - a² / b², which is 0 for a circle.
			double a = dialBounds.Height / 2.0; 
			double b = dialBounds.Width / 2.0;
			double a2 = System.Math.Pow( a, 2 );
			double mSquared = 1 - a2 / System.Math.Pow( b, 2 );

			// The number of ticks drawn is limited to about 5000 by stepping through the values.
			int increment = System.Math.Max(1, tickmarkValues.Length / 5000);

			for(int i = 0; i < tickmarkValues.Length; i+=increment)
			{
				object tickValue = tickmarkValues.GetValue(i);

				double angleInDegrees = gaugeSection.Axis.Map(tickValue, gaugeSection.StartAngle, gaugeSection.EndAngle);

				double angleInRadians = Geometry.DegreeToRadian(angleInDegrees);
				PointF innerExtentStartPoint = Geometry.EllipsePointAlternate(angleInRadians, mSquared, dialCenter, a, StartExtent);
				PointF innerExtentEndPoint = Geometry.EllipsePointAlternate(angleInRadians, mSquared, dialCenter, a, EndExtent);

				// Widths of 1 or less are drawn as a plain stroked line. Wider ticks become a
				// filled quadrilateral that can taper from StartWidth to EndWidth.
				if (StartWidth <= 1 && EndWidth <= 1)
				{
					Line line = new Line();
					line.P1 = Point.Round(innerExtentStartPoint);
					line.P2 = Point.Round(innerExtentEndPoint);
					line.StrokeElement = this.StrokeElement;
					line.Element = this;
                    scene.Add(this.Shadow.GetShadowPrimitive(line));
					scene.Add(line);
				} 
				else 
				{
					Polygon polygon = new Polygon();
					// Corners are offset half the width on each side, perpendicular to the tick
					// direction. Example: StartWidth 4 puts the corners 2 pixels either side of
					// the start point.
					double startRadius = StartWidth / 2.0;
					double endRadius = EndWidth / 2.0;
					double angleInRadians90 = Geometry.DegreeToRadian(angleInDegrees + 90);
					double angleInRadiansNeg90 = Geometry.DegreeToRadian(angleInDegrees - 90);
					// The points run start-left, start-right, end-right, end-left so that the
					// outline does not cross itself.
					polygon.Points = new PointF[] {
                         new PointF((float)(innerExtentStartPoint.X + startRadius * System.Math.Cos(angleInRadiansNeg90)),
													(float)(innerExtentStartPoint.Y + startRadius * System.Math.Sin(angleInRadiansNeg90))),
                         new PointF((float)(innerExtentStartPoint.X + startRadius * System.Math.Cos(angleInRadians90)),
													(float)(innerExtentStartPoint.Y + startRadius * System.Math.Sin(angleInRadians90))),
                         new PointF((float)(innerExtentEndPoint.X + endRadius * System.Math.Cos(angleInRadians90)),
													(float)(innerExtentEndPoint.Y + endRadius * System.Math.Sin(angleInRadians90))),
						 new PointF((float)(innerExtentEndPoint.X + endRadius * System.Math.Cos(angleInRadiansNeg90)), 
													(float)(innerExtentEndPoint.Y + endRadius * System.Math.Sin(angleInRadiansNeg90)))};
					polygon.BrushElement =  this.BrushElement;
					polygon.StrokeElement =  this.StrokeElement;
					polygon.Element = this;
                    scene.Add(this.Shadow.GetShadowPrimitive(polygon));
					scene.Add(polygon);
				}
			}
		}
		#endregion  FillSceneGraph

		#region StartWidth 
			/// <summary>
		/// <p class="body">
		/// Gets or sets the width, in pixels, of the center of the tickmark at its start extent.
		/// </summary>
		/// <value>
		/// Width, in pixels, of the center of the tickmark at its start extent
		/// <p class="body">
		/// The default value is 1.
		/// </value>
		[DefaultValue(1)]
		public virtual int StartWidth
		{
			get
			{
				return this._StartWidth;
			}
			set
			{
				this._StartWidth = value;
				Invalidate();
			}
		}
		#endregion  StartWidth

		#region EndWidth 
			/// <summary>
		/// <p class="body">
		/// Gets or sets the width, in pixels, of the center of the tickmark at its End Extent.
		/// </summary>
		/// <value>
		/// Width, in pixels, of the center of the tickmark at its end extent
		/// <p class="body">
		/// The default value is 2.
		/// </value>
		[DefaultValue(2)]
		public virtual int EndWidth
		{
			get
			{
				return this._EndWidth;
			}
			set
			{
				this._EndWidth = value;
				Invalidate();
			}
		}
		#endregion  EndWidth
		
		#region Shadow
		/// <summary>
		/// <p class="body">
		/// Gets an object containing the appearance aspects of a shadow cast by this element.<p>
		/// </summary>
		[
		LocalizedDescription("SR_RadialGaugeScaleTickmarkAppearance_Shadow"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Shadow Shadow
		{
			get{ return this._Shadow; }
		}
		
		/// <summary>
		/// Returns true if any property has changed from the default value.<p>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeShadow()
		{
			if(_Shadow != null)
				return _Shadow.ShouldSerialize();
			return false;
		}
		#endregion  Shadow
		#region Clone

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns a clone of this object.<p>
		/// </summary>
		public virtual GaugeScaleTickmarkAppearance Clone()
		{
			RadialGaugeScaleTickmarkAppearance clone = new RadialGaugeScaleTickmarkAppearance();
			clone.StartExtent = this.StartExtent;
			clone.EndExtent = this.EndExtent;
			clone.Visible = this.Visible;
			// The component is set after the base appearance values are copied, but before the
			// widths and elements are.
			clone.SetComponent(this.GaugeComponent);
			clone.Frequency = this.Frequency;
			clone.PreTerminal = this.PreTerminal;
			clone.PostInitial = this.PostInitial;
			clone.StartWidth = this.StartWidth;
			clone.EndWidth = this.EndWidth;
			if(this.BrushElement != null)
				clone.BrushElement = (this.BrushElement.OnClone() as BrushElement);
			if(this.StrokeElement != null)
				clone.StrokeElement = this.StrokeElement.Clone();
			clone._Shadow = this.Shadow.Clone();
			return clone;
		}
		#endregion //Clone

		#region ShouldSerialize

		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize() ||
				this.ShouldSerializeBrushElements() ||
				this.ShouldSerializeShadow() ||
				this.ShouldSerializeStrokeElement() ||
				this._StartWidth != 1 ||
				this._EndWidth != 2)
			{
				return true;
			}
			return false;
		}

		#endregion ShouldSerialize
	}
}
