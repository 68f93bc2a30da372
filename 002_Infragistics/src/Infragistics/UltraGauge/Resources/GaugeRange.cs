using System;

using Infragistics.Win.UltraWinGauge;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Defines a range where markers lying within reconfigure appearance.
	/// </summary>
	public abstract class GaugeRange : GaugeCollectionObject, IHaveAxis
	{
		private GaugeScale _Scale = null;
		private object _StartValue = null;
		private object _EndValue = null;
		private bool _Visible = true;
		private StrokeElement _StrokeElement = null;
		private BrushElementCollection _BrushElements = new BrushElementCollection();


		internal protected GaugeRange(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
			this.StrokeElement = new StrokeElement(gaugeComponent);
		}

        #region Scale

        /// <summary>
        /// Returns a reference to the gauge scale containing the range. The range must be added to the gauge before this value can be determined.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual GaugeScale Scale
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Scale;
            }

        }

        internal void SetScale(GaugeScale scale)
        {
            this._Scale = scale;
        }

        /// <summary>
        /// A range with no scale has no axis; it gets one only after SetScale is called.
        /// </summary>
        Axis IHaveAxis.GetAxis()
        {
            if (this.Scale == null)
            {
                return null;
            }
            return this.Scale.Axis;
        }
        #endregion //Scale

        #region StartValue

        /// <summary>
        /// Gets or sets the starting vale of the range.
        /// </summary>
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ScalarValueConverter))]
		[DefaultValue(null)]
        [Editor("Infragistics.UltraGauge.Resources.Editor.ScalarValueEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("SR_GaugeRange_StartValue")]
        public virtual object StartValue
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._StartValue;
            }
            set
            {
                this._StartValue = value;

				this.Invalidate();
			}
        }


		#region StartValueString

		/// <summary>
		/// Gets or sets a string representation of the range start value.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string StartValueString
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (this.StartValue == null)
					return null;

				return new ScalarValueConverter().ConvertTo(
						null,
						CultureInfo.InvariantCulture,
						this.StartValue,
						typeof(System.String)) as string;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.StartValue = new ScalarValueConverter().ConvertFrom(null, CultureInfo.InvariantCulture, value);
			}
		}
		#endregion // StartValueString
        #endregion //StartValue

        #region EndValue

        /// <summary>
        /// Gets or sets the ending value of the range. 
        /// </summary>
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ScalarValueConverter))]
		[DefaultValue(null)]
        [Editor("Infragistics.UltraGauge.Resources.Editor.ScalarValueEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("SR_GaugeRange_EndValue")]
        public virtual object EndValue
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._EndValue;
            }
            set
            {
                this._EndValue = value;

				this.Invalidate();
			}
        }


		#region EndValueString

		/// <summary>
		/// Gets or sets a string representation of the range end value.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(null)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string EndValueString
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (this.EndValue == null)
					return null;

				return new ScalarValueConverter().ConvertTo(
						null,
						CultureInfo.InvariantCulture,
						this.EndValue,
						typeof(System.String)) as string;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.EndValue = new ScalarValueConverter().ConvertFrom(null, CultureInfo.InvariantCulture, value);
			}
		}
		#endregion // EndValueString

		/// <summary>
		/// Indicates whether the value is in the range.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public virtual bool InRange(double value)
		{
			double start = MathUtil.GetDouble(this.StartValue);
			double end = MathUtil.GetDouble(this.EndValue);
			// Null or non-numeric bounds go through MathUtil.GetDouble; the order of the bounds is
			// left to BetweenOrEqualTo.
			return MathUtil.BetweenOrEqualTo(value, start, end);
		}

		/// <summary>
		/// Indicates whether the date value is in the range.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual bool InRange(DateTime value)
		{
			if (this.StartValue is DateTime && this.EndValue is DateTime)
			{
				DateTime start = (DateTime)this.StartValue;
				DateTime end = (DateTime)this.EndValue;
				// The bounds are inclusive and their order does not matter; a start after the end
				// still matches. Mixed or missing date bounds never match.
				return value >= start && value <= end || value >= end && value <= start;
			}
			return false;
		}
        #endregion //EndValue

        #region Visible

        /// <summary>
        /// Gets or sets a value indicating whether the range displays.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("SR_GaugeRange_Visible")]
        public virtual bool Visible
		{
            [System.Diagnostics.DebuggerStepThrough]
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
		#endregion //Visible

        #region BrushElement

        /// <summary>
        /// The BrushElement object that determines the look of the fill of the range. 
        /// </summary>
        [LocalizedDescription("SR_GaugeRange_BrushElement")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BrushElement BrushElement
        {
            get
            {
                if (this.BrushElements != null && this.BrushElements.Count > 0)
                {
                    return this.BrushElements[0];
                }
                return null;
            }
            set
            {
				this.BrushElements.Clear();
				// This replaces every brush with one entry; a null value is added as a null entry,
				// not skipped.
				this.BrushElements.Add(value);

                if (value != null)
                {
                    value.SetComponent(this.GaugeComponent);
                }

				this.Invalidate();
			}
        }
        /// <summary>
        /// Gets the collection of <see cref="BrushElement"/> objects that compose the range.
        /// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public BrushElementCollection BrushElements
		{
			get
			{
				return this._BrushElements;
			}
		}

		/// <summary>
		/// Returns true if the BrushElements.ShouldSerialize method returns true.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			if (this._BrushElements != null)
				return this._BrushElements.ShouldSerialize();

			return false;
		}
        #endregion //BrushElement

        #region StrokeElement

        /// <summary>
        /// The StrokeElement object which is used to determine the range border appearance. 
        /// </summary>
        [LocalizedDescription("SR_GaugeRange_StrokeElement")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual StrokeElement StrokeElement
		{
			get
			{
				return this._StrokeElement;
			}
			set
			{
				this._StrokeElement = value;
				if (value != null)
				{
					value.SetComponent(this.GaugeComponent);
				}

				this.Invalidate();
			}
        }

		/// <summary>
		/// Returns true if the StrokeElement.ShouldSerialize method returns true.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrokeElement()
		{
			if (this._StrokeElement != null)
				return this._StrokeElement.ShouldSerialize();

			return false;
		}
        #endregion //StrokeElement		

        /// <summary>
        /// Update after setting component.
        /// </summary>
        /// <param name="gaugeComponent">Gauge component</param>
        protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			// The base call comes first so that children are bound to the same component the range
			// now holds.
			base.SetComponent(gaugeComponent);

			if ( this.BrushElement != null)
			{
				this.BrushElement.SetComponent(gaugeComponent);
			}

			if ( this.StrokeElement != null)
			{
				this.StrokeElement.SetComponent(gaugeComponent);
			}

		}

		/// <summary>
		/// Scene graph generation.
		/// </summary>
		/// <param name="scene"></param>
		/// <param name="gaugeBounds"></param>
		public abstract void FillSceneGraph(PrimitiveCollection scene, System.Drawing.Rectangle gaugeBounds);
	}

	/// <summary>
	/// A collection of gauge ranges.
	/// </summary>
	public abstract class GaugeRangeCollection : GaugeCollectionBase
	{
		#region Constructor
		/// <summary>
		/// Creates a new <b>GaugeRangeCollection</b>.
		/// </summary>
		/// <param name="gaugeComponent">The <b>IGaugeComponent</b> supporting the <b>GaugeElement</b></param>
		protected GaugeRangeCollection(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region GetRange

		/// <summary>
		/// Returns the gaugerange with the specified index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public virtual GaugeRange GetRange(int index)
		{
			return this.GetItem(index) as GaugeRange;
		}
		#endregion //GetRange
	}
}
