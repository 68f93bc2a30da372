namespace Infragistics.UltraGauge.Resources
{
	#region SolidFillBrushElement

	/// <summary>
	/// Defines a simple integral brush.
	/// </summary>
	public class SolidFillBrushElement : BrushElement
	{	
	

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public SolidFillBrushElement() : this( null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="color">The color of the solid fill brush.</param>
		public SolidFillBrushElement(System.Drawing.Color color) : this(null, color)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">The component to associate this object with.</param>
		/// <param name="color">The color of the solid fill brush.</param>
		public SolidFillBrushElement(IGaugeComponent gaugeComponent, System.Drawing.Color color) : base(gaugeComponent)
		{
			// Assigned through the property, so Invalidate runs even while the object is still
			// being constructed.
			this.Color = color;
		}

		#endregion //Constructors

		#region Protected/Internal Constructor

		/// <summary>
		/// The component-only constructor leaves the colour Empty, which matches the default that
		/// ShouldSerialize checks.
		/// </summary>
		protected internal SolidFillBrushElement(IGaugeComponent gaugeComponent) : this(gaugeComponent, System.Drawing.Color.Empty)
		{
		}
		#endregion Protected/Internal Constructor

		#region Base Class Overrides

		/// <summary>
		/// Returns a brush defined by the current properties of this brush element.
		/// </summary>
		/// <param name="bounds">The bounds of the graphics object that will be drawn with the returned brush.</param>
		/// <returns>A System.Drawing.Brush object.</returns>
		public override System.Drawing.Brush GetBrush(System.Drawing.RectangleF bounds)
		{
			// Bounds are ignored; the brush fills with one colour, and Empty draws as a colour
			// with zero alpha.
			return new System.Drawing.SolidBrush(Color);
		}

		#endregion //Base Class Overrides
		#region Fields

		/// <summary>
		/// Declared after GetBrush, but the initializer runs before any constructor body, so the
		/// constructor's colour replaces this value.
		/// </summary>
		private System.Drawing.Color _Color = System.Drawing.Color.Empty;

		#endregion //Fields


		#region Public Properties
		#region Color

		/// <summary>
		/// The color of the solid fill brush.
		/// </summary>
		[LocalizedDescription("SR_SolidFillBrushElement_Color")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
		public virtual System.Drawing.Color Color
		{
			get
			{
				return _Color;
			}

			set
			{
				_Color = value;
				this.Invalidate();
			}
		}
		#endregion // Color


		#endregion //Public Properties

        #region Methods

		#region Base Class Overrides


 
        /// <summary>
        /// Returns a string representation of this object
        /// </summary>
		public override string ToString()
		{
			// Colour text comes from Color.ToString, e.g. "Solid Fill: Color [Red]".
			return "Solid Fill: " + Color;
		}


        #endregion // Base Class Overrides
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

        /// <summary>
        /// Returns a clone of this element.
        /// </summary>
        public virtual SolidFillBrushElement Clone()
        {
			// Key is copied too, so the copy can be found by the same key.
			SolidFillBrushElement result = new SolidFillBrushElement();
			result.Color = Color;
			result.Key = Key;
			result.RelativeBounds = this.RelativeBounds;
			result.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
			result.RelativeClipBounds = this.RelativeClipBounds;
			result.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
			result.Rotation = this.Rotation;

            result.SetComponent(this.GaugeComponent);

			return result;
		}
		#endregion //OnClone

		#endregion // Protected/Internal Methods

		#region Internal Methods
		/// <summary>
		/// Returns a boolean value to indicate if this object should be serialized to code or file.
		/// </summary>
		internal override bool ShouldSerialize()
		{	
			if ( base.ShouldSerialize() )
				return true;

			// An element with Empty colour and default base state is not saved.
			if ( false == _Color.IsEmpty )
				return true;

			return false;
		}
		#endregion // Internal Methods
        #endregion //Methods

	}
	#endregion //SolidFillBrushElement
}
