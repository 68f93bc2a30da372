/*
 * Watches one process, found by name or PID, and records its CPU and memory use. An outside caller
 * drives it through TimerElapsed: each cycle first searches for the process, then samples it once
 * found. A separate one-second timer polls the process's Responding flag and stores it under a
 * lock. Changes to IsResponding and HasExited are raised through PropertyChanged, and finding the
 * process raises ProcessFound. MatchesTriggerConditions checks the current samples and window
 * title against a TriggerConditions object and updates that object's window-title state.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Timers;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class ProcessLogger : IProcessLogger, IProcessMeasureValues, IDisposable, INotifyPropertyChanged
    {
        private readonly string processName;

        private readonly Timer respondingCheckTimer;
        /// <summary>
        /// Start time of the last TimerElapsed cycle that ran, used to drop calls that come too
        /// close together.
        /// </summary>
        private DateTime? timerElapsedLastStartTimestamp;

        /// <summary>
        /// The CPU baseline stays null until the first sample after the process is found, so a CPU
        /// percentage needs two samples.
        /// </summary>
        private TimeSpan? lastTotalProcessorTime;
        private DateTime lastTotalProcessorTimeRecordingDateTime;

        /// <summary>
        /// A single static logger is shared by all instances.
        /// </summary>
        readonly static IDebugLogger log = new DebugLogger("ProcessLogger");

        public ProcessLogger(string processName)
        {
            this.processName = processName;

            this.CpuUsage = new MinMaxAverageCurrent();
            this.MemoryUsage = new MinMaxAverageCurrent();

            // Polls every 1000 ms. It is started only once a process has been found.
            respondingCheckTimer = new Timer(1000)
            {
                AutoReset = true,
            };
            respondingCheckTimer.Elapsed += (s, e) =>
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the result goes
                // through the locked ProcessIsResponding setter.
                if (Process != null)
                {
                    ProcessIsResponding = Process.Responding;
                }
            };
        }

        /// <summary>
        /// Runs one polling cycle. Calls that start less than 500 ms after the last cycle are
        /// ignored; for example, a call 300 ms later returns at once.
        /// </summary>
        public void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.timerElapsedLastStartTimestamp != null)
            {
                DateTime now = DateTime.Now;

                TimeSpan sinceLastStart =  now.Subtract((DateTime)this.timerElapsedLastStartTimestamp);

                if (sinceLastStart.TotalMilliseconds < 500)
                {
                    log.Debug("Ignoring TimerElapsed() because the last invocation was before less then 500ms.");
                    return;
                }
            }

            this.timerElapsedLastStartTimestamp = DateTime.Now;

            //* If no process present => try find process
            //* If process was not found last time => check if found
            //* If process was found last time => log performance values

            if (Process == null)
            {
                FindProcess();
            }
            else
            {
                LogProcess();
            }

            // Each notification fires only when the value differs from the last one sent. Both
            // stored values start as null, so nothing fires until a process is found.
            if (this.isRespondingLastValue != this.IsResponding)
            {
                OnPropertyChanged("IsResponding");
                this.isRespondingLastValue = this.IsResponding;
            }

            if (this.hasExitedLastValue != this.HasExited)
            {
                OnPropertyChanged("HasExited");
                this.hasExitedLastValue = this.HasExited;
            }
        }
        
        /// <summary>
        /// Stores the first matching process, starts the responding poll and clears the CPU
        /// baseline before raising ProcessFound.
        /// </summary>
        private void FindProcess()
        {
            Process processFound;

            if (!FindFirstProcessBySearchString(this.processName, out processFound))
            {
                return;
            }

            this.Process = processFound;

            respondingCheckTimer.Start();

            this.lastTotalProcessorTime = null;

            this.OnProcessFound(this.Process);
        }

        /// <summary>
        /// Once the process has exited, this method returns without recording any sample.
        /// </summary>
        private void LogProcess()
        {
            if (this.Process.HasExited)
            {
                return;
            }

            // Refresh discards the values the Process object has cached, so TotalProcessorTime and
            // WorkingSet64 are read fresh.
            this.Process.Refresh();

            TimeSpan currentTotalProcessorTime = this.Process.TotalProcessorTime;

            if (this.lastTotalProcessorTime != null)
            {
                DateTime now = DateTime.Now;

                TimeSpan elapsedTime = now.Subtract(this.lastTotalProcessorTimeRecordingDateTime);
                TimeSpan processorTimeUsed = currentTotalProcessorTime.Subtract((TimeSpan)this.lastTotalProcessorTime);

                // The result is spread over all cores. For example, 500 ms of processor time in
                // 1000 ms gives 50; on 4 cores that becomes 12.5, which the cast to long truncates
                // to 12.
                double cpuUsagePercent = 100 * processorTimeUsed.TotalMilliseconds / elapsedTime.TotalMilliseconds;
                cpuUsagePercent = cpuUsagePercent / Environment.ProcessorCount;

                this.CpuUsage.AddValue((long)cpuUsagePercent);
            }

            this.lastTotalProcessorTime = currentTotalProcessorTime;
            this.lastTotalProcessorTimeRecordingDateTime = DateTime.Now;

            // Memory is stored in kilobytes. For example, 10,485,760 bytes becomes 10240.
            this.MemoryUsage.AddValue(this.Process.WorkingSet64 / 1024);
        }

        /// <summary>
        /// Accepts three forms: "name (pid)", a bare PID or a process name. Whenever a PID is
        /// present, only the PID is used for matching.
        /// </summary>
        private static bool FindFirstProcessBySearchString(string searchString, out Process processFound)
        {
            string   processNameCleanSearchString  = null;
            int?     pidFromSearchString           = null;
            
            processFound = null;

            searchString = searchString.Trim();

			// For example, "notepad (1234)" yields the PID 1234. A digit string too large for int
			// makes int.Parse throw.
			Regex regex = new Regex(@"^(?<processname>.*) \((?<pid>[0-9]+)\)$");

			if (regex.IsMatch(searchString))
            {
                processNameCleanSearchString = regex.Match(searchString).Result("${processname}");
				
				string pid = regex.Match(searchString).Result("${pid}");
                
                pidFromSearchString = int.Parse(pid);
            }

            // A string made only of digits is treated as a PID.
            regex = new Regex(@"^[0-9]+$");

            if (regex.IsMatch(searchString))
            {
                pidFromSearchString = int.Parse(searchString);
            }

            if (pidFromSearchString == null)
            {
                // The name is lowercased and every ".exe" is removed. For example, "Notepad.EXE"
                // becomes "notepad".
                processNameCleanSearchString = searchString.ToLower().Replace(".exe", "");
            }

            Process[] processes = Process.GetProcesses();

            for (int i = 0; i < processes.Length; i++)
            {
                Process searchedProcess = processes[i];

                if (pidFromSearchString != null)
                {
                    if (searchedProcess.Id != pidFromSearchString)
                    {
                        continue;
                    }
                }

                // With a PID, any process that got past the ID filter matches. Without one, the
                // lowercased ProcessName must equal the cleaned name.
                if (pidFromSearchString != null || searchedProcess.ProcessName.ToLower() == processNameCleanSearchString.ToLower())
                {
                    processFound = searchedProcess;

                    log.Info("Found process by ProcessName {0} with PID {1}", processFound.ProcessName, processFound.Id);

                    break;
                }
            }

            return processFound != null;
        }
        
        public Process Process { get; private set; }

        public MinMaxAverageCurrent CpuUsage { get; private set; }
        public MinMaxAverageCurrent MemoryUsage { get; private set; }
        
        /// <summary>
        /// Returns null when there is no process, or when HasExited is true or unknown. Otherwise
        /// it returns the last value polled by the responding timer.
        /// </summary>
        public bool? IsResponding
        {
            get
            {
                if (this.Process == null || this.HasExited != false) { return null; }

                bool? result;

                try
                {
                    result = this.ProcessIsResponding;
                }
                catch (Exception)
                {
                    result = null;
                }

                return result;
            }
        }

        /// <summary>
        /// The lock guards the flag, because the responding timer writes it on another thread while
        /// other code reads it.
        /// </summary>
        private readonly object processIsRespondingLock = new object();
        private bool processIsResponding;
        
        private bool ProcessIsResponding
        {
            get
            {
                lock (this.processIsRespondingLock)
                {
                    return this.processIsResponding;
                }
            }
            set
            {
                lock (this.processIsRespondingLock)
                {
                    processIsResponding = value;
                }
            }
        }

        /// <summary>
        /// Any exception from Process.HasExited is turned into null, which callers treat as "not
        /// known to be running".
        /// </summary>
        public bool? HasExited
        {
            get
            {
                if (this.Process == null)
                {
                    return null;
                }

                bool? result;

                try
                {
                    result = this.Process.HasExited;
                }
                catch (Exception)
                {
                    result = null;
                }

                return result;
            }
        }
        
        /// <summary>
        /// ProcessId and ProcessName return null unless HasExited is exactly false.
        /// </summary>
        public int? ProcessId
        {
            get
            {
                if (this.Process == null || this.HasExited != false)
                {
                    return null;
                }

                return this.Process.Id;
            }
        }
        
        public string ProcessName
        {
            get
            {
                if (this.Process == null || this.HasExited != false)
                {
                    return null;
                }

                return this.Process.ProcessName;
            }
        }
        
        public event EventHandler<ProcessFoundEventArgs> ProcessFound;

        private bool? hasExitedLastValue;
        private bool? isRespondingLastValue;

        /// <summary>
        /// Expects Process to be set. The first call that finds the process ready stores its window
        /// title in triggerConditions. While WaitUntilWindowTitleChanges is true, the method
        /// returns false until the title differs from that stored title. It then applies the CPU
        /// and responding checks.
        /// </summary>
        public bool MatchesTriggerConditions(TriggerConditions triggerConditions)
        {
            if (triggerConditions.OriginalWindowTitle == null)
            {
                log.Debug("Window Title auslesen, wenn Anwendung so weit ist");

                // If the process is not idle within 100 ms, the title stays null and a later call
                // tries again.
                bool processIsReady = this.Process.WaitForInputIdle(100);     //Warten bis der Prozess responding (aktiv )ist

                if (processIsReady)
                {
                    triggerConditions.OriginalWindowTitle = this.Process.MainWindowTitle;                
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

                bool processIsReady = this.Process.WaitForInputIdle(10);     //Warten bis der Prozess responding (aktiv )ist

                if (processIsReady)
                {
                    string currentWindowTitle = this.Process.MainWindowTitle;

                    // An empty current title counts as unchanged, so a window that is still
                    // loading does not count as a change.
                    if (currentWindowTitle == string.Empty)
                    {
                        currentWindowTitle = triggerConditions.OriginalWindowTitle;
                    }

                    if (currentWindowTitle != triggerConditions.OriginalWindowTitle)
                    {
                        log.Debug("window title changed from [{0}] to [{1}], allow further trigger condition tests", triggerConditions.OriginalWindowTitle, currentWindowTitle);

                        // Setting the flag to null means later calls skip the title wait for good.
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

            // Both bounds are strict; for example, with HigherThen 20 and a current value of 20,
            // the method returns false. While Current is null, these lifted comparisons are false,
            // so the CPU conditions do not block a match.
            if (triggerConditions.CpuUsagePercentHigherThen != null && this.CpuUsage.Current <= triggerConditions.CpuUsagePercentHigherThen)
            {
                return false;
            }

            if (triggerConditions.CpuUsagePercentLowerThen != null && this.CpuUsage.Current >= triggerConditions.CpuUsagePercentLowerThen)
            {
                return false;
            }

            // This reads the polled backing flag directly, not IsResponding.
            if (triggerConditions.PrimaryProcessIsResponding == true && this.ProcessIsResponding == false)
            {
                return false;
            }

            return true;            
        }

        protected void OnProcessFound(Process foundProcess)
        {
            if (ProcessFound != null)
            {
                ProcessFound(this, new ProcessFoundEventArgs(foundProcess));
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion INotifyPropertyChanged Members

        #region IDisposable Members

        /// <summary>
        /// Releases the responding timer and the Process handle the logger holds.
        /// </summary>
        public void Dispose()
        {
            if (this.respondingCheckTimer != null)
            { 
                this.respondingCheckTimer.Dispose();
            }

            if (this.Process != null)
            {
                this.Process.Dispose();
            }
        }
        #endregion IDisposable Members
    }
}
