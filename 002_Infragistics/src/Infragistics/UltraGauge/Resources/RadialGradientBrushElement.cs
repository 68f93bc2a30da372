namespace Infragistics.UltraGauge.Resources
{

	#region RadialGradientBrushElement

	/// <summary>
	/// Defines a radial gradient brush.
	/// </summary>
	public class RadialGradientBrushElement : RadialGradientBrushElementBase
	{

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public RadialGradientBrushElement() : this(null)
		{
		}
		#endregion //Constructors

		#region Fields
		/// <summary>
		/// These defaults must match the DefaultValue attributes and the checks in ShouldSerialize,
		/// or saving and resetting will disagree.
		/// </summary>
		private System.Drawing.Color _CenterColor = System.Drawing.Color.White;
		private System.Drawing.Color _SurroundColor = System.Drawing.Color.Black;
		#endregion //Fields
		#region Protected/Internal Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">The component to associate this object with.</param>
		protected internal RadialGradientBrushElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion Protected/Internal Constructor

		#region Public Properties
		/// <summary>
		/// The color displayed at the center of the graduated color.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is White.</para>
		/// </remarks>
		/// <value>Type: System.Drawing.Color</value>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
		[LocalizedDescription("SR_RadialGradientBrushElement_CenterColor")]
		public virtual System.Drawing.Color CenterColor
		{
			get
			{
				return _CenterColor;
			}

			set
			{
				_CenterColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The color displayed as a function of the surround Colors property giving the color displayed around the outline of the brush area.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is Black.</para>
		/// </remarks>
		/// <value>Type: System.Drawing.Color</value>
		[LocalizedDescription("SR_RadialGradientBrushElement_SurroundColor")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
		public virtual System.Drawing.Color SurroundColor
		{
			get
			{
				return _SurroundColor;
			}

			set
			{
				_SurroundColor = value;
				this.Invalidate();
			}
		}
		#endregion //Public Properties
		#region Methods
		#region Public Methods
		#region GetBrush

		/// <summary>
		/// Returns a brush defined by the current properties of this brush element.
		/// </summary>
		/// <param name="bounds">The bounds of the graphics object that will be drawn with the returned brush.</param>
		/// <returns>A System.Drawing.Brush object.</returns>
		public override System.Drawing.Brush GetBrush(System.Drawing.RectangleF bounds)
		{
			// The path is disposed on leaving the block; the returned brush is built from it, and
			// disposing it is left to the caller.
			using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
			{
				path.AddEllipse(bounds);
				System.Drawing.Drawing2D.PathGradientBrush brush = new System.Drawing.Drawing2D.PathGradientBrush(path);
				brush.CenterColor = this.CenterColor;
				// A single surround colour is applied to every point of the ellipse outline.
				brush.SurroundColors = new System.Drawing.Color[] { this.SurroundColor };
				brush.FocusScales = this.FocusScales;

				// Point measure gives CenterPoint as an offset in drawing units from the top-left
				// of the bounds.
				if (IGRelativeMeasure.Point == this.CenterPointMeasure)
					brush.CenterPoint = new System.Drawing.PointF(bounds.Left + CenterPoint.X, bounds.Top + CenterPoint.Y);
				else
					brush.CenterPoint = new System.Drawing.PointF(bounds.Left + bounds.Width * (CenterPoint.X / 100f), bounds.Top + bounds.Height * (CenterPoint.Y / 100f));

				return brush;
			}
		}

		#endregion //GetBrush

        #region Clone

        /// <summary>
        /// Returns a clone of this element
        /// </summary>
        /// <returns>A new RadialGradientBrushElement instance</returns>
        public virtual RadialGradientBrushElement Clone()
        {
			// Key is copied along with the colours and geometry, unlike in the image brush clone.
			RadialGradientBrushElement result = new RadialGradientBrushElement();

			result.CenterColor = this.CenterColor;
			result.CenterPoint = this.CenterPoint;
			result.CenterPointMeasure = this.CenterPointMeasure;
			result.FocusScales = this.FocusScales;
			result.Key = this.Key;
			result.SurroundColor = this.SurroundColor;
			result.RelativeBounds = this.RelativeBounds;
			result.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
			result.RelativeClipBounds = this.RelativeClipBounds;
			result.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
			result.Rotation = this.Rotation;

            result.SetComponent(this.GaugeComponent);

			return result;
		}
        #endregion //Clone
		
		#endregion //Public Methods
		#region Protected/Internal Methods
		#region OnClone

		/// <summary>
		/// Creates and returns a copy of the current object.
		/// </summary>
		/// <returns>A new object instance that is a copy of the current instance.</returns>
		/// <remarks>
		/// <para class="body">When the IGaugeCollectionItem has a DependentCollection this method should clone all DependentCollection objects that are not re-createable. For example, if the items have a Collection that should be populated with default objects on each item then it is ok not to clone that collection because the clone will create its own list of default objects when it is created. However, if the cloned item should contain a list of objects that are not default objects then those should be cloned in this method as well.</para> 
		/// </remarks>
		protected internal override GaugeCollectionObject OnClone()
		{
            return this.Clone();
		}

		#endregion //OnClone

		#endregion // Protected/Internal Methods

		#region Internal Methods
		/// <summary>
		/// Used by the designer infrastructure to determine if the gauge component should serialize this object.
		/// </summary>
		/// <returns>True if there are non-default values.</returns>
		internal override bool ShouldSerialize()
		{	
			if ( base.ShouldSerialize() )
				return true;

			// Equals compares the colour name as well as its value, so a same-valued colour made
			// another way still counts as changed.
			if ( false == _CenterColor.Equals(System.Drawing.Color.White) )
				return true;

			if ( false == _SurroundColor.Equals(System.Drawing.Color.Black) )
				return true;

			return false;
		}
		#endregion // Internal Methods
		#endregion //Methods
	}
	#endregion RadialGradientBrushElement
}
