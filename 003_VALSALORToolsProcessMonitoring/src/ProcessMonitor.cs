/*
 * Drives one monitoring run. Run builds a specification from the settings and locates the process,
 * either once or by waiting. It then hands the process to an abort condition monitor that runs
 * asynchronously. A polling loop waits for the process to exit, a monitor trigger, or a cancel or
 * kill request set by a loop event handler. The outcome is then classified, and the process or its
 * tree is killed when required. Locator and monitor events are re-raised through this class's own
 * events, and the latest condition texts are kept for readers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using VALSALOR.Tools.ProcessMonitoring.ProcessLocation;
using VALSALOR.Tools.ProcessMonitoring.Results;

namespace VALSALOR.Tools.ProcessMonitoring
{
	public class ProcessMonitor : IProcessMonitor
	{

		//info: process
		private System.Diagnostics.Process MonitoredProcessInfo_lp;
		/// <summary>
		/// Null until Run locates a process; afterwards it keeps that process even once it has
		/// exited or been killed.
		/// </summary>
		public System.Diagnostics.Process MonitoredProcessInfo
		{
			get
			{
				return this.MonitoredProcessInfo_lp;
			}
		}
		private List<string> MonitorConditionsInfo_lp;
		/// <summary>
		/// Replaced with a fresh list from the abort condition monitor when monitoring starts and
		/// about once a second afterwards; readers see whichever list was current.
		/// </summary>
		public List<string> MonitorConditionsInfo
		{
			get
			{
				return MonitorConditionsInfo_lp;
			}
		}


		#region "Events and Handling"


		public event IProcessMonitor.SearchingForProcessEventHandler SearchingForProcess;
		public event IProcessMonitor.ProcessLocatedEventHandler ProcessLocated;
		public event IProcessMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;
		public event IProcessMonitor.ProcessMonitoringLoopEventHandler ProcessMonitoringLoop;
		public event IProcessMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;
		public event IProcessMonitor.KillingProcessEventHandler KillingProcess;

		//Finding the process
		public void ProcessLocatorWaitingForUpcomingProcess(object sender, WaitingForUpcomingProcessEventArgs e)
		{
			IProcessMonitor.SearchingForProcessEventHandler evt = SearchingForProcess;

			if ((evt != null))
			{
				evt(sender, new SearchingForProcessEventArgs(e.WaitTime));
			}
		}

		//Monitoring

		//forwarding of AbortConditionMonitoring Events to the GUI

		public void ProcessLocatedForward(object sender, ProcessLocatedEventArgs e)
		{
			IProcessMonitor.ProcessLocatedEventHandler evt = ProcessLocated;

			if ((evt != null))
			{
				evt(sender, e);
			}
		}

		/// <summary>
		/// Unlike the other forwarders, this one passes itself rather than the original sender to
		/// subscribers.
		/// </summary>
		public void ProcessMonitoringStartedForward(object sender, ProcessMonitoringStartedEventArgs e)
		{
			IProcessMonitor.ProcessMonitoringStartedEventHandler evt = ProcessMonitoringStarted;
			if ((evt != null))
			{
				evt(this, e);
			}
		}

		public void AbortConditionMonitorTriggeredForward(object sender, AbortConditionMonitorTriggeredEventArgs e)
		{
			IProcessMonitor.AbortConditionMonitorTriggeredEventHandler evt = AbortConditionMonitorTriggered;
			if ((evt != null))
			{
				evt(sender, e);
			}
		}



		#endregion


		//--------------constructors---------------
		public ProcessMonitor()
		{
			this.MonitorConditionsInfo_lp = new List<string>();
		}



		//--------------puiblic methods---------------
		public ProcessMonitoringResults Run(MonitoringSettings monitoringSettings)
		{

			//Create specification
			IProcessSpecificationFactory processSpecificationFactory = new ProcessSpecificationFactory();
			// The settings' ProcessSpecification is used twice: for building the matcher here and
			// for its wait span below.
			IProcessSpecification processSpecification = processSpecificationFactory.GetProcessSpecification(monitoringSettings.ProcessSpecification);

			//Find the process
			Process processToMonitor = null;
			IProcessLocator processLocator = new ProcessLocator();
			// The forwarders are attached only for the search and detached right after it, so
			// later calls on this locator raise nothing through this monitor.
			processLocator.WaitingForUpcomingProcess += ProcessLocatorWaitingForUpcomingProcess;
			processLocator.ProcessLocated += ProcessLocatedForward;

			// TimeSpan.MinValue marks "no waiting" and selects the single scan; any other value,
			// zero included, selects the polling search.
			if (monitoringSettings.ProcessSpecification.waitForProcess == System.TimeSpan.MinValue)
			{
				processToMonitor = processLocator.FindProcess(processSpecification);
			}
			else
			{
				//look for process a specified time
				processToMonitor = processLocator.FindProcess(processSpecification, monitoringSettings.ProcessSpecification.waitForProcess);
			}
			processLocator.WaitingForUpcomingProcess -= ProcessLocatorWaitingForUpcomingProcess;
			processLocator.ProcessLocated -= ProcessLocatedForward;

			//Prepare results and start monitoring
			ProcessMonitoringResults result;
			if (processToMonitor != null)
			{
				MonitoredProcessInfo_lp = processToMonitor;
				result = MonitorProcess(processToMonitor, monitoringSettings);
			}
			else
			{
				result = new ProcessMonitoringResults();
				// A missing process produces a result with only EndType set; no monitor is
				// created.
				result.EndType = ProcessEndType.ProcessNotFound;
			}

			return result;
		}



		//--------------private methods---------------
		private ProcessMonitoringResults MonitorProcess(Process processToMonitor, MonitoringSettings monitoringSettings)
		{
			ProcessMonitoringResults result = new ProcessMonitoringResults();

			//create abort condition monitoring and start async
			IAbortConditionMonitorFactory aCMFactory = new AbortConditionMonitorFactory();
			// The using block disposes the abort condition monitor after the outcome is
			// classified, so AbortConditionTriggered and AbortReason are still readable there.
			using (IAbortConditionMonitor abortConditionMonitor = aCMFactory.GetAbortConditionMonitor(processToMonitor, monitoringSettings.TerminationTriggerRules))
			{
				//register to Monitor events
				abortConditionMonitor.ProcessMonitoringStarted += ProcessMonitoringStartedForward;
				abortConditionMonitor.AbortConditionMonitorTriggered += AbortConditionMonitorTriggeredForward;

				//remember all checks to indicate them the GUI
				MonitorConditionsInfo_lp = abortConditionMonitor.GetMonitorConditionsInfo();

				//start monitoring async
				abortConditionMonitor.StartMonitoringAsync();


				//refresh monitor List for the GUI as long as the program is monitoring,
				//maybe another thread raise an error...
				DateTime lastMonitorConditionsUpdateTime = DateTime.MinValue;
				// One args object is shared by every loop event, so a handler that sets
				// CancelMonitoring or KillMonitoredProcess ends the loop after that round.
				var pmLoopEventArgs = new ProcessMonitoringLoopEventArgs();
				do
				{
					// The last-update time starts at DateTime.MinValue, so the first round always
					// refreshes; after that, refreshes happen at most once per second while the
					// loop spins every 10 ms.
					if ((DateTime.Compare(DateTime.Now, lastMonitorConditionsUpdateTime.AddSeconds(1)) > 0))
					{
						MonitorConditionsInfo_lp = abortConditionMonitor.GetMonitorConditionsInfo();
						lastMonitorConditionsUpdateTime = DateTime.Now;
					}

					System.Threading.Thread.Sleep(10);
					IProcessMonitor.ProcessMonitoringLoopEventHandler evt = ProcessMonitoringLoop;
					if ((evt != null))
					{
						// The loop condition uses non-short-circuit '|', so HasExited, the trigger
						// flag and both request flags are all read each round.
						evt(this, pmLoopEventArgs);
					}
				} while (!(processToMonitor.HasExited | abortConditionMonitor.AbortConditionTriggered | pmLoopEventArgs.CancelMonitoring | pmLoopEventArgs.KillMonitoredProcess));



				result.StartTime = processToMonitor.StartTime;

				// An exit wins over everything else: if the process has exited when the loop
				// stops, the result is FinishedNormally even when a trigger or kill request
				// arrived in the same round.
				if (processToMonitor.HasExited)
				{
					result.EndType = ProcessEndType.FinishedNormally;

					//the ExitCode could not be valid if the process end forced, so catch any exception maybe this exception
					//occur if the ExitCode is not valid, for example if the process is killed!
					try
					{
						result.ExitCode = processToMonitor.ExitCode;
					}
					catch (Exception ex)
					{
						result.ExitCode = 0;
					}

					try
					{
						result.EndTime = processToMonitor.ExitTime;
					}
					catch (Exception ex)
					{
						// Without a readable ExitTime, the moment of classification stands in as
						// the end time.
						result.EndTime = DateTime.Now;
					}

				}
				else if (abortConditionMonitor.AbortConditionTriggered | pmLoopEventArgs.KillMonitoredProcess)
				{
					// Subscribers hear about the kill, with both flags, before any kill happens.
					IProcessMonitor.KillingProcessEventHandler evt = KillingProcess;
					if ((evt != null))
					{
						evt(this, new KillingProcessEventArgs(processToMonitor, monitoringSettings.killChildProcesses, monitoringSettings.simulateProcessTermination));
					}

					//kill the process that we monitor
					if (monitoringSettings.simulateProcessTermination == false)
					{
						// killChildProcesses chooses between killing only this process and killing
						// its whole tree.
						if (monitoringSettings.killChildProcesses == false)
						{
							ProcessExtensions.KillAndDisposeProcess(processToMonitor);
						}
						else
						{
							ProcessExtensions.KillProcessTree(processToMonitor);
						}
					}

					// With simulateProcessTermination set, nothing is killed, yet the result still
					// reads KilledByMonitor with the monitor's abort reason.
					result.EndType = ProcessEndType.KilledByMonitor;
					result.EndTime = DateTime.Now;
					result.TerminateReason = abortConditionMonitor.AbortReason;
				}
				else
				{
					// Reached only by CancelMonitoring alone: the process keeps running, and
					// EndTime is DateTime.MaxValue.
					result.EndType = ProcessEndType.ProcessStillRunning;
					result.EndTime = DateTime.MaxValue;
					result.TerminateReason = "none - process is still running";
				}
			}

			return result;
		}




	}
}
