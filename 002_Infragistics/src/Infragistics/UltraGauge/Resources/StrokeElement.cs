namespace Infragistics.UltraGauge.Resources
{

	#region StrokeElement

	/// <summary>
	/// Defines how a specific path, polygon, or area will be outlined.
	/// </summary>
	public class StrokeElement : GaugeAppearanceObject, System.ICloneable
	{
		#region Constructors
		#region Public

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="color">The color of the line.</param>
		public StrokeElement(System.Drawing.Color color) : this(null)
		{
			// Set after the component constructor has run, going through the property so
			// Invalidate is called.
			this.Color = color;
		}

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public StrokeElement() : this(null)
		{
		}

		#endregion //Public
		#endregion //Constructors

		#region Methods

		#region ICloneable Members

		/// <summary>
		/// The explicit interface version returns the typed Clone, so ICloneable users get the full
		/// copy.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#region Clone

		/// <summary>
		/// Returns a clone of this element
		/// </summary>
		/// <returns>A new StrokeElement instance</returns>
		public virtual StrokeElement Clone()
		{
			StrokeElement clone = new StrokeElement();
			clone.Color				= this.Color;
			clone.Thickness			= this.Thickness;
			clone.Alignment			= this.Alignment;
			clone.DashStyle			= this.DashStyle;

			// Only the first brush element is cloned, through its own OnClone; any further entries
			// in BrushElements are not copied.
			if ( this.BrushElement != null )
				clone.BrushElement = this.BrushElement.OnClone() as BrushElement;

            clone.SetComponent(this.GaugeComponent);

			return clone;
		}
		#endregion //Clone

		#endregion //ICloneable Members
		#endregion //Methods

		#region Fields
		private double _Thickness = 1d;
		private System.Drawing.Color _Color = System.Drawing.Color.Empty;
		/// <summary>
		/// Left at the enum's first value, which ShouldSerialize and the attribute take as Center.
		/// </summary>
		private System.Drawing.Drawing2D.PenAlignment _Alignment;
		/// <summary>
		/// Created with the object and never replaced here, so BrushElements is not null unless a
		/// subclass changes it.
		/// </summary>
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		private System.Drawing.Drawing2D.DashStyle _DashStyle;
		#endregion //Fields

		#region Protected/Internal Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">The component to associate this object with.</param>
		protected internal StrokeElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion Protected/Internal Constructor

		#region Public Properties
		/// <summary>
		/// The width of the line.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is 1.</para>
		/// </remarks>
		[System.ComponentModel.DefaultValue(1d)]
		[LocalizedDescription("SR_StrokeElement_Thickness")]
		public virtual double Thickness
		{
			get
			{
				return this._Thickness;
			}
			set
			{
				this._Thickness = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The color of the line.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is Empty.</para>
		/// </remarks>
		[LocalizedDescription("SR_StrokeElement_Color")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
		public virtual System.Drawing.Color Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				this._Color = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Alignment of this Stroke relative to the true geometry.
		/// </summary>
		/// <remarks>
		/// The default value of this property is <b>Center</b>.
		/// </remarks>
		[LocalizedDescription("SR_StrokeElement_Alignment")]
		[System.ComponentModel.DefaultValue(System.Drawing.Drawing2D.PenAlignment.Center)]
		public virtual System.Drawing.Drawing2D.PenAlignment Alignment
		{
			get
			{
				return this._Alignment;
			}
			set
			{
				this._Alignment = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Specifies a brushElement object that defines the fill pattern of this object. 
		/// </summary>
		/// <remarks>BrushElements are used in addition to the Color property. If the BrushElement property is null then the Color property is used to draw a solid color brush.</remarks>
		[LocalizedDescription("SR_StrokeElement_BrushElement")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get
			{
				// Only the first entry counts as the brush element; any later entries are not read
				// here.
				if (null != this.BrushElements && this.BrushElements.Count > 0)
					return this.BrushElements[0];

				return null;
			}

			set
			{
				// Assigning replaces the whole collection with this one entry; assigning null
				// leaves a single null entry rather than an empty collection.
				this.BrushElements.Clear();
				this.BrushElements.Add(value);

				// Ties the brush to this stroke's component so invalidation and lookups use the
				// same owner.
				if (value != null)
					value.SetComponent(this.GaugeComponent);

				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the brush elements being used.
		/// </summary>
		/// <value>The collection of brush elements.</value>
		/// <remarks>
		/// <para class="body">If multiple brushes are added to the collection the top most brush with visible content within its bounds will be used. If that brush has an opacity setting that results in transparency, the next brush (if any) will show through the transparent areas.</para>
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[Infragistics.Win.UltraWinGauge.PersistenceModeAttribute(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public BrushElementCollection BrushElements
		{
			get { return this._BrushElements; }
		}

		/// <summary>
		/// Returns true if the BrushElements collection has contents that should be serialized.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			return null != this._BrushElements ? this._BrushElements.ShouldSerialize() : false;
		}

		/// <summary>
		/// Specifies the visual pattern that is drawn using the stroke.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is <b>Solid</b>.</para>
		/// </remarks>
		[LocalizedDescription("SR_StrokeElement_DashStyle")]
		[System.ComponentModel.DefaultValue(System.Drawing.Drawing2D.DashStyle.Solid)]
		public virtual System.Drawing.Drawing2D.DashStyle DashStyle
		{
			get 
			{ 
				return this._DashStyle; 
			}
			set 
			{ 
				this._DashStyle = value;
				this.Invalidate();
			}
		}
		#endregion //Public Properties

		#region Methods
		#region Public

		/// <summary>
		/// Returns a Pen created by the attributes specified by the current StrokeElement instance.
		/// </summary>
		/// <returns>A Pen object.</returns>
		public virtual System.Drawing.Pen GetPen()
		{
			return this.GetPen(System.Drawing.RectangleF.Empty);
		}

		/// <summary>
		/// Returns a Pen created by the attributes specified by the current StrokeElement instance.
		/// </summary>
		/// <returns>A Pen object.</returns>
		public virtual System.Drawing.Pen GetPen(System.Drawing.Rectangle bounds)
		{
			return this.GetPen(new System.Drawing.RectangleF(bounds.Left, bounds.Top, bounds.Width, bounds.Height));
		}

		/// <summary>
		/// Returns a Pen created by the attributes specified by the current StrokeElement instance.
		/// </summary>
		/// <param name="bounds">The bounds of the area being stroked. If using a brush that should fill the area then the bounds of the area being outlined should be used. Otherwise it should be the surrounding bounds of the geometry.</param>
		/// <returns>A Pen object.</returns>
		public virtual System.Drawing.Pen GetPen(System.Drawing.RectangleF bounds)
		{
			// The pen starts as a solid colour and is replaced by a brush only when one is
			// produced.
			System.Drawing.Pen pen = new System.Drawing.Pen(this.Color, (float)this.Thickness);
			
			pen.Alignment = this.Alignment;
			if ( this.BrushElement != null )
			{
				// Bounds are widened by the thickness on each side so the brush covers the whole
				// stroke even where it overhangs the geometry, e.g. a thickness of 2 grows a
				// 100x50 area to 104x54.
				bounds.Inflate((float)Thickness, (float)Thickness);

				System.Drawing.Brush brush = this.BrushElement.GetBrush(bounds);
				// A brush that returns null, such as an image brush with no image, leaves the pen
				// drawing in Color.
				if ( null != brush )
					pen.Brush = brush;
			}

			// Set last, after the brush, so both are on the pen that is returned; the caller must
			// dispose it.
			pen.DashStyle = this.DashStyle;

			return pen;
		}
		#endregion //Public


		#region Base Class Overrides


		/// <summary>
		/// Returns a string representation of this object
		/// </summary>
		public override string ToString()
		{
			return "Stroke: " + this.Thickness + " * " + this.Color;
		}

		#endregion //Base Class Overrides

		#region Internal Methods

		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize())
				return true;

			if (this.ShouldSerializeBrushElements())
				return true;

			// Exact comparison with 1 is enough here because the default is stored as the literal
			// 1.
			if ( 1d != _Thickness )
				return true;

			if ( false == _Color.IsEmpty )
				return true;

			if ( System.Drawing.Drawing2D.PenAlignment.Center != _Alignment )
				return true;

			if ( System.Drawing.Drawing2D.DashStyle.Solid != _DashStyle )
				return true;

			return false;
		}

		#endregion // Internal Methods

        #region Extension methods
        /// <summary>
        /// Returns true if the stroke should be rendered
        /// </summary>
        public virtual bool IsVisible()
        {
            // Needs a positive thickness and either a brush element or a colour that is neither
            // Empty nor Transparent. Equality compares names too, so a zero-alpha
            // colour made from ARGB still counts as visible.
            return this.Thickness > 0 && (this.BrushElement != null || (this.Color != System.Drawing.Color.Empty && this.Color != System.Drawing.Color.Transparent));
        }
        #endregion //Extension methods
		#endregion //Methods
	}
	#endregion //StrokeElement
}
