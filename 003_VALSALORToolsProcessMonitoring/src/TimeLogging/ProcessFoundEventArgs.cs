/*
 * Carries the process that a logger has just found to ProcessFound handlers.
 */
using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class ProcessFoundEventArgs : System.EventArgs
	{
		public ProcessFoundEventArgs(Process process)
		{
			Process = process;
		}

		public Process Process { get; set; }
	}
}
