/*
 * Watches one OS process chosen by name or PID and records its CPU and memory use as
 * MinMaxAverageCurrent series. TimerElapsed, an ElapsedEventArgs handler, drives the work: until a
 * process is found it searches, and afterwards it takes a sample each call. It then raises
 * PropertyChanged for IsResponding and HasExited when they differ from the last values seen. A
 * second one-second timer, started once the process is found, polls Process.Responding on its own
 * thread and stores the result under a lock. MatchesTriggerConditions tests the latest readings
 * against a TriggerConditions object and may update that object.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Automation;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class ProcessLogger : IProcessLogger, IProcessMeasureValues, IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        private static readonly IDebugLogger log = new DebugLogger("ProcessLogger");

        private readonly string processName;
        /// <summary>
        /// Repeats every second once FindProcess starts it; its Elapsed handler runs on a
        /// thread-pool thread, hence the lock around processIsResponding.
        /// </summary>
        private readonly Timer respondingCheckTimer;

        /// <summary>
        /// Start time of the last TimerElapsed run that was not skipped; used to drop calls
        /// arriving within 500 ms of it.
        /// </summary>
        private DateTime? timerElapsedLastStartTimestamp;

        /// <summary>
        /// Null until the first sample after a process is found, so that first LogProcess only
        /// records a baseline and adds no CPU value.
        /// </summary>
        private TimeSpan? lastTotalProcessorTime;
        private DateTime lastTotalProcessorTimeRecordingDateTime;

        /// <summary>
        /// Last IsResponding value notified; both this and hasExitedLastValue start null, so
        /// nothing is raised while the property is still null.
        /// </summary>
        private bool? isRespondingLastValue;
        private bool processIsResponding;
        private readonly object processIsRespondingLock;

        private bool? hasExitedLastValue;

        public event System.EventHandler<ProcessFoundEventArgs> ProcessFound;

        public ProcessLogger(string processName)
        {
            processIsRespondingLock = new object();

            this.processName = processName;

            CpuUsage = new MinMaxAverageCurrent();
            MemoryUsage = new MinMaxAverageCurrent();

            respondingCheckTimer = new Timer(1000d)
            {
                AutoReset = true,
            };
            respondingCheckTimer.Elapsed += respondingCheckTimer_Elapsed;
        }

        public void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (timerElapsedLastStartTimestamp != null)
            {
                DateTime now = System.DateTime.Now;
                var timespan_check = now.Subtract((DateTime)timerElapsedLastStartTimestamp);
                // The timestamp only moves on accepted runs: calls at 0, 300 and 600 ms run the
                // first and third and skip the second.
                if (timespan_check.TotalMilliseconds < 500d)
                {
                    log.Debug("Ignoring TimerElapsed() because the last invocation was before less then 500ms.");
                    return;
                }
            }
            timerElapsedLastStartTimestamp = System.DateTime.Now;

            // A newly found process is first sampled on the next call, not this one.
            if (Process == null)
            {
                FindProcess();
            }
            else
            {
                LogProcess();
            }

            if (isRespondingLastValue != IsResponding)
            {
                OnPropertyChanged("IsResponding");
                isRespondingLastValue = this.IsResponding;
            }

            if (hasExitedLastValue != HasExited)
            {
                OnPropertyChanged("HasExited");
                hasExitedLastValue = this.HasExited;
            }
        }

        private void FindProcess()
        {
            // On failure Process stays null, so the next TimerElapsed tries the search again.
            if (!FindFirstProcessBySearchString(processName, out var processFound))
                return;

            Process = processFound;
            respondingCheckTimer.Start();

            // Clears the CPU baseline so the next CPU value is measured only against this
            // process's own times.
            lastTotalProcessorTime = null;
            OnProcessFound(Process);
        }

        private void LogProcess()
        {
            if (Process.HasExited)
                return;

            // Drops the cached process information so WorkingSet64 below reflects the current
            // state.
            Process.Refresh();

            TimeSpan totalProcessorTime = Process.TotalProcessorTime;
            if (lastTotalProcessorTime != null)
            {
                var now = DateTime.Now;
                var timeSpan = now.Subtract(lastTotalProcessorTimeRecordingDateTime);
                var cpuTimeSpan = totalProcessorTime.Subtract((TimeSpan)lastTotalProcessorTime);

                // Example: 500 ms of CPU over 1000 ms wall time is 50; on 4 cores that becomes
                // 12.5, and the long cast stores 12.
                double cpuUsagePercent = 100 * cpuTimeSpan.TotalMilliseconds / timeSpan.TotalMilliseconds;
                cpuUsagePercent = cpuUsagePercent / Environment.ProcessorCount;
                CpuUsage.AddValue((long)cpuUsagePercent);
            }
            lastTotalProcessorTime = totalProcessorTime;
            lastTotalProcessorTimeRecordingDateTime = DateTime.Now;

            // Working set in bytes divided by 1024 gives whole kibibytes.
            MemoryUsage.AddValue(Process.WorkingSet64 / 1024);
        }

        /// <summary>
        /// Accepts "name (pid)", a bare PID, or a name; when a PID is present only the PID is
        /// matched. Examples: "notepad (1234)" and "1234" both search for PID 1234, and
        /// "Notepad.EXE" searches for the name "notepad".
        /// </summary>
        private static bool FindFirstProcessBySearchString(string searchString, out System.Diagnostics.Process processFound)
        {
            string processName = null;
            int? searchPid = null;

            processFound = null;
            searchString = searchString.Trim();

            /* syntax [processname] (PID) */
            var regex = new Regex(@"^(?<processname>.*) \((?<pid>[0-9]+)\)$");
            if (regex.IsMatch(searchString))
            {
                processName = regex.Match(searchString).Result("${processname}");
                var pid = regex.Match(searchString).Result("${pid}");
                searchPid = int.Parse(pid);
            }

            regex = new Regex(@"^[0-9]+$");
            if (regex.IsMatch(searchString))
            {   /* only search string is a PID */
                searchPid = int.Parse(searchString);
            }

            if (searchPid == null)
            {
                /* Remove .exe for comparation cause getprocess is without */
                processName = searchString.ToLower().Replace(".exe", "");
            }

            // The first match in GetProcesses order wins; with several processes of the same name,
            // which one is chosen depends on that order.
            foreach (var process in Process.GetProcesses())
            {
                if (searchPid != null && process.Id != searchPid)
                    continue;

                if (searchPid == null && process.ProcessName.ToLower() != processName.ToLower())
                    continue;

                processFound = process;
                log.Info("Found process by ProcessName {0} with PID {1}", processFound.ProcessName, processFound.Id);
                break;
            }

            return processFound != null;
        }

        public Process Process { get; private set; }
        public MinMaxAverageCurrent CpuUsage { get; private set; }
        public MinMaxAverageCurrent MemoryUsage { get; private set; }

        /// <summary>
        /// Null when no process is known or exit state is not known to be false; otherwise the
        /// value last cached by the one-second timer, not a live query.
        /// </summary>
        public bool? IsResponding
        {
            get
            {
                if (Process == null || HasExited != false)
                    return null;

                try
                {
                    return this.ProcessIsResponding;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// False until the responding-check timer has run at least once.
        /// </summary>
        bool ProcessIsResponding
        {
            get
            {
                lock (processIsRespondingLock)
                {
                    return processIsResponding;
                }
            }
            set
            {
                lock (processIsRespondingLock)
                {
                    processIsResponding = value;
                }
            }
        }

        /// <summary>
        /// Any exception from Process.HasExited is reported as null ("unknown").
        /// </summary>
        public bool? HasExited
        {
            get
            {
                if (Process == null)
                    return null;

                try
                {
                    return Process.HasExited;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public int? ProcessId
        {
            get
            {
                if (Process == null || this.HasExited != false)
                    return null;

                return Process.Id;
            }
        }

        public string ProcessName
        {
            get
            {
                if (Process == null || this.HasExited != false)
                    return null;

                return Process.ProcessName;
            }
        }

        /// <summary>
        /// Process is used without a null check, so call this only after the process is found. It
        /// records OriginalWindowTitle on first use and clears WaitUntilWindowTitleChanges once the
        /// title changes, so later calls skip the title stage.
        /// </summary>
        public bool MatchesTriggerConditions(TriggerConditions triggerConditions)
        {
            if (triggerConditions.OriginalWindowTitle == null)
            {
                log.Debug("Window Title auslesen, wenn Anwendung so weit ist");
                if (Process.WaitForInputIdle(100))
                {
                    triggerConditions.OriginalWindowTitle = Process.MainWindowTitle;
                }
                else
                {
                    log.Debug("WaitForInputIdle returned false, skip setting window title");
                }
            }
            log.Debug("WindowTitle: [{0}]", Process.MainWindowTitle);

            if (triggerConditions.WaitUntilWindowTitleChanges == true)
            {
                log.Debug("wartet auf eine WindowTitle Änderung");
                if (Process.WaitForInputIdle(10))
                {
                    var newWindowTitle = Process.MainWindowTitle;
                    // An empty title is treated as unchanged.
                    if (newWindowTitle == string.Empty)
                        newWindowTitle = triggerConditions.OriginalWindowTitle;
                    if (newWindowTitle != triggerConditions.OriginalWindowTitle)
                    {
                        log.Debug("window title changed from [{0}] to [{1}], allow further trigger condition tests", triggerConditions.OriginalWindowTitle, newWindowTitle);
                        triggerConditions.WaitUntilWindowTitleChanges = null;
                    }
                    else
                    {
                        log.Debug("window title did not change so far");
                        return false;
                    }
                }
                else
                {
                    log.Debug("WaitForInputIdle returned false, skipping wait for window title change");
                }
            }

            if (triggerConditions.CpuUsagePercentHigherThen != null)
            {
                // Lifted comparisons with a null Current are false, so before any CPU sample
                // exists the CPU conditions do not reject.
                if (CpuUsage.Current <= triggerConditions.CpuUsagePercentHigherThen)
                    return false;
            }

            if (triggerConditions.CpuUsagePercentLowerThen != null)
            {
                if (CpuUsage.Current >= triggerConditions.CpuUsagePercentLowerThen)
                    return false;
            }

            if (triggerConditions.PrimaryProcessIsResponding == true)
            {
                // Uses the cached flag, so this rejects until the responding timer has reported
                // true.
                if (ProcessIsResponding == false)
                    return false;
            }

            return true;
        }

        protected void OnProcessFound(Process foundProcess)
        {
            if (ProcessFound != null)
                ProcessFound(this, new ProcessFoundEventArgs(foundProcess));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local keeps it from becoming null between the check and the
            // call.
            var propertyChangedEventHandler = PropertyChanged;
            if (propertyChangedEventHandler != null)
                propertyChangedEventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Disposes the timer as well as the process, which stops further responding checks.
        /// </summary>
        public void Dispose()
        {
            if (respondingCheckTimer != null)
            {
                respondingCheckTimer.Dispose();
            }
            if (Process != null)
            {
                Process.Dispose();
            }
        }

        private void respondingCheckTimer_Elapsed(object s, ElapsedEventArgs e)
        {
            if (Process != null)
            {
                // Process.Responding can block while it asks the main window; it runs on the timer
                // thread so TimerElapsed is not held up.
                this.ProcessIsResponding = Process.Responding;
            }
        }
    }
}
