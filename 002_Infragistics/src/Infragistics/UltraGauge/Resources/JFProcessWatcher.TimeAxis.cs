using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Date and time <see cref="Axis"/>.
	/// </summary>
	public class TimeAxis : Axis
	{
		#region Interface

		/// <summary>
		/// The defaults are MinValue, and TimeSpan.MinValue is a negative interval, so a fresh axis
		/// with equal start and end yields no tickmarks.
		/// </summary>
		private System.DateTime _StartValue = DateTime.MinValue;
		private System.DateTime _EndValue = DateTime.MinValue;
		private System.TimeSpan _TickmarkInterval = TimeSpan.MinValue;

		/// <summary>
		/// A DateTime value, which represents the starting 
		/// value for this axis.
		/// <p>
		/// Default value: DateTime.MinValue
		/// </p>
		/// </summary>
		[LocalizedDescription("SR_TimeAxis_StartValue")]
		[DefaultValue(typeof(DateTime),"")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual System.DateTime StartValue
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
		/// A DateTime value, which represents the ending 
		/// value for this axis.
		/// <p>
		/// Default value: DateTime.MinValue
		/// </p>
		/// </summary>
		[LocalizedDescription("SR_TimeAxis_EndValue")]
		[DefaultValue(typeof(DateTime),"")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual DateTime EndValue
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
		/// A TimeSpan value, which represents the space between 
		/// two tickmarks on this axis.
		/// </summary>
		[LocalizedDescription("SR_TimeAxis_TickmarkInterval")]
		[DefaultValue(typeof(TimeSpan),"")]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute)]
		public virtual System.TimeSpan TickmarkInterval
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
		/// Returns the array of tickmark locations for this axis.
		/// </summary>
		/// <param name="frequency">the multiple of the tickmark interval between two tickmarks</param>
		/// <param name="postInitial">the offset in ticks of the first tickmark after the start value</param>
		/// <param name="preTerminal">the offset in ticks of the last tickmark before the end value</param>
		public virtual DateTime[] GetDateTimeTickmarks(double frequency, double postInitial, double preTerminal)
		{
			// Frequency 0 would never advance the loop, so it falls back to every interval.
			if (frequency == 0)
				frequency = 1;


			// Null means no tickmarks: the interval points the wrong way or is zero, or it is
			// under 1/10000 of the span, which caps the list near 10001 entries. With equal start
			// and end the span is zero and the division gives NaN or infinity, so the last check
			// does not fire there.
			if ((this.StartValue > this.EndValue && this.TickmarkInterval.Ticks >= 0 ) 
				|| (this.EndValue > this.StartValue && this.TickmarkInterval.Ticks <= 0)
				|| this.TickmarkInterval.Ticks == 0
				|| (double)this.TickmarkInterval.Ticks / (this.EndValue - this.StartValue).Ticks < .0001)
			{
				return null;
			}

			ArrayList list = new ArrayList();

			// Offsets are raw ticks: one second is 10,000,000 ticks. Fractions are cut by the long
			// cast.
			DateTime dtTempStartValue = this.TickmarkInterval.Ticks > 0 ? this.StartValue + new TimeSpan((long)postInitial) : this.StartValue - new TimeSpan((long)postInitial);
			
			// The end is inclusive: start 0:00, end 1:00, interval 15 minutes gives 5 values.
			// Adding past DateTime.MaxValue throws ArgumentOutOfRangeException.
			while (this.TickmarkInterval.Ticks > 0
				? dtTempStartValue <= this.EndValue - new TimeSpan((long)preTerminal)
				: dtTempStartValue >= this.EndValue + new TimeSpan((long)preTerminal))
			{
				list.Add(dtTempStartValue);
				// A fractional frequency is applied in ticks and truncated, for example 1 hour
				// times 0.5 is exactly 30 minutes.
				dtTempStartValue += new TimeSpan((long)(this.TickmarkInterval.Ticks * frequency));
			}
			
			return (DateTime[])list.ToArray(typeof(DateTime));
		}


		/// <summary>
		/// returns an array of tickmark locations for this axis
		/// </summary>
		/// <param name="frequency">the multiple of the tickmark interval between two tickmarks</param>
		/// <param name="postInitial">the offset in ticks of the first tickmark after the start value</param>
		/// <param name="preTerminal">the offset in ticks of the last tickmark before the end value</param>
		public override Array GetTickmarkValues(double frequency, double postInitial, double preTerminal)
		{
			return this.GetDateTimeTickmarks(frequency, postInitial, preTerminal);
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
			// Every result is in ticks, so a TimeSpan maps to the same units as a DateTime
			// measured from DateTime.MinValue.
			if (value is DateTime)		
			{
				DateTime dt = (DateTime)value;
				return dt.Ticks; 
			}
			else if (value is TimeSpan)
			{
				TimeSpan ts = (TimeSpan)value;
				return ts.Ticks;
			}
			else if (value == null)
				return double.NaN;
			else
			{
				try
				{
					// Other values are parsed from their text with the current culture; text that
					// is not a date gives NaN, not an exception.
					DateTime dt = DateTime.Parse(value.ToString());
					return dt.Ticks;
				}
				catch(System.FormatException)
				{
					return double.NaN;
				}
			}
		}

		public override object InverseNumericOf(double numericValue)
		{
			// NaN or values outside the DateTime tick range throw here, through the long cast or
			// the constructor.
			return new DateTime((long)numericValue);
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
		public virtual TimeAxis Clone()
		{
			TimeAxis newObj = new TimeAxis();
			newObj.StartValue = this.StartValue;
			newObj.EndValue = this.EndValue;
			newObj.TickmarkInterval = this.TickmarkInterval;

			newObj.SetComponent(this.GaugeComponent);

			return newObj;
		}
		#endregion // Clone

		#region persistence
		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize() ||
				( !this._StartValue.Equals( DateTime.MinValue) ||  !this._EndValue.Equals(DateTime.MinValue) || !this._TickmarkInterval.Equals(TimeSpan.MinValue) ))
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
		public TimeAxis(DateTime startValue, DateTime endValue, TimeSpan tickmarkInterval)
			: this(null)
		{
			this.StartValue = startValue;
			this.EndValue = endValue;
			this.TickmarkInterval = tickmarkInterval;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public TimeAxis()
			:this(null)
		{
		}

		protected internal TimeAxis(IGaugeComponent gaugeComponent)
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
			this.StartValue = Convert.ToDateTime(startValue);
		}

		/// <summary>
		/// Method to set the end value for the axis.
		/// </summary>
		public override void SetEndValue(object endValue)
		{
			this.EndValue = Convert.ToDateTime(endValue);
		}

		/// <summary>
		/// Method to set the tickmark interval for the axis.
		/// </summary>
		public override void SetTickmarkInterval(object tickmarkInterval)
		{
			// A direct unbox: null or any type but a boxed TimeSpan throws, unlike the Convert
			// calls used for the other setters.
			this.TickmarkInterval = (TimeSpan)tickmarkInterval;
		}

		#endregion
	}
}
