using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Numeric <see cref="Axis"/>.
	/// </summary>
	public class NumericAxis : Axis
	{
		#region Interface

		private double _StartValue = 0;
		private double _EndValue = 10;
		private double _TickmarkInterval = 1;

		/// <summary>
		/// A double value, which represents the starting 
		/// value for this axis.
		/// <p>
		/// Default value: 0
		/// </p>
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("SR_NumericAxis_StartValue")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual double StartValue
		{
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

		/// <summary>
		/// A double value, which represents the ending 
		/// value for this axis.
		/// <p>
		/// Default value: 10
		/// </p>
		/// </summary>
		[DefaultValue(10d)]
		[LocalizedDescription("SR_NumericAxis_EndValue")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual double EndValue
		{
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

		/// <summary>
		/// A double value, which represents the space between 
		/// two tickmarks on this axis.
		/// <p>
		/// Default value: 1
		/// </p>
		/// </summary>
		[DefaultValue(1d)]
		[LocalizedDescription("SR_NumericAxis_TickmarkInterval")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual double TickmarkInterval
		{
			get
			{
				return this._TickmarkInterval;
			}
			set
			{
				this._TickmarkInterval = value; 
				this.Invalidate();
			}
		}


		#endregion //Interface

		#region Implementation

		/// <summary>
		/// Returns the array of numeric tickmark locations for this axis.
		/// </summary>
		/// <param name="frequency">the multiple of the tickmark interval between two tickmarks</param>
		/// <param name="postInitial">the offset of the first tickmark after the start value</param>
		/// <param name="preTerminal">the offset of the last tickmark before the end value</param>
		public virtual double[] GetNumericTickmarks(double frequency, double postInitial, double preTerminal)
		{
			// Null means no tickmarks: either the interval points away from the end, or start
			// equals end, which both clauses catch.
			if ((this.StartValue >= this.EndValue && this.TickmarkInterval >= 0) 
				|| (this.EndValue >= this.StartValue && this.TickmarkInterval <= 0))
			{
				return null;
			}

			ArrayList list = new ArrayList();

			// The walk uses decimal so repeated adds of intervals like 0.1 do not drift; with
			// start 0, end 1, interval 0.1, 1.0 is still reached and kept. A double outside
			// decimal range throws OverflowException here.
			decimal tempStartValue = (decimal)this.StartValue;
			decimal tempEndValue = (decimal)this.EndValue;
			decimal tempTickmarkInterval = (decimal)this.TickmarkInterval;
			decimal tFreq = (decimal)frequency;
			decimal tPost = (decimal)postInitial;
			decimal tPre = (decimal)preTerminal;

			// Frequency 0 would never advance the loop, so it falls back to every interval.
			if (tFreq == 0)
				tFreq = 1;

			decimal i = tempTickmarkInterval > 0 ? tempStartValue + tPost : tempStartValue - tPost;
			// The end is inclusive: start 0, end 10, interval 1 gives 11 values, 0 through 10. A
			// negative frequency points the step away from the end and the loop never stops.
			while (tempTickmarkInterval > 0 ? i <= tempEndValue - tPre : i >= tempEndValue + tPre)
			{
				list.Add((double)i);
				i += (tempTickmarkInterval * tFreq);
			}

			return (double[])list.ToArray(typeof(double));
		}

		/// <summary>
		/// returns an array of numeric locations for the tickmark array
		/// </summary>
		/// <param name="frequency">the multiple of the tickmark interval between two tickmarks</param>
		/// <param name="postInitial">the offset of the first tickmark after the start value</param>
		/// <param name="preTerminal">the offset of the last tickmark before the end value</param>
		public override Array GetTickmarkValues(double frequency, double postInitial, double preTerminal)
		{
			return this.GetNumericTickmarks(frequency, postInitial, preTerminal);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object GetStartValue()
		{
			return this.StartValue;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object GetEndValue()
		{
			return this.EndValue;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object GetTickmarkInterval()
		{
			return this.TickmarkInterval;
		}

		public override double NumericOf(object value)
		{
			// Unshown MathUtil.GetDouble does the conversion, so the accepted inputs depend on it.
			return MathUtil.GetDouble(value); 
		}

		public override object InverseNumericOf(double numericValue)
		{
			// The boxed double is what MapInverse returns for this axis.
			return numericValue;
		}

		#endregion //Implementation
		#region Clone
		/// <summary>
		/// Clones this object creating a new instance that can be 
		/// added to a gauge.
		/// </summary>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Clones this object creating a new instance that can be 
		/// added to a gauge.
		/// </summary>
		public virtual NumericAxis Clone()
		{
			NumericAxis newObj = new NumericAxis();
			newObj.StartValue = this.StartValue;
			newObj.EndValue = this.EndValue;
			newObj.TickmarkInterval = this.TickmarkInterval;

			// The clone shares the source's component and is given it only after the values are
			// set, so those setters invalidate with no component attached.
			newObj.SetComponent(this.GaugeComponent);

			return newObj;
		}
		#endregion // Clone

		#region persistence
		internal override bool ShouldSerialize()
		{
			// The checked values must match the field initializers and DefaultValue attributes (0,
			// 10, 1), or defaults get persisted or dropped.
			if (base.ShouldSerialize() ||
				( this._StartValue != 0 ||  this._EndValue != 10 || this._TickmarkInterval != 1 ))
			{
				return true;
			}

			return false;
		}
		#endregion //persistence

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="startValue">The axis startvalue</param>
		/// <param name="endValue">The axis endValue</param>
		/// <param name="tickmarkInterval">The axis tickmarkInterval</param>
		public NumericAxis(double startValue, double endValue, double tickmarkInterval)
			: this(null)
		{
			// Values go through the setters, so each one calls Invalidate.
			this.StartValue = startValue;
			this.EndValue = endValue;
			this.TickmarkInterval = tickmarkInterval;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public NumericAxis()
			:this(null)
		{
		}

		protected internal NumericAxis(IGaugeComponent gaugeComponent)
			:base(gaugeComponent)
		{
		}
		#endregion //Constructor


		#region Axis Members

		/// <summary>
		/// Method to set the start value for the axis.
		/// </summary>
		public override void SetStartValue(object startValue)
		{
			this.StartValue = Convert.ToDouble(startValue);
		}

		/// <summary>
		/// Method to set the end value for the axis.
		/// </summary>
		public override void SetEndValue(object endValue)
		{
			this.EndValue = Convert.ToDouble(endValue);
		}

		/// <summary>
		/// Method to set the tickmark interval for the axis.
		/// </summary>
		public override void SetTickmarkInterval(object tickmarkInterval)
		{
			this.TickmarkInterval = Convert.ToDouble(tickmarkInterval);
		}

		#endregion
	}
}
