namespace Infragistics.UltraGauge.Resources
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Event argments class containing primitive and mouse event information associated with the <see cref="PrimitiveGaugeEffect"/>.
	/// </summary>
	public class GaugePrimitiveMouseEventArgs : EventArgs
	{
		#region Member Variables

		/// <summary>
		/// Both values are set once in the constructor and exposed read-only, so handlers cannot
		/// swap them.
		/// </summary>
		private Primitive	   _Primitive;
        private MouseEventArgs _MouseEventArgs;

		#endregion // Member Variables
        
        #region Constructor

		/// <summary>
		/// Creates an instance of <see cref="GaugePrimitiveMouseEventArgs"/>.
		/// </summary>
		/// <param name="primitive">Primitive</param>
		/// <param name="mouseEventArgs">Mouse event args</param>
		public GaugePrimitiveMouseEventArgs( Primitive primitive, MouseEventArgs mouseEventArgs )
		{
			_Primitive = primitive;
			// Stored as given; either value may be null if the caller passes null.
			_MouseEventArgs = mouseEventArgs;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns the primitive.
		/// </summary>
		public virtual Primitive Primitive
		{
			get
			{
				return _Primitive;
			}
		}

		/// <summary>
		/// Returns the mouse event args originating from the Control. 
		/// </summary>
		public virtual MouseEventArgs MouseEventArgs
		{
			get
			{
				return _MouseEventArgs;
			}
		}

		#endregion // Properties
	}
}
