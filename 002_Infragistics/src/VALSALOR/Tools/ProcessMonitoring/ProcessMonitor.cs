using System;
using System.Diagnostics;
using System.Collections.Generic;

using VALSALOR.Tools.ProcessMonitoring.Results;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring;
using VALSALOR.Tools.ProcessMonitoring.ProcessLocation;
using System.Threading;


namespace VALSALOR.Tools.ProcessMonitoring
{
    /// <summary>
    /// Implements the monitoring process as defined in interface IProcessMonitor
    /// </summary>
    public class ProcessMonitor : IProcessMonitor
    {
        /// <summary>
        /// Stays null until a process is found; read it through MonitoredProcessInfo.
        /// </summary>
        private Process MonitoredProcessInfo_lp = null;
        private List<string> MonitorConditionsInfo_lp = null;

        /// <summary>
        /// Code constructor
        /// </summary>
        public ProcessMonitor()
        {
            // Starts empty so MonitorConditionsInfo is never null before monitoring begins.
            this.MonitorConditionsInfo_lp = new List<string>();
        }

        /// <summary>
        /// Run the process monitoring according to the <paramref name="monitoringSettings"/>.
        /// </summary>
        /// <param name="monitoringSettings">Monitoring settings.</param>
        public ProcessMonitoringResults Run(MonitoringSettings monitoringSettings)
        {
            // Get the specification of the process to located
            var procLocatorFactory = new ProcessLocation.ProcessSpecificationFactory();
            var procSpec = procLocatorFactory.GetProcessSpecification(monitoringSettings.ProcessSpecification);

            // Create a ProcessLocator
            Process procToMonitor = null;
            IProcessLocator procLocator = new ProcessLocator();

            // Find the process to monitor
            procLocator.WaitingForUpcomingProcess += ProcessLocatorWaitingForUpcomingProcess;
            procLocator.ProcessLocated += ProcessLocatedForward;

            // TimeSpan.MinValue marks "no wait configured"; any other value is passed to the
            // locator as the time to wait for the process to appear.
            if (monitoringSettings.ProcessSpecification.waitForProcess == TimeSpan.MinValue)
            {
                procToMonitor = procLocator.FindProcess(procSpec);
            }
            else
            {
                procToMonitor = procLocator.FindProcess(procSpec, monitoringSettings.ProcessSpecification.waitForProcess);
            }

            // Detached once the search is over, so searching and located events are forwarded only
            // while Run is searching.
            procLocator.WaitingForUpcomingProcess -= ProcessLocatorWaitingForUpcomingProcess;
            procLocator.ProcessLocated -= ProcessLocatedForward;

            // Monitor the process if found
            ProcessMonitoringResults results;
            // Null means the process was not found, within the wait time if one was set. NotFound
            // results carry no start or end time.
            if (procToMonitor != null)
            {
                // Stored before monitoring starts, so event handlers can already read
                // MonitoredProcessInfo.
                this.MonitoredProcessInfo_lp = procToMonitor;
                results = MonitorProcess(procToMonitor, monitoringSettings);
            }
            else
            {
                results = new ProcessMonitoringResults();
                results.EndType = ProcessEndType.NotFound;
            }

            return results;
        }

        /// <summary>
        /// Information about the monitored process.
        /// </summary>
        public Process MonitoredProcessInfo
        {
            get { return this.MonitoredProcessInfo_lp; }
        }

        /// <summary>
        /// Information about the abort conditions monitors.
        /// </summary>
        public List<string> MonitorConditionsInfo
        {
            get { return this.MonitorConditionsInfo_lp; }
        }

