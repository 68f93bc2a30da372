using System;
using System.Drawing;
using System.Windows.Forms;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
	/// <summary>
	/// A formateable value label. The Value of the label is alwaes shown with some
	/// font settings. The actual text may differ from the value.<br />
	/// If value hasn't been set, 0 is used
	/// </summary>
	public class FormatableValueLabel : Label
	{
		private float value;
		private string formatString = "{0}";
		private Binding currentDataBinding;
		
		
		/// <summary>Formatstring used to format the text</summary>
		public string FormatString { 
			get {
				return formatString;
			} set {
				formatString = value;
				FormatValue();
			}
		}
		
		/// <summary>The value to be shown</summary>
		public float? Value { 
			get {
				return value;
			} set {
				// Null is stored as 0, so the getter never returns null.
				this.value = value ?? 0f;
				FormatValue();
			}
		}
		
		/// <summary>
		/// Resets the text of this label to the defined format of the current value
		/// </summary>
		private void FormatValue()
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke does not wait, so a caller on another thread continues before the
				// text changes; the value is read when the call runs, giving the latest value.
				this.BeginInvoke(new MethodInvoker(FormatValue));
				return;
			}
			
			// The format string receives the value as argument {0}, e.g. "{0:0.0} %" with 12.34
			// shows "12.3 %".
			this.Text = String.Format(formatString, value);
		}
		
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			this.Font = new Font("Courier New", 10);
		}
		
		public void SetDataBindingTo(object dataSource, string dataMember)
		{
			if (currentDataBinding != null)
			{
				this.DataBindings.Remove(currentDataBinding);
			}
			// Formatting is on, updates never go back to the source, and 0 replaces a null source
			// value.
			currentDataBinding = this.DataBindings.Add("Value", dataSource, dataMember, true, DataSourceUpdateMode.Never, 0);
		}
		
	}
}
