using System;
using System.Globalization;

namespace Infragistics.UltraGauge.Resources {
	/// <summary>
	/// Perform basic math utility functions.
	/// </summary>
	internal class MathUtil {
		/// <summary>
		/// Private constructor so the class is only used through its static members.
		/// </summary>
		private MathUtil() { }
		/// <summary>
		/// Return two dateTimes as their minumum variant
		/// </summary>
		/// <param name="val1">DateTime 1</param>
		/// <param name="val2">DateTime 2</param>
		/// <returns>The earlier of the two DateTimes.</returns>
		public static DateTime Min( DateTime val1, DateTime val2 )
		{
			// On equal values the second argument is returned.
			if( val1 < val2 )
				return val1;
			else
				return val2;
		}

		/// <summary>
		/// Return two dateTimes as their maximum variant
		/// </summary>
		/// <param name="val1">DateTime 1</param>
		/// <param name="val2">DateTime 2</param>
		/// <returns>The later of the two DateTimes.</returns>
		public static DateTime Max( DateTime val1, DateTime val2 )
		{
			if( val1 > val2 )
				return val1;
			else
				return val2;
		}

		/// <summary>
		/// Trims an value into a scale, using a given range.
		/// </summary>
		/// <param name="value">A value to trim.</param>
		/// <param name="minValue">The minimum value in the range in which @param value will be trimmed.</param>
		/// <param name="maxValue">The maximum value in the range in which @param value will be trimmed.</param>
		/// <returns>The resulting value.</returns>
		public static int Trim( int value, int minValue, int maxValue ) {
			// Max is applied before Min, so if minValue exceeds maxValue the result is always
			// maxValue.
			return ( Math.Min( Math.Max( value, minValue ), maxValue ) );
		} // MathUtil.Trim


		/// <summary>
		/// Returns the value parsed between a value using a given range.
		/// </summary>
		/// <param name="value">A value to parse.</param>
		/// <param name="minValue">The minimum value for the scale.</param>
		/// <param name="maxValue">The maximum value for the scale.</param>
		/// <returns>A double converted into a value withing the given range.</returns>
        public static double AsFraction( double value, double minValue, double maxValue ) {
            // Divides by the span; equal minValue and maxValue give infinity or NaN.
            return ( value - minValue ) / ( maxValue - minValue );
		} // MathUtil.AsFraction

		/// <summary>
		/// Rounds a number to the nearest unit. For instance, the the number 3.14159 rounded to 0.25 will be 3.25
		/// </summary>
		/// <param name="value">The value to round.</param>
		/// <param name="precision">The precision to round the value to.</param>
		/// <returns>The rounded value.</returns>
		public static double Round( double value, double precision ) {
			// Zero short-circuits, which also keeps a zero value from dividing by a zero
			// precision.
			if ( value == 0 )
				return 0;

			// Math.Round uses banker's rounding, so halfway cases go to the even multiple: 0.125
			// at precision 0.25 gives 0.
			return precision * Math.Round( value / precision );
		} // MathUtil.Round

		/// <summary>
		/// Converts a value safely into a double value. This function handles nulls and various types.
		/// </summary>
		/// <param name="value">The value to convert into a double value.</param>
		/// <returns>
		/// The value as a double value if conversion succeeds. 
		/// 0 if the conversion failes. 
		/// NaN if the value is null or a DateTime.
		/// </returns>
		public static double GetDouble( object value ) {
			if ( value == null )
				return double.NaN;

			// Convert DateTimes into un-usable numbers
			if ( value is DateTime )
				return double.NaN;


			// Convert strings into valid usable floating point (double) values

			if ( value is string ) {
				double result;

				// A failed parse leaves result at 0, so unparseable strings return 0, not NaN. The
				// null provider uses the current culture.
				double.TryParse( (string)value, NumberStyles.Any, null, out result );
				return result;
			}

			double o;
			// These types have the IConvertible interface, meaning they can only be converted to a double.
			if ( value is IConvertible ) {
				try {
					// Covers numeric primitives and other IConvertible types; DateTime was already
					// excluded above.
					o = Convert.ToDouble( value );
					return o;
				}
				catch ( InvalidCastException ) {
					// Some types will still throw errors due to incompatablities when using Convert
				}
				catch ( FormatException ) {
					// The value is in and incorrect format, cannot convert to a string but we can
					// try to parse it later.
				}
			}


			// Fallback for non-convertible types and failed conversions; TryParse overwrites the
			// NaN with 0 on failure.
			double f = double.NaN;
			double.TryParse( value.ToString(), NumberStyles.Any, null, out f );
			return f;
		} // MathUtil.GetDouble

		/// <summary>
		/// Determines whether a value is between two other values.
		/// </summary>
		/// <param name="value">The value to test.</param>
		/// <param name="lowerBound">The lower bound.</param>
		/// <param name="upperBound">The upper bound.</param>
		/// <returns>True if the value is between the lower and upper bounds.</returns>
        public static bool Between( double value, double lowerBound, double upperBound )
        {
            // The bounds may be given in either order; both comparisons are strict, so the bounds
            // themselves are excluded.
            return ( value > lowerBound && value < upperBound ) ||
                        ( value < lowerBound && value > upperBound );
		} // MathUtil.Between

        /// <summary>
        /// Determines whether a value is between two other values, or equal to either.
        /// </summary>
        /// <param name="value">The value to test.</param>
        /// <param name="lowerBound">The lower bound.</param>
        /// <param name="upperBound">The upper bound.</param>
        /// <returns>True if the value is between the lower and upper bounds.</returns>
        public static bool BetweenOrEqualTo( double value, double lowerBound, double upperBound )
        {
            // Adds the inclusive endpoints to the strict test.
            return Between( value, lowerBound, upperBound ) || value == lowerBound || value == upperBound;
        } // MathUtil.BetweenOrEqualTo

        /// <summary>
        /// Compares the values of valueA and valueB as scalar values (using the GetDouble method).
        /// </summary>
        /// <param name="valueA">The first value to compare.</param>
        /// <param name="valueB">The second value to compare.</param>
        /// <returns>True if the valueA is equal to valueB, false otherwise.</returns>
        internal static bool ScalarValueCompare( object valueA, object valueB )
        {
            // Two nulls match by reference; one null against a value compares NaN, which is never
            // equal.
            return ( ReferenceEquals( valueA, valueB ) || GetDouble( valueA ) == GetDouble( valueB ) );
        }
	} // class MathUtil
}