        /// <summary>
        /// Monitor thesupplied process according to the monitoring settings.
        /// </summary>
        /// <param name="processToMonitor">The Process oject of the process to monitor.</param>
        /// <param name="monitoringSettings">Monitoring settings.</param>
        /// <returns>Monitoring results.</returns>
        private ProcessMonitoringResults MonitorProcess(Process processToMonitor, MonitoringSettings monitoringSettings)
        {
            var results = new ProcessMonitoringResults();

            // Disposal of the abort monitor happens on every exit path, including when killing the
            // process throws.
            using (var abortMonitor = new AbortConditionMonitorFactory().GetAbortConditionMonitor(processToMonitor, monitoringSettings.TerminationTriggerRules))
            {
                abortMonitor.ProcessMonitoringStarted += ProcessMonitoringStartedForward;
                abortMonitor.AbortConditionMonitorTriggered += AbortConditionMonitorTriggeredForward;
                // Taken once before monitoring starts, so the list is filled even if the loop ends
                // on its first pass.
                this.MonitorConditionsInfo_lp = abortMonitor.GetMonitorConditionsInfo();

                abortMonitor.StartMonitoringAsync();

                DateTime lastMonitorConditionsUpdateTime = DateTime.MinValue;
                var monitoringLoopEventArgs = new ProcessMonitoringLoopEventArgs();

                // A do-while loop always runs the body once, so ProcessMonitoringLoop fires at
                // least once even for a process that has already exited.
                do
                {
                    // Refreshes the condition info at most about once per second. The first pass
                    // always refreshes because MinValue plus one second is long past. After a
                    // refresh at 12:00:00.000, the next one comes no earlier than 12:00:01.000,
                    // although the loop runs about every 10 ms.
                    if (DateTime.Compare(DateTime.Now, lastMonitorConditionsUpdateTime.AddSeconds(1)) > 0)
                    {
                        this.MonitorConditionsInfo_lp = abortMonitor.GetMonitorConditionsInfo();
                        lastMonitorConditionsUpdateTime = DateTime.Now;
                    }

                    Thread.Sleep(10);
                    // The same args instance is passed on every pass, so a CancelMonitoring or
                    // KillMonitoredProcess flag set by a subscriber stays set and ends the loop.
                    this.ProcessMonitoringLoop?.Invoke(this, monitoringLoopEventArgs);
                }
                // The loop stops on whichever comes first: process exit, a triggered abort
                // condition, a cancel request or a kill request.
                while ((processToMonitor.HasExited == false) &&
                       (abortMonitor.AbortConditionTriggered == false) &&
                       (monitoringLoopEventArgs.CancelMonitoring == false) &&
                       (monitoringLoopEventArgs.KillMonitoredProcess == false));

                results.StartTime = processToMonitor.StartTime;

                // Process ended
                if (processToMonitor.HasExited == true)
                {
                    // An exit wins over an abort or kill request when both hold at loop end, so
                    // nothing is killed.
                    results.EndType = ProcessEndType.NormalTermination;

                    try
                    {
                        // ExitCode and ExitTime can throw. The fallbacks make an exit code of 0
                        // ambiguous and set the end time to when the exit was noticed.
                        results.ExitCode = processToMonitor.ExitCode;
                    }
                    catch (Exception exc)
                    {
                        results.ExitCode = 0;
                    }

                    try
                    {
                        results.EndTime = processToMonitor.ExitTime;
                    }
                    catch (Exception exc)
                    {
                        results.EndTime = DateTime.Now;
                    }
                }
                // Process did not end; must be terminated
                else if (abortMonitor.AbortConditionTriggered || monitoringLoopEventArgs.KillMonitoredProcess)
                {
                    // Raise event to tell others the process is about to get killed
                    this.KillingProcess?.Invoke(this,
                                                new KillingProcessEventArgs(processToMonitor,
                                                                            monitoringSettings.killChildProcesses,
                                                                            monitoringSettings.simulateProcessTermination));


                    // Kill the process if not in simulation mode
                    if (monitoringSettings.simulateProcessTermination == false)
                    {
                        // Reached only outside simulation mode. In simulation, KillingProcess
                        // still fires and the results still report IllegalTermination.
                        if (monitoringSettings.killChildProcesses == false)
                        {
                            processToMonitor.KillAndDisposeProcess();
                        }
                        // Terminate child processes
                        else
                        {
                            processToMonitor.KillProcessTree();
                        }
                    }

                    results.EndType = ProcessEndType.IllegalTermination;
                    results.EndTime = DateTime.Now;
                    // Taken from the abort monitor also when the kill was requested through the
                    // loop event args rather than by a condition.
                    results.TerminateReason = abortMonitor.AbortReason;
                }
                // Monitoring was cancelled by caller while process was still running.
                else
                {
                    results.EndType = ProcessEndType.MonitoringTerminated;
                    // MaxValue means no end was observed because the process is still running.
                    results.EndTime = DateTime.MaxValue;
                    results.TerminateReason = "none - process is still running";
                }
            }

            return results;
        }


