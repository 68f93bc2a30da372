using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Shared tickmark look. Extents are percentages, and the field defaults must match the
	/// DefaultValue attributes and the check in ShouldSerialize.
	/// </summary>
	public abstract class GaugeScaleTickmarkAppearance : GaugeAppearanceObject
	{
		#region Private Members
		private double _Frequency = 1.0;
		private double _PostInitial = 0;
		private double _PreTerminal = 0;
		private StrokeElement _StrokeElement;
		private bool _Visible = true;
		private double _StartExtent = 90;
		private double _EndExtent = 100;
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		#endregion // Private Members

		#region Constructor

		protected GaugeScaleTickmarkAppearance(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
			// The setter is used rather than the field so that the stroke is bound to this
			// component.
			this.StrokeElement = new StrokeElement(gaugeComponent);
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Determines or specifies the interval for displaying an ticky mark strock.
		/// This property is typically left at its default value of 1.
		/// </summary>
		[DefaultValue(1.0)]
		public virtual double Frequency
		{
			get
			{
				return this._Frequency;
			}
			set
			{
				this._Frequency = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the transparency of the tickmarks not drawn at the start of the scale.
		/// Value is measured between 0 and 100 percent.
		/// </summary>
		[DefaultValue(0.0)]
		public virtual double PostInitial
		{
			get
			{
				return this._PostInitial;
			}
			set
			{
				this._PostInitial = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the Percentage of the buble before which the tickmark ends.
		/// The bulb size is defined by the StartExtent and the EndExtent properties. The value
		/// must be between 0 and 100.
		/// </summary>
		[DefaultValue(0.0)]
		public virtual double PreTerminal
		{
			get
			{
				return this._PreTerminal;
			}
			set
			{
				this._PreTerminal = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies whether the tickmarks are displayed.
		/// </summary>
		[DefaultValue(true)]
		public virtual bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the start extent of the tickmarks.
		/// </summary>
		[DefaultValue(90.0)]
		public virtual double StartExtent
		{
			get
			{
				return this._StartExtent;
			}
			set
			{
				this._StartExtent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the end extent of the tickmarks.
		/// </summary>
		[DefaultValue(100.0)]
		public virtual double EndExtent
		{
			get
			{
				return this._EndExtent;
			}
			set
			{
				this._EndExtent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the Stroke used for this element.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StrokeElement StrokeElement
		{
			get
			{
				return this._StrokeElement;
			}
			set
			{
				this._StrokeElement = value;
				// An assigned stroke is rebound to this appearance's component. A null stroke is
				// allowed.
				if ( value != null )
					value.SetComponent( this.GaugeComponent );
				this.Invalidate();
			}
		}
		#endregion Public Properties
		
		#region Methods

		/// <summary>
		/// Method for seralizing/deserializing design-time changes.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeStrokeElement()
		{
			return this._StrokeElement == null ? false : this._StrokeElement.ShouldSerialize();
		}

		/// <summary>
		/// Returns the string representation of this object
		/// </summary>
		public override string ToString()
		{
			return "Tickmark Appearance";
		}

		#endregion // Methods

        #region Obsolete DB

		#region BrushElement

		/// <summary>
		/// Determines the background appearance for this element.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BrushElement BrushElement
		{
			get
			{
				// The single brush lives as the first entry of the collection. An empty collection
				// reads as null.
				if (this.BrushElements != null && this.BrushElements.Count > 0)
					return this.BrushElements[0];

				return null;
			}

			set
			{
				// Assigning replaces the whole collection with one entry. A null value is still
				// added as that entry.
				this.BrushElements.Clear();
				this.BrushElements.Add(value);

				if (value != null)
					value.SetComponent(this.GaugeComponent);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or sets the background appearance for the element.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection BrushElements
		{
			get
			{
				return this._BrushElements;
			}
		}

		/// <summary>
		/// ShouldSerialize Method for BrushElements.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			if (this._BrushElements == null)
				return false;

			return this._BrushElements.ShouldSerialize();
		}
		#endregion // BrushElement

        #endregion // Obsolete

		#region Base Class Overrides
		#region ShouldSerialize

		// This method is overridden by the appearances that serialize and deserialize themselves at
		// design-time so properties that are at their default values don't get serialized.
		//
		internal override bool ShouldSerialize( )
		{
			if ( ! base.ShouldSerialize( ) )
			{
				// This is false only when every value equals its default. These literals must be
				// changed together with the field initializers.
				if ( 1.0 == this._Frequency &&
					 ! this.ShouldSerializeStrokeElement( ) &&
					 0.0 == this._PreTerminal &&
					 90 == this._StartExtent &&
					 100 == this._EndExtent &&
					 0.0 == this._PostInitial &&
					 this._Visible )
					return false; 
			}

			return true;
		}

		#endregion ShouldSerialize

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);

            // Child elements follow the appearance onto the new component.
            if (this.BrushElement != null)
                this.BrushElement.SetComponent(gaugeComponent);

            if (this.StrokeElement != null)
                this.StrokeElement.SetComponent(gaugeComponent);
		}
		#endregion Base Class Overrides
	}

	public class LinearGaugeScaleTickmarkAppearance : GaugeScaleTickmarkAppearance, ICloneable
	{
		#region Constructor
		/// <summary>
		/// Constructor.
		/// Creats an instance of the <see cref="LinearGaugeScaleTickmarkAppearance"/> class.
		/// </summary>
		public LinearGaugeScaleTickmarkAppearance()
			: this( null )
		{
		}

		/// <summary>
		/// Constructor.
		/// Creats an instance of the <see cref="LinearGaugeScaleTickmarkAppearance"/> class.
		/// </summary>
		protected internal LinearGaugeScaleTickmarkAppearance( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
			// The shadow always exists from construction, so later members use it without a null
			// check.
			_Shadow = new Shadow( gaugeComponent );
		}
		#endregion // Constructor
		#region Private Members

		private int _StartWidth = 1;
		private int _EndWidth = 1;
		private LinearTickmarkZPosition _ZPosition = LinearTickmarkZPosition.BelowMarkers;
		private Shadow _Shadow;
		#endregion // Private Members

		#region Base Class Overrides

		/// <summary>
		/// Returns a collection of property names in the sorted order in which they should be serialized
		/// </summary>
		protected override string[] SortedPropertyNames
		{
			get
			{
				// The designer writes properties in this order.
				return new string[] {"BrushElement",
									 "StrokeElement",
									 "StartExtent",
									 "EndExtent",
									 "StartWidth",
									 "EndWidth",
									 "Frequency",
									 "PreTerminal",
									 "PostInitial",
									 "Shadow",
									 "Visible",
									 "ZPosition"
                    
				};
			}
		}
		#endregion Base Class Overrides

		#region Public Properties
		/// <summary>
		/// Determines or specifies the start width for this tickmark.
		/// </summary>
		[DefaultValue(1)]
		[LocalizedDescription("SR_LinearGaugeScaleTickmarkAppearance_StartWidth")]
		public virtual int StartWidth
		{
			get
			{
				return this._StartWidth;
			}
			set
			{
				this._StartWidth = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the end width for this tickmark.
		/// </summary>
		[DefaultValue(1)]
		[LocalizedDescription("SR_LinearGaugeScaleTickmarkAppearance_EndWidth")]
		public virtual int EndWidth
		{
			get
			{
				return this._EndWidth;
			}
			set
			{
				this._EndWidth = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the Z-Order for displaying this tick mark. 
		/// You can draw it behind the range.
		/// </summary>
		[DefaultValue(LinearTickmarkZPosition.BelowMarkers)]
		[LocalizedDescription("SR_LinearGaugeScaleTickmarkAppearance_ZPosition")]
		public virtual LinearTickmarkZPosition ZPosition
		{
			get
			{
				return this._ZPosition;
			}
			set
			{
				this._ZPosition = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or sets the shadow for this object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_LinearGaugeScaleTickmarkAppearance_Shadow")]
		public virtual Shadow Shadow { get { return this._Shadow; } }
		#endregion Public Properties

		#region Methods

		/// <summary>
		/// Method for seralizing/deserializing design-time changes.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeShadow()
		{
			return this._Shadow == null ? false : this._Shadow.ShouldSerialize();
		}

		#region ICloneable Implementation

		object ICloneable.Clone()
		{
			return this.Clone();
		}


		/// <summary>
		/// Creates a new instance of LinearGaugeScaleTickmarkAppearance as a deep copy of the original
		/// </summary>
		/// <returns>LinearGaugeScaleTickmarkAppearance which is a copy of the original</returns>
		public virtual LinearGaugeScaleTickmarkAppearance Clone()
		{
			LinearGaugeScaleTickmarkAppearance copy = new LinearGaugeScaleTickmarkAppearance();

			copy.StartExtent = this.StartExtent;
			copy.EndExtent = this.EndExtent;
			copy.Visible = this.Visible;
			// The component is set before the stroke and brush are assigned, because their setters
			// bind to the copy's current component.
			copy.SetComponent(this.GaugeComponent);
			copy.Frequency = this.Frequency;
			copy.PreTerminal = this.PreTerminal;
			copy.PostInitial = this.PostInitial;

			
			if (this.StrokeElement != null)
				copy.StrokeElement = this.StrokeElement.Clone();
			if (this.BrushElement != null)
				copy.BrushElement = this.BrushElement.OnClone() as BrushElement;
			
			copy.StartWidth = this.StartWidth;
			copy.EndWidth = this.EndWidth;
			// The shadow is cloned, not shared, so editing the copy leaves the original unchanged.
			copy._Shadow = this._Shadow.Clone();
			copy.ZPosition = this.ZPosition;

			return copy;
		}

		#endregion ICloneable Implementation

		#region ShouldSerialize/Reset

		#region ShouldSerialize

		// Overrode ShouldSerialize method and altered its return value to return false if it's
		// appearance hasn't changed from its default value.
		//
		internal override bool ShouldSerialize( )
		{
			if ( ! base.ShouldSerialize( ) )
			{
				// Derived defaults are checked only after the base reports no changes. The
				// literals must match the field initializers.
				if ( ! this.ShouldSerializeBrushElements( ) &&
					! this.ShouldSerializeShadow( ) && 
					1 == this._StartWidth &&
					1 == this._EndWidth &&
					LinearTickmarkZPosition.BelowMarkers == this._ZPosition )
					return false; 
			}

			return true;
		}	

		#endregion // ShouldSerialize
		#endregion // ShouldSerialize/Reset

		#endregion Methods

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);

			if (this.BrushElement != null)
				this.BrushElement.SetComponent(gaugeComponent);

			if (this.StrokeElement != null)
				this.StrokeElement.SetComponent(gaugeComponent);

			// Shadow is created in the constructor, so it is never null here.
			this.Shadow.SetComponent(gaugeComponent);
		}
	}
}
