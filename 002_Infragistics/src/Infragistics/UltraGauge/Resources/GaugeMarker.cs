using System;
using System.ComponentModel;

using Infragistics.Win.UltraWinGauge;
using System.Globalization;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The GaugeMarker is a base abstract class which provides the basic characteristics of a GaugeMarker.  GaugeMarkers can optionally be added to a LinearGauge or a RadialGauge.  
	/// </summary>
	public abstract class GaugeMarker : GaugeCollectionObject
	{
		private GaugeMarkerResponse _Response = null;
		private StrokeElement _StrokeElement = null;
		private object _Value = null;
		private object _Precision = null;
		private BrushElementCollection _BrushElements = new BrushElementCollection();

		private System.Collections.Generic.List<GaugeRange> _RangesInside = new System.Collections.Generic.List<GaugeRange>();


		private bool _Visible = true;




		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected GaugeMarker(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
			// The setter is used instead of the field so that the new stroke is bound to the
			// component and the marker is invalidated.
			this.StrokeElement = new StrokeElement(gaugeComponent);
			// The marker passes itself as the axis provider, so the response animates on this
			// marker's own axis; if the marker does not implement IHaveAxis, the provider is null.
			this._Response = new GaugeMarkerResponse(gaugeComponent, this as IHaveAxis);
		}

        #region Response

        /// <summary>
        /// Returns an object which summarizes the characteristics of the marker when the value changes.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("SR_GaugeMarker_Response")]
		public virtual GaugeMarkerResponse Response { get { return this._Response; } }
		#endregion //Response

        #region StrokeElement

        /// <summary>
        /// Allows the user to set the stroke border.  Not all markers use the stroke characteristics.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("SR_GaugeMarker_StrokeElement")]
        public virtual StrokeElement StrokeElement
		{ 
			get { return this._StrokeElement; }
			set 
			{ 
				this._StrokeElement = value;
				if (value != null)
				{
					// Binds an assigned stroke to this marker's component so that it draws with
					// the same gauge; a null stroke is stored without binding.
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

        #region BrushElement

        /// <summary>
        /// Allows the user to set the fill characteristics for the marker
        /// </summary>
        [LocalizedDescription("SR_GaugeMarker_BrushElement")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BrushElement BrushElement
        {
            get
            {
                // Only the first entry of BrushElements is exposed as the single brush; any
                // further entries are reachable only through the collection.
                if (this.BrushElements != null && this.BrushElements.Count > 0)
                {
                    return this.BrushElements[0];
                }
                return null;
            }
            set
            {
                // Setting the brush replaces the whole collection with this one entry; a null
                // value is still added, so Count becomes 1 with a null item.
                this.BrushElements.Clear();
                this.BrushElements.Add(value);

                if (value != null)
                {
                    value.SetComponent(this.GaugeComponent);
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// Gets or sets the collection of <see cref="BrushElement"/> objects that compose the indicator.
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

        #region Value

        /// <summary>
        /// Gets or sets the scalar value marker position, or the target position the indicator value approaches when Response is used.
        /// </summary>
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ScalarValueConverter))]
		[DefaultValue(null)]
        [Editor("Infragistics.UltraGauge.Resources.Editor.ScalarValueEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual object Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Value;
            }
            set
            {
				// The comparison is made before the field is overwritten, because afterwards Value
				// would already equal the new value and no change would be seen.
				bool valueChanged = !MathUtil.ScalarValueCompare(value, this.Value);

                this._Value = value;

				// Raise value changed event.  Do this before anything else.
				if (valueChanged)
					this.OnValueChanged();

                // When Response is enabled, the response object animates toward the value;
                // otherwise the new position is drawn at once by invalidating.
                if (this.Response.Enabled)
				{
	                // NewValue runs on every assignment, even an unchanged one, so reassigning the
	                // same value can restart the timer toward it.
	                this.Response.NewValue(value);
				}
				else
				{
					this.Invalidate();
				}
            }
        }


		#region ValueString

		/// <summary>
		/// Gets or sets a string representation of the marker position.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual string ValueString
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (this.Value == null)
					return null;

				// The invariant culture keeps the persisted text the same whatever the user's
				// locale, so it reads back the same on any machine.
				return new ScalarValueConverter().ConvertTo(
						null,
						CultureInfo.InvariantCulture,
						this.Value,
						typeof(System.String)) as string;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Goes through Value rather than the field, so loading from a string also raises
				// the change event and updates ranges.
				this.Value = new ScalarValueConverter().ConvertFrom(null, CultureInfo.InvariantCulture, value);
			}
		}
		#endregion // ValueString
        #endregion //Value

        #region RangesInside
        System.Collections.Generic.List<GaugeRange> RangesInside
		{
			get
			{
				return this._RangesInside;
			}
		}
		#endregion RangesInside

		/// <summary>
		/// Sets the ranges.
		/// </summary>
		/// <param name="rangesInside"></param>
		protected virtual void SetRangesInside(System.Collections.Generic.List<GaugeRange> rangesInside)
		{
			Infragistics.Win.UltraWinGauge.UltraGauge gauge = this.GaugeComponent as Infragistics.Win.UltraWinGauge.UltraGauge;
			// The caller's list is consumed: ranges already tracked are removed from it, so
			// afterwards it holds only newly entered ranges.
			for ( int i = 0; i < this.RangesInside.Count; i++ )
			{
				GaugeRange range = this.RangesInside[i];
				if ( !rangesInside.Contains( range ) )
				{
					// Raise event if there is a gauge
					if ( gauge != null )
						gauge.OnRangeLeave( new RangeEventArgs( range, this ) );

					// Stepping i back after RemoveAt keeps the next element from being skipped as
					// the list shifts down.
					this.RangesInside.RemoveAt( i );
					i--;
				}
				else
				{
					rangesInside.Remove( range );
				}
			}

			for ( int i = 0; i < rangesInside.Count; i++ )
			{
				// Without an UltraGauge host no enter events fire, but the ranges are still
				// tracked below, so a later host will not see them as new.
				if ( gauge != null )
				{
					GaugeRange range = rangesInside[i];
					gauge.OnRangeEnter( new RangeEventArgs( range, this ) );
				}
			}

			this.RangesInside.AddRange( rangesInside );
			// The argument list is emptied, so callers must not reuse it after this call.
			rangesInside.Clear();
		}

		#region UpdateRangesInside
		/// <summary>
		/// Sets the ranges that the marker is in based on the current value.
		/// </summary>
		internal void UpdateRangesInside()
		{
			// Nothing can be done without a Gauge
			if ( this.GaugeComponent == null )
				return;

			// Both a numeric and a date form are computed because a range may be bounded by
			// numbers or by dates; a non-date value leaves DateTime.MinValue.
			double value = MathUtil.GetDouble(this.Value);
			DateTime dateValue = DateTime.MinValue;

			if (this.Value is DateTime)
				dateValue = (DateTime)this.Value;

			GaugeScale gaugeScale = this.GetScale();
			if ( gaugeScale != null )
			{
				// Get all the ranges from the scale that this indicator is on
				GaugeRangeCollection ranges = gaugeScale.GetRanges();
				if (ranges != null)
				{
					System.Collections.Generic.List<GaugeRange> rangesInside = new System.Collections.Generic.List<GaugeRange>();
					for (int i = 0; i < ranges.Count; i++)
					{
						GaugeRange range = ranges.GetRange(i);
						if (range != null)
						{
							// A marker is inside a range if either form matches. With a non-date
							// value, a date range that reaches DateTime.MinValue still counts it
							// as inside.
							if (range.InRange(value) || range.InRange(dateValue))
							{
								rangesInside.Add(range);
							}
						}
					}

					// Set the ranges that this indicator is in
					this.SetRangesInside( rangesInside );
				}
			}
		}
		#endregion //UpdateRangesInside

		/// <summary>
		/// Raises the <b>OnValueChanged</b> method.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			if (this.GaugeComponent != null)
			{
				// The change event fires before the range update, so handlers see the new value
				// but the old set of ranges inside.
				this.GaugeComponent.OnMarkerValueChanged(new MarkerEventArgs(this));
			}

			// Update the ranges that the indicators are in
			this.UpdateRangesInside();
		}

        #region Precision

        /// <summary>
        /// Gets or sets the scalar value identifying the tolerance between an indicator marker and the scale range it enters.
        /// </summary>
        /// <remarks><p class="body">An indicator marker can enter a range when its position equals a range start value. If this value is represented as a thermometer, for example, temperature must be exactly the same as the range value the needle is entering. Often, this level of precision is extreme. Instead, the <b>Precision</b> property allows the user to define a reasonable tolerance between the indicator and ranges it enters.</p></remarks>
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ScalarValueConverter))]
		[DefaultValue(null)]
        [Editor("Infragistics.UltraGauge.Resources.Editor.ScalarValueEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("SR_GaugeMarker_Precision")]
        public virtual object Precision
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Precision;
            }
            set
            {
                this._Precision = value;

				this.Invalidate();
			}
        }


		#region PrecisionString

		/// <summary>
		/// Gets or sets a string representation of the marker precision.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual string PrecisionString
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (this.Precision == null)
					return null;

				return new ScalarValueConverter().ConvertTo(
						null,
						CultureInfo.InvariantCulture,
						this.Precision,
						typeof(System.String)) as string;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.Precision = new ScalarValueConverter().ConvertFrom(null, CultureInfo.InvariantCulture, value);
			}
		}
		#endregion // PrecisionString
        #endregion //Precision

        #region Visible

        /// <summary>
        /// Gets or sets whether the indicator is shown.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("SR_GaugeMarker_Visible")]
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

		/// <summary>
		/// Update after setting component.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);

			if (this.BrushElement != null)
			{
				this.BrushElement.SetComponent(this.GaugeComponent);
			}

			if (this.StrokeElement != null)
			{
				this.StrokeElement.SetComponent(this.GaugeComponent);
			}

			// The response gets the raw argument rather than GaugeComponent, because it keeps its
			// own link to the component.
			this.Response.SetComponent(gaugeComponent);

			// Reevaluate if this indicator is inside any of the ranges
			this.UpdateRangesInside();
		}

		/// <summary>
		/// Scene graph generation.
		/// </summary>
		/// <param name="scene"></param>
		/// <param name="gaugeBounds"></param>
		public abstract void FillSceneGraph(PrimitiveCollection scene, System.Drawing.Rectangle gaugeBounds);

		/// <summary>
		/// Gets the gauge scale of this object.
		/// </summary>
		/// <returns></returns>
		public abstract GaugeScale GetScale();
	}

	/// <summary>
	/// A collection of indicators.
	/// </summary>
	public abstract class GaugeMarkerCollection : GaugeCollectionBase
	{
		#region Constructor
		/// <summary>
		/// Creates a new <b>GaugeMarkerCollection</b>.
		/// </summary>
		/// <param name="gaugeComponent">The <b>IGaugeComponent</b> supporting the <b>GaugeElement</b></param>
		protected GaugeMarkerCollection(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region AddItem

		protected override int AddItem(GaugeCollectionObject obj)
		{
			int i = base.AddItem(obj);

			GaugeMarker marker = obj as GaugeMarker;
			if (marker != null)
			{
				// Range membership is computed as soon as the marker joins the collection, so a
				// marker added with a preset value raises the correct enter events.
				marker.UpdateRangesInside();
			}

			return i;
		}
		#endregion //AddItem
	}

    /// <summary>
    /// Summarizes the response of an indicator to a new value.
    /// </summary>
    public class GaugeMarkerResponse : GaugeAppearanceObject
    {

        #region Private Members

        private TimeSpan _RefreshRate;
        private TimeSpan _ResponseTime;
        private double _StaticGain;
        private bool _Enabled;
		private System.Windows.Forms.Timer _Timer = null;
		private System.Diagnostics.Stopwatch _StopWatch = null;
		private object _PreviousValue = null;
		private object _NextValue = null;
		private IHaveAxis _AxisProvider = null;


        #endregion //Private Members

        #region Constructor

		/// <summary>
		/// Creates a new GaugeMarkerResponse.
		/// </summary>
		public GaugeMarkerResponse()
			: this(null, null)
		{
		}

        /// <summary>
        /// Creates a new GaugeMarkerResponse.
        /// </summary>
		/// <param name="gaugeComponent"></param>
		/// <param name="axisProvider"></param>
		public GaugeMarkerResponse(IGaugeComponent gaugeComponent, IHaveAxis axisProvider)
            : base(gaugeComponent)
        {
            // Default redraw interval of 100 ms; the timer interval is only copied from this when
            // RefreshRate is set or an animation starts.
            this._RefreshRate = new TimeSpan(0, 0, 0, 0, 100);
            this._ResponseTime = new TimeSpan(0, 0, 1);
            this._StaticGain = 1d;
            this._Timer = new System.Windows.Forms.Timer();
            this._StopWatch = new System.Diagnostics.Stopwatch();
			// System.Windows.Forms.Timer ticks on the UI thread, so each step may invalidate the
			// control directly.
			this.Timer.Tick += new EventHandler(this.Timer_Tick);
			this.AxisProvider = axisProvider;
        }

        #endregion //Constructor

		#region GetCurrentValue

		/// <summary>
		/// Returns the current position of the indicator, to see whether it has reached its value.
		/// </summary>
		/// <returns></returns>
		public object GetCurrentValue()
		{
			// While an animation runs this is the intermediate position; it equals the target only
			// once the loop has converged.
			return this.PreviousValue;
		}
		#endregion //GetCurrentValue

		#region Timer_Tick

		private void Timer_Tick(object sender, EventArgs e)
		{
			// Throws if no axis provider was given, as with the parameterless constructor.
			Axis axis = this.AxisProvider.GetAxis();
			if (axis != null)
			{
				double pv = axis.NumericOf(this.PreviousValue);
				double nv = axis.NumericOf(this.NextValue);

				// Distance still to travel as a fraction of the axis span. With pv=20, nv=70 on a
				// 0–100 axis, scale is 0.5.
				double scale = (nv - pv) / (axis.GetNumericRange());

				// The time constant grows with the response time, the number of refreshes per
				// response time and the relative distance. For 1 s at 100 ms: 1e7 × (100/2) × 0.5
				// = 2.5e8 ticks.
				double T = this.ResponseTime.Ticks * (this.ResponseTime.Ticks / this.RefreshRate.Ticks / 2d) * Math.Abs(scale);

				// The decay uses the total stopwatch time, not a per-tick step, while X is the
				// already-moved position, so each tick compounds the approach.
				double E = Math.Exp(-this.StopWatch.Elapsed.Ticks / T);
				double X = pv;
				double Y = this.StaticGain * nv;
				// This is exponential approach toward StaticGain × nv, so the stop check below
				// compares against that final position rather than nv.
				pv = E * (X - Y) + Y;

				this.PreviousValue = axis.InverseNumericOf(pv);

				// An exact floating-point equality ends the animation; if the values only get
				// close, the timer keeps running.
				if (pv == Y)
				{
					this.Timer.Stop();
					this.StopWatch.Stop();
					this.StopWatch.Reset();
				}

				this.Invalidate();
			}
		}
		#endregion //Timer_Tick

        #region RefreshRate

        /// <summary>
        /// Gets or sets the rate at which the response is computed.
        /// </summary>
        [DefaultValue(typeof(System.TimeSpan), "00:00:00.1000000")]
        [LocalizedDescription("SR_GaugeMarkerResponse_RefreshRate")]
        public virtual TimeSpan RefreshRate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._RefreshRate;
            }
            set
            {
                this._RefreshRate = value;
				// The timer needs whole milliseconds; a rate below 1 ms truncates to 0, which
				// Windows Forms rejects.
				this.Timer.Interval = (int)this.RefreshRate.TotalMilliseconds;

				this.Invalidate();
			}
        }
        #endregion //RefreshRate

        #region ResponseTime

        /// <summary>
        /// Gets or sets a TimeSpan identifying how quickly the indicator reaches a new value when it is changed. 
        /// </summary>
        [LocalizedDescription("SR_GaugeMarkerResponse_ResponseTime")]
        [DefaultValue(typeof(System.TimeSpan), "00:00:01")]
        public virtual TimeSpan ResponseTime
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._ResponseTime;
            }
            set
            {
                this._ResponseTime = value;

				this.Invalidate();
			}
        }
        #endregion //ResponseTime

        #region StaticGain

        /// <summary>
        /// Gets or sets a value identifying the position the indicator approaches its new value.
        /// </summary>
        /// <remarks>
        /// <p>Defines the final position of the indicator as a fraction of the new value. A value of 1 indicates the indicator approaches the new value exactly. A value of 0.9 indicates the indicator approaches only 90% the new value. A value of 1.1 indicates the indicator position approaches 110% of the new value.</p>
        /// </remarks>
        [LocalizedDescription("SR_GaugeMarkerResponse_StaticGain")]
        [DefaultValue(1d)]
        public virtual double StaticGain
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._StaticGain;
            }
            set
            {
                this._StaticGain = value;

				this.Invalidate();
			}
        }
        #endregion //StaticGain

        #region Enabled

        /// <summary>
        /// Specifies whether the indicator responds to a new value.
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("SR_GaugeMarkerResponse_Enabled")]
        public virtual bool Enabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;

				this.Invalidate();
			}
        }

		#endregion //Enabled

		#region Timer

		private System.Windows.Forms.Timer Timer
		{
			get
			{
				return this._Timer;
			}
		}
		#endregion //Timer

		#region StopWatch

		private System.Diagnostics.Stopwatch StopWatch
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this._StopWatch;
			}
		}
		#endregion //StopWatch

		#region PreviousValue

		private object PreviousValue
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this._PreviousValue;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this._PreviousValue = value;
			}
		}
		#endregion //PreviousValue

		#region NextValue

		private object NextValue
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this._NextValue;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this._NextValue = value;
			}
		}
		#endregion //NextValue

		internal void NewValue(object value)
		{
			// The first value ever set becomes the position at once with no animation; only later
			// values glide.
			if (this.PreviousValue == null)
			{
				this.PreviousValue = value;
			}
			else
			{
				this.NextValue = value;
				// If an animation is already running, only the target moves; the stopwatch keeps
				// its elapsed time and is not restarted.
				if ( !this.Timer.Enabled )
				{
					this.Timer.Interval = (int)this.RefreshRate.TotalMilliseconds;
					this.Timer.Start();
					this.StopWatch.Start();
				}
			}
		}

		#region AxisProvider

		private IHaveAxis AxisProvider
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this._AxisProvider;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this._AxisProvider = value;
			}
		}
		#endregion //AxisProvider
	}
}