        /// <summary>
        /// Event declaration for searching for a process to monitor.
        /// Event is triggered when a search for a process is wating for a process to monitor to appear.
        /// </summary>
        public event IProcessMonitor.SearchingForProcessEventHandler SearchingForProcess;

        /// <summary>
        /// Handles the WaitingForUpcomingProcess event that gets fired by the IProcessLocator when a process is to be monitored 
        /// but has not been found yet. This event is then forwarded as SearchingForProcess event.
        /// </summary>
        public void ProcessLocatorWaitingForUpcomingProcess(object sender, ProcessLocation.WaitingForUpcomingProcessEventArgs e)
        {
            // Forwards the locator as sender, not this monitor.
            this.SearchingForProcess?.Invoke(sender,
                                             new SearchingForProcessEventArgs(e.WaitTime));
        }


        /// <summary>
        /// Event declaration for processToMonitor to be monitored being located.
        /// Event is triggered when a search for a processToMonitor has succeeded.
        /// </summary>
        public event IProcessMonitor.ProcessLocatedEventHandler ProcessLocated;

        /// <summary>
        /// Forwards the ProcessLocatedEvent event that gets fired by the IProcessLocator when a process to monitor has been found
        /// </summary>
        public void ProcessLocatedForward(object sender, ProcessLocation.ProcessLocatedEventArgs e)
        {
            this.ProcessLocated?.Invoke(sender, e);
        }


        /// <summary>
        /// Event declaration for processToMonitor monitoring starting.
        /// Event is triggered when a processToMonitor monitoring is starting.
        /// </summary>
        public event IProcessMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;

        /// <summary>
        /// Forwards the ProcessMonitoringStarted event that gets fired by the processMonitoring when the processToMonitor monitoring is starting
        /// </summary>
        public void ProcessMonitoringStartedForward(object sender, ProcessMonitoringStartedEventArgs e)
        {
            // Unlike the other forwarders, this one replaces the sender with this monitor.
            this.ProcessMonitoringStarted?.Invoke(this, e);
        }


        /// <summary>
        /// Event declaration for processToMonitor monitoring loop.
        /// Event is triggered when a processToMonitor monitoring loop.
        /// </summary>
        public event IProcessMonitor.ProcessMonitoringLoopEventHandler ProcessMonitoringLoop;


        /// <summary>
        /// Event declaration for abort condition monitor triggered.
        /// Event is triggered when an abort condition triggered is fired.
        /// </summary>
        public event IProcessMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;

        /// <summary>
        /// Forwards the AbortConditionMonitorTriggered event that gets fired by the abort condition monitor when an abort condition is triggered
        /// </summary>
        public void AbortConditionMonitorTriggeredForward(object sender, VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring.AbortConditionMonitorTriggeredEventArgs e)
        {
            // Keeps the abort monitor as sender.
            this.AbortConditionMonitorTriggered?.Invoke(sender, e);
        }


        /// <summary>
        /// Eventdarstation for the monitored process exceeding the allowed runtime. <see cref="IProcessMonitor"/>
        /// </summary>
        public event IProcessMonitor.KillingProcessEventHandler KillingProcess;
    }
}
