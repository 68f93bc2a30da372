namespace Infragistics.UltraGauge.Resources
{
	using System.Drawing;
    using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinGauge;

	/// <summary>
	/// Provides a base class for representing digital displays.
	/// </summary>
	public abstract class DigitalGauge : Gauge
	{
		#region Member Variables

		/// <summary>
		/// The defaults of five digits and the text "00000" match, so the default text fills the
		/// display exactly.
		/// </summary>
		private int	   _Digits = 5;
		private double _DigitSpacing = 6;
		/// <summary>
		/// Digits does not limit this value; it is stored as given, and how a mismatch in length is
		/// drawn is decided elsewhere.
		/// </summary>
		private string _Text = "00000";
		private BrushElementCollection _FontBrushElements = new BrushElementCollection();

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a DigitalGauge.
		/// </summary>
		/// <param name="gaugeComponent">Parent gauge component or null</param>
		protected DigitalGauge(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets or sets the text string represented by this digital gauge component.
		/// </summary>
		/// <value>The text displayed by this digital gauge component.</value>
		/// <remarks>
		/// <p class="body">
		/// The text properties specifies the exact text lines to be rendered in the digital gauge rendering area. The Text property 
		/// does not support linefeeds or carriage returns.
		/// </p>
		/// </remarks>
		[DefaultValue("00000")]
		[LocalizedDescription("SR_DigitalGauge_Text")]
		public virtual string Text
		{
			get
			{
				return this._Text;
			}
			set
			{
				this._Text = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the number of digits represented by this digital gauge component.
		/// </summary>
		/// <value>The number of digits which will be displayed in this digital gauge component.</value>
		/// <remarks>
		/// <p class="body">
		/// When attempting to manually assign the text for the DigitalGauge's using the Text property then this property must accommodate
		/// the larger of the two amounts. For example, if the Text property has seven zeroes or more and you set the Digits property
		/// to five no digits will be rendered, however if the Digits property was seven then the Text property would be rendered as is.
		/// </p>
		/// </remarks>
		[LocalizedDescription("SR_DigitalGauge_Digits")]
		[DefaultValue(5)]
		public virtual int Digits
		{
			get
			{
				return this._Digits;
			}
			set
			{
				this._Digits = value;
				// There is no range check, so zero or negative digit counts are stored as given.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the space between digits represented by this digital gauge component.
		/// </summary>
		/// <value>Spacing in pixels between digits.</value>
		[DefaultValue(6d)]
		[LocalizedDescription("SR_DigitalGauge_DigitSpacing")]
		public virtual double DigitSpacing
		{
			get
			{
				return this._DigitSpacing;
			}
			set
			{
				this._DigitSpacing = value;
				// Spacing is in pixels; there is no range check, so negative values are stored as
				// given.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the font brush element of this digital gauge component.
		/// </summary>
		/// <value>The brush element rendered when drawing the text string of this digital gauge component.</value>
		/// <remarks>
		/// <p class="body">
		/// The FontBrushElement is used to represent the brush element that will be used in rendering the text value of the digital gauge
		/// component. This property returns the first element in the brush element collection,
		/// if the collection contains at least one element. When you explicitly set the property the brush element collection
		/// is cleared out and the property is added to it. Because only the first element in the FontBrushElements collection is 
		/// used for rendering, the FontBrushElement property is preferred to modifying the FontBrushElements collection directly. If however, the
		/// borders of the gauge are flexible enough to be supported by the first element of the FontBrushElement collection, it may make sense to
		/// use the FontBrushElements collection directly.
		/// </p>
		/// </remarks>
		[LocalizedDescription("SR_DigitalGauge_FontBrushElement")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual BrushElement FontBrushElement
		{
			get
			{
				// Only the first font brush is returned; an empty collection yields null.
				return this.FontBrushElements != null && this.FontBrushElements.Count > 0 ? this.FontBrushElements[0] : null;
			}
			set
			{
				// Setting the property clears the collection, so it always holds exactly one
				// element afterwards, even if that element is null.
				this.FontBrushElements.Clear();
				this.FontBrushElements.Add(value);

				if (value != null)
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the collection of Font brush elements. 
		/// </summary>
		/// <value>The Font brush collection of this digital gauge component.</value>
		/// <remarks>
		/// <p class="body">
		/// This property represents the font brush element collection, whose values are used to fill the text value 
		/// of this digital gauge component. You also use this property to add one or more brush elements to the 
		/// FontBrushElements collection.
		/// </p>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public BrushElementCollection FontBrushElements
		{
			get
			{
				return this._FontBrushElements;
			}
		}

		/// <summary>
		/// Determines whether the <see cref="FontBrushElements"/> collection should be serialized
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeFontBrushElements()
		{
			// A null collection counts as nothing to serialize.
			return _FontBrushElements != null ? _FontBrushElements.ShouldSerialize() : false;
		}

		#endregion // Public Properties
	}

}
