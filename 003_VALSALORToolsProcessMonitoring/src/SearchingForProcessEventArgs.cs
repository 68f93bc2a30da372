using System;

namespace VALSALOR.Tools.ProcessMonitoring
{
	/// <summary>
	/// tells how long the monitor waits for the process to come up
	/// </summary>
	public class SearchingForProcessEventArgs : EventArgs
	{
		public SearchingForProcessEventArgs(TimeSpan waitTime)
		{
			WaitTime = waitTime;
		}

		public TimeSpan WaitTime { get; private set; }
	}
}
