namespace Infragistics.UltraGauge.Resources
{
	using System;

	/// <summary>
	/// Event argument class containing reference to a <see cref="GaugeMarker"/>.
	/// </summary>
	public class MarkerEventArgs : EventArgs
	{
		#region Member Variables

		/// <summary>
		/// Set once by the constructor; there is no setter, so handlers cannot replace the marker.
		/// </summary>
		private GaugeMarker	  _Marker;

		#endregion // Member Variables
        
		#region Constructor

		/// <summary>
		/// Creates an instance of <see cref="MarkerEventArgs"/>.
		/// </summary>
		/// <param name="marker">GaugeMarker</param>
		public MarkerEventArgs( GaugeMarker marker )
		{
			_Marker = marker;
		}

		#endregion // Constructor

		#region Properties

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
