/*
 * Declares the contract that Main drives: Run takes MonitoringSettings and returns
 * ProcessMonitoringResults, and the six events report progress. Main subscribes to every event
 * except ProcessMonitoringLoop and prints each one.
 */
using System.Collections.Generic;
using System.Diagnostics;
using VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using VALSALOR.Tools.ProcessMonitoring.ProcessLocation;
using VALSALOR.Tools.ProcessMonitoring.Results;

namespace VALSALOR.Tools.ProcessMonitoring
{
	/// <summary>
	/// Locates a process, watches it against abort rules and reports each step through its events.
	/// </summary>
	public interface IProcessMonitor
	{
		delegate void SearchingForProcessEventHandler(object sender, SearchingForProcessEventArgs e);
		delegate void ProcessLocatedEventHandler(object sender, ProcessLocatedEventArgs e);
		delegate void ProcessMonitoringStartedEventHandler(object sender, ProcessMonitoringStartedEventArgs e);
		delegate void ProcessMonitoringLoopEventHandler(object sender, ProcessMonitoringLoopEventArgs e);
		delegate void AbortConditionMonitorTriggeredEventHandler(object sender, AbortConditionMonitorTriggeredEventArgs e);
		delegate void KillingProcessEventHandler(object sender, KillingProcessEventArgs e);

		event SearchingForProcessEventHandler SearchingForProcess;
		event ProcessLocatedEventHandler ProcessLocated;
		event ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;
		event ProcessMonitoringLoopEventHandler ProcessMonitoringLoop;
		event AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;
		event KillingProcessEventHandler KillingProcess;

		/// <summary>
		/// Main reads the returned results right after the call, so a result has to be complete
		/// when Run returns.
		/// </summary>
		ProcessMonitoringResults Run(MonitoringSettings monitoringSettings);

		Process MonitoredProcessInfo { get; }

		/// <summary>
		/// Main joins these lines with "; " when ProcessMonitoringStarted fires.
		/// </summary>
		List<string> MonitorConditionsInfo { get; }
	}
}
