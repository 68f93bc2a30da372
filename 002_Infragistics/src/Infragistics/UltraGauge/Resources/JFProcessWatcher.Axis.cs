using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win.UltraWinGauge;



namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Represents an axis for a Gauge, with a start value, an end value and a
	/// tickmark interval.
	/// </summary>
	[Editor(
		 "Infragistics.UltraGauge.Resources.Editor.AxisEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
		typeof(System.Drawing.Design.UITypeEditor))]
	public abstract class Axis : GaugeCollectionObject
	{

		/// <summary>
		/// Frequency 1 and zero offsets give every tickmark from start to end inclusive.
		/// </summary>
		public virtual Array GetTickmarkValues()
		{
			return this.GetTickmarkValues(1,0,0); // default to every one
		}

		public virtual double GetNumericRange()
		{
			double start = this.NumericOf(this.GetStartValue());
			double end = this.NumericOf(this.GetEndValue());
			// The range can be negative when the end is below the start, and it is in NumericOf
			// units (ticks for a TimeAxis).
			return end - start;
		}

		public virtual double GetNumericStartValue()
		{
			return this.NumericOf(this.GetStartValue());
		}

		public virtual double GetNumericEndValue()
		{
			return this.NumericOf(this.GetEndValue());
		}

		// returns a value between the left and right side of any range
		public virtual double Map(object value, double mapMinimum, double mapMaximum)
		{
			double currentMin = this.NumericOf(this.GetStartValue());
			double currentMax = this.NumericOf(this.GetEndValue());
			double currentRange = currentMax - currentMin;
			double mapRange = mapMaximum - mapMinimum;

			return mapMinimum + mapRange * (this.NumericOf(value) - currentMin) / currentRange;
		}

		/// <summary>
		/// Reverses Map: with start 0, end 10, range 100 to 200, loc 125 gives 2.5. A range where
		/// mapMinimum equals mapMaximum divides by zero.
		/// </summary>
		public virtual object MapInverse(double loc, double mapMinimum, double mapMaximum)
		{
			double mapRange = mapMaximum - mapMinimum;
			double min =NumericOf(GetStartValue());
			double valueRange = NumericOf(GetEndValue()) - min;

			// The result is boxed in the axis's own value type through InverseNumericOf, for
			// example a DateTime on a TimeAxis.
			return InverseNumericOf(min + (loc - mapMinimum) * valueRange/mapRange);
		}

		public virtual bool InsideRange(object value)
		{
			double d = this.NumericOf(value);

			// Both ends are inclusive, and the check assumes start is not above end; on a reversed
			// axis every value is outside. NaN is never inside.
			return ( d >= this.NumericOf(GetStartValue())
				&&	 d <= this.NumericOf(GetEndValue()));
		}



		public override string ToString()
		{
			object startValue = GetStartValue();
			object endValue = GetEndValue();

			if (startValue != null && endValue != null)
			{
				return startValue.ToString() + "-" + endValue.ToString();
			}

			return base.ToString();
		}

		#region Constructor
		protected  Axis(IGaugeComponent gaugeComponent):base (gaugeComponent)
		{
		}
		#endregion //Constructor




		#region Public Abstract Members

		/// <summary>
		/// Member to get the start value for the axis.
		/// </summary>
		public abstract object GetStartValue();

		/// <summary>
		/// Member to get the end value for the axis.
		/// </summary>
		public abstract object GetEndValue();

		/// <summary>
		/// Member to get the tickmark interval for the axis.
		/// </summary>
		public abstract object GetTickmarkInterval();

		public abstract Array GetTickmarkValues(double frequency, double postInitial, double preTerminal);

		public abstract double NumericOf(object value);

		public abstract object InverseNumericOf(double numericValue);

		/// <summary>
		/// Method to set the start value for the axis.
		/// </summary>
		public abstract void SetStartValue(object startValue);

		/// <summary>
		/// Method to set the end value for the axis.
		/// </summary>
		public abstract void SetEndValue(object endValue);

		/// <summary>
		/// Method to set the tickmark interval for the axis.
		/// </summary>
		public abstract void SetTickmarkInterval(object tickmarkInterval);


		#endregion //Public Abstract Members

	}
}
