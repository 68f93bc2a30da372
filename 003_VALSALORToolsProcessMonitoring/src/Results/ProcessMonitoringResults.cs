using System;

namespace VALSALOR.Tools.ProcessMonitoring.Results
{
	/// <summary>
	/// how the monitored process ended
	/// </summary>
	public enum ProcessEndType
	{
		ProcessNotFound,
		FinishedNormally,
		KilledByMonitor,
		ProcessStillRunning
	}

	/// <summary>
	/// the outcome of one ProcessMonitor.Run
	/// </summary>
	public class ProcessMonitoringResults
	{
		public DateTime StartTime { get; set; }
		public DateTime EndTime { get; set; }
		public ProcessEndType EndType { get; set; }
		public int ExitCode { get; set; }
		public string TerminateReason { get; set; }
	}
}
