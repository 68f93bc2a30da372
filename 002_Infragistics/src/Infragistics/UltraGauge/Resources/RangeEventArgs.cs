namespace Infragistics.UltraGauge.Resources
{
	using System;

	/// <summary>
	/// Event argument class containing reference to a <see cref="GaugeRange"/> and <see cref="GaugeMarker"/>.
	/// </summary>
	public class RangeEventArgs : EventArgs
	{
		#region Member Variables

		private GaugeMarker	   _Marker;
		/// <summary>
		/// Range and marker are fixed at construction and exposed read-only, so a handler sees the
		/// pair that raised the event.
		/// </summary>
		private GaugeRange	   _Range;
        
		#endregion // Member Variables
        
		#region Constructor

		/// <summary>
		/// Creates an instance of <see cref="RangeEventArgs"/>.
		/// </summary>
		/// <param name="range">GaugeRange</param>
		/// <param name="marker">GaugeMarker</param>
		public RangeEventArgs( GaugeRange range, GaugeMarker marker )
		{
			_Range = range;
			_Marker = marker;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns the GaugeRange.
		/// </summary>
		public virtual GaugeRange Range
		{
			get
			{
				return _Range;
			}
		}

		/// <summary>
		/// Returns the GaugeMarker.
		/// </summary>
		public virtual GaugeMarker Marker
		{
			get
			{
				return _Marker;
			}
		}

		#endregion // Properties
	}
}
