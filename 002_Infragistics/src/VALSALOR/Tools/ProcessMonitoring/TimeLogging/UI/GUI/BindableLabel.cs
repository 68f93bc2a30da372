/*
 * A Label whose Text setter, when called off the UI thread, re-runs itself there through a
 * blocking Invoke before assigning base.Text.
 */
using System.Windows.Forms;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
	public class BindableLabel : Label
	{
		public override string Text { 
			get { return base.Text; }
			set { ThreadsafeSetText(value); }
		}
		
		private void ThreadsafeSetText(string text)
		{
			if (this.InvokeRequired)
			{
				MethodInvoker invoker = delegate {
					ThreadsafeSetText(text);
				};
				this.Invoke(invoker);
			}
			else
			{
				base.Text = text;
			}
		}
	}
}
