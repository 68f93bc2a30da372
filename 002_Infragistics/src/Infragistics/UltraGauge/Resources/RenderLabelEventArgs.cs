namespace Infragistics.UltraGauge.Resources
{
	using System;
	using System.Collections;

	/// <summary>
	/// Event argument class containing reference to render-time custom label information.
	/// </summary>
	public class RenderLabelEventArgs : EventArgs
	{
		#region Member Variables

		/// <summary>
		/// The context table is exposed read-only by reference, so a handler can still change its
		/// entries.
		/// </summary>
		private Hashtable _Context;
		private string	  _Text;
        
		#endregion // Member Variables
        
		#region Constructor

		/// <summary>
		/// Creates an instance of <see cref="RenderLabelEventArgs"/>.
		/// </summary>
		/// <param name="context">Hashtable of contextual information corresponding to the label being rendered.</param>
		/// <param name="text">Text associated with the render operation. This may be the custom label text, a standard label or the axis tick label.</param>
		public RenderLabelEventArgs( Hashtable context, string text )
		{
			_Context = context;
			// The text goes through the virtual setter, so a subclass override of Text also runs
			// during construction.
			this.Text = text;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Returns a Hashtable of useful contextual label information like the text against to the gauge this label is being rendered upon.
		/// </summary>
		public virtual Hashtable Context
		{
			get
			{
				return _Context;
			}
		}

		/// <summary>
		/// Returns or sets the text of the string being rendered. This property may be changed at render time to reflect a label change, but not all text can be changed for all rendered text. 
		/// </summary>
		public virtual string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				// Handlers may replace the text at render time; whether the change shows depends
				// on the caller reading it back.
				_Text = value;
			}
		}

		#endregion // Properties
	}
}
