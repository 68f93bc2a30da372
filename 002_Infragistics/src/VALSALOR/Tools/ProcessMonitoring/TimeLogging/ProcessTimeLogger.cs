/*
 * Measures how long a watched process spends on a workload, and records the CPU and memory use of
 * that process, of a group of extra processes and of the whole system. One 500 ms timer drives
 * everything. The system performance object samples from construction onward. Start hooks the
 * process loggers, and once the primary process is found it also hooks TimerElapsed, which runs a
 * start phase and then a stop phase, each gated by trigger conditions that must hold for a number
 * of seconds. Stop unhooks the process handlers and fixes the end time, Reset clears the results,
 * and SaveMeasureValues appends one semicolon-separated line to the configured log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Timers;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.Configuration;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.Interface;
using System.ComponentModel;
using System.Threading;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.Helper;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class ProcessTimeLogger : IProcessTimeLogger, INotifyPropertyChanged, IDisposable
    {
        private static readonly IDebugLogger log = new DebugLogger("ProcessTimeLogger");

        /// <summary>
        /// Raises Elapsed repeatedly on thread-pool threads. Handlers are added and removed as the
        /// logger moves through its states, and only Status is guarded by a lock.
        /// </summary>
        private readonly System.Timers.Timer timer;
        private readonly ISystemPerformance systemPerformance;
        /// <summary>
        /// Replaced by Configure or by Start when a configuration is passed. A null LogFile leaves
        /// IsSaveable false after Stop.
        /// </summary>
        private ProcessTimeLoggerConfiguration processTimeLoggerConfiguration = new ProcessTimeLoggerConfiguration();

        /// <summary>
        /// While startTriggerConditions is non-null, TimerElapsed runs the start phase. Setting it
        /// to null on start switches later ticks to the stop phase.
        /// </summary>
        private TriggerConditions startTriggerConditions;
        private TriggerConditions stopTriggerConditions;
        /// <summary>
        /// Hold the moment the conditions first matched in the current unbroken run, and are null
        /// while they do not match.
        /// </summary>
        private DateTime? startTriggerConditionsMatchesSince;
        private DateTime? stopTriggerConditionsMatchesSince;

        private LoggerStatus status;
        private readonly object statusLock = new object();

        private bool isStartable;
        private bool isStoppable;
        private bool isResetable;
        private bool isSaveable;
        /// <summary>
        /// Null means the value has not been recorded yet; the public TimeSpan wrappers report
        /// TimeSpan.Zero in that case.
        /// </summary>
        private DateTime? startTime;
        private TimeSpan? measureDuration;
        private DateTime? endTime;

        /// <summary>
        /// Sampling of system performance begins here, before any Start call, because the timer is
        /// started at once and this object is its first subscriber.
        /// </summary>
        public ProcessTimeLogger(ISystemPerformance systemPerformance)
        {
            Status = LoggerStatus.Standby;

            timer = new System.Timers.Timer { Interval = 500, AutoReset = true };
            timer.Start();

            this.systemPerformance = systemPerformance;
            timer.Elapsed += this.systemPerformance.TimerElapsed;
        }

        /// <summary>
        /// Handles one tick. It stops when the process has exited; otherwise it advances either the
        /// start phase or the stop phase, and then refreshes the running duration.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {

            log.Info("TimerElapsed");
            // A null HasExited counts as exited, so the measurement stops.
            if (PrimaryProcess.HasExited ?? true)
            {
                Stop();
                return;
            }

            if (startTriggerConditions != null)
            {
                // Measure start Logic
                log.Info("PrimaryProcess CPU: {0}", PrimaryProcess.CpuUsage.Current);

                // In manual mode the start conditions count as met on the first tick, so no
                // process values are checked.
                if (ManualStartStopMode || PrimaryProcess.MatchesTriggerConditions(startTriggerConditions))
                {
                    double startTriggerConditionsSince;
                    // The first matching tick only records the timestamp and counts zero elapsed
                    // seconds, so the hold period is measured from this tick.
                    if (startTriggerConditionsMatchesSince == null)
                    {
                        startTriggerConditionsMatchesSince = DateTime.Now;
                        startTriggerConditionsSince = 0;
                    }
                    else
                    {
                        startTriggerConditionsSince = DateTime.Now.Subtract(startTriggerConditionsMatchesSince.Value).TotalSeconds;
                    }

                    // Example: with SecondsTheConditionsHaveToBeTrue = 5 and a match first seen at
                    // 10:00:00, the tick at about 10:00:05 starts the measurement. In manual mode
                    // the hold check is skipped.
                    if (ManualStartStopMode || startTriggerConditionsSince >= startTriggerConditions.SecondsTheConditionsHaveToBeTrue)
                    {
                        log.Info("Start Trigger catched, starting measure process");
                        startTriggerConditions = null;
                        // Statistics gathered while waiting are discarded, so min, max and average
                        // cover only the measured span.
                        PrimaryProcess.CpuUsage.Reset();
                        PrimaryProcess.MemoryUsage.Reset();
                        // The start is backdated to the first matching tick, not to the end of the
                        // hold period. In the example above StartTime is 10:00:00.
                        StartTimeProperty = startTriggerConditionsMatchesSince.Value;
                        // OnStarted sets Status to Active. The return skips the duration refresh
                        // for this tick.
                        OnStarted();
                        startTriggerConditionsMatchesSince = null;
                        return;
                    }
                    else
                    {
                        Status = LoggerStatus.StartConditionMet;
                        log.Info("Start trigger conditions met, start measure in {0} seconds.", Math.Round(startTriggerConditions.SecondsTheConditionsHaveToBeTrue - startTriggerConditionsSince));
                        return;
                    }
                }
                else
                {
                    // Any non-matching tick breaks the run, so the conditions must hold without a
                    // gap for the full period.
                    Status = LoggerStatus.WaitForStart;
                    if (startTriggerConditionsMatchesSince != null)
                        log.Info("Start trigger conditions do not meet any more, reset start timer.");
                    startTriggerConditionsMatchesSince = null;
                    return;
                }
            }
            else if (startTriggerConditions == null && stopTriggerConditions != null && !ManualStartStopMode)
            {
                // Measure end Logic
                if (PrimaryProcess.MatchesTriggerConditions(stopTriggerConditions))
                {
                    double stopTriggerConditionsSince;
                    if (stopTriggerConditionsMatchesSince == null)
                    {
                        stopTriggerConditionsMatchesSince = DateTime.Now;
                        stopTriggerConditionsSince = 0;
                    }
                    else
                    {
                        stopTriggerConditionsSince = DateTime.Now.Subtract(stopTriggerConditionsMatchesSince.Value).TotalSeconds;
                    }

                    // Uses the same hold rule as the start phase, applied to the stop conditions.
                    if (stopTriggerConditionsSince >= stopTriggerConditions.SecondsTheConditionsHaveToBeTrue)
                    {
                        log.Info("Stop Trigger catched, ending measure process");
                        // Stop first sets EndTime from start plus the last running duration. The
                        // lines below then overwrite both values with the corrected ones.
                        Stop();

                        if (StartTimeProperty != null)
                        {
                            var stopTriggerConditionsDelay = TimeSpan.FromSeconds(stopTriggerConditions.SecondsTheConditionsHaveToBeTrue);
                            // The hold period is subtracted because the process already met the
                            // stop conditions that long before detection. Example: start 10:00:00,
                            // now 10:02:10, hold 10 s gives duration 00:02:00 and end 10:02:00.
                            MeasureDurationProperty = (DateTime.Now.Subtract(StartTimeProperty.Value)).Subtract(stopTriggerConditionsDelay);
                            EndTimeProperty = StartTimeProperty.Value.Add(MeasureDurationProperty.Value);
                        }

                        stopTriggerConditionsMatchesSince = null;
                    }
                    else
                    {
                        Status = LoggerStatus.StopConditionMet;
                        log.Info("Stop trigger conditions met, stopping measure in {0} seconds.", Math.Round(stopTriggerConditions.SecondsTheConditionsHaveToBeTrue - stopTriggerConditionsSince));
                    }
                }
                else
                {
                    // The stop conditions failed on this tick, so the stop hold timer restarts and
                    // Status returns to Active.
                    Status = LoggerStatus.Active;

                    if (stopTriggerConditionsMatchesSince != null)
                        log.Info("Stop trigger conditions do not meet any more, reset stop timer.");
                    stopTriggerConditionsMatchesSince = null;
                }
            }

            // While a start is recorded and no end yet, the duration grows each tick. After Stop,
            // EndTime is set, so the final value is kept.
            if (StartTimeProperty != null && EndTimeProperty == null)
            {
                MeasureDurationProperty = DateTime.Now.Subtract(StartTimeProperty.Value);
            }
        }

        /// <summary>
        /// Takes effect for IsSaveable at the next Stop and for the file used by SaveMeasureValues.
        /// </summary>
        public void Configure(ProcessTimeLoggerConfiguration configuration)
        {
            processTimeLoggerConfiguration = configuration;
        }

        /// <summary>
        /// PropertyChanged is raised inside the lock, so subscribers run while the lock is held.
        /// </summary>
        public LoggerStatus Status
        {
            get
            {
                lock (statusLock)
                {
                    return status;
                }
            }
            set
            {
                lock (statusLock)
                {
                    status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// This flag and the three below tell a bound view which actions are allowed. Start, Stop,
        /// Reset and SaveMeasureValues set them.
        /// </summary>
        public bool IsStartable
        {
            get
            {
                return isStartable;
            }
            set
            {
                isStartable = value;
                OnPropertyChanged("IsStartable");
            }
        }

        public bool IsStoppable
        {
            get
            {
                return isStoppable;
            }
            set
            {
                isStoppable = value;
                OnPropertyChanged("IsStoppable");
            }
        }

        public bool IsResetable
        {
            get
            {
                return isResetable;
            }
            set
            {
                isResetable = value;
                OnPropertyChanged("IsResetable");
            }
        }

        public bool IsSaveable
        {
            get
            {
                return isSaveable;
            }
            set
            {
                isSaveable = value;
                OnPropertyChanged("IsSaveable");
            }
        }

        /// <summary>
        /// When true, the measurement starts on the first tick after the process is found and ends
        /// only through an explicit Stop or process exit.
        /// </summary>
        public bool ManualStartStopMode { get; set; }

        /// <summary>
        /// Arms a new measurement. It takes the trigger conditions, creates fresh process loggers
        /// hooked to the shared timer, clears earlier results and sets Status to WaitForStart.
        /// </summary>
        public void Start(ProcessTimeLoggerStartInformation processTimeLoggerStartInformation, ProcessTimeLoggerConfiguration configuration = null)
        {
            IsStartable = false;
            IsStoppable = true;
            IsResetable = false;
            IsSaveable = false;

            // If the start conditions are null, TimerElapsed skips the start phase and no start
            // time is recorded, even in manual mode.
            startTriggerConditions = processTimeLoggerStartInformation.LoggingStartTriggerConditions;
            stopTriggerConditions = processTimeLoggerStartInformation.LoggingStopTriggerConditions;
            if (configuration != null) processTimeLoggerConfiguration = configuration;

            PrimaryProcess = new ProcessLogger(processTimeLoggerStartInformation.PrimaryProcessName);
            PrimaryProcess.ProcessFound += (s, e) =>
            {
                OnProcessFound(e);

                // The timer elapsed method needs periodically the CPU usage of the primary process so we have
                // to start the timer only after we successfully found the process.
                timer.Elapsed += this.TimerElapsed;
            };
            // The primary logger is hooked right away so its own ticks can find the process and
            // raise ProcessFound.
            timer.Elapsed += PrimaryProcess.TimerElapsed;

            AdditionalProcesses = new ProcessLoggerGroup(processTimeLoggerStartInformation.AdditionalProcessNames);
            AdditionalProcesses.ProcessFound += (s, e) => OnProcessFound(e);
            timer.Elapsed += AdditionalProcesses.TimerElapsed;

            // Each assignment raises PropertyChanged, so bound views show zeros for the new run.
            StartTimeProperty = null;
            MeasureDurationProperty = null;
            EndTimeProperty = null;

            Status = LoggerStatus.WaitForStart;
        }

        public event EventHandler Started;

        /// <summary>
        /// Subscribers to Started see the previous Status, because Active is set only after they
        /// return.
        /// </summary>
        protected void OnStarted()
        {
            var eventHandler = Started;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }

            Status = LoggerStatus.Active;
        }

        public event EventHandler<ProcessFoundEventArgs> ProcessFound;

        /// <summary>
        /// Wraps a raw Process into event arguments and forwards to the overload below.
        /// </summary>
        protected void OnProcessFound(Process process)
        {
            OnProcessFound(new ProcessFoundEventArgs(process));
        }

        protected void OnProcessFound(ProcessFoundEventArgs processFoundEventArgs)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list if another thread unsubscribes in between.
            EventHandler<ProcessFoundEventArgs> eventHandler = ProcessFound;
            if (eventHandler != null)
            {
                eventHandler(this, processFoundEventArgs);
            }
        }

        /// <summary>
        /// Ends the measurement. It is reached on process exit, on the stop trigger, or from
        /// outside. The system performance handler stays attached, so system sampling continues.
        /// </summary>
        public void Stop()
        {
            // Example: start 10:00:00 and a running duration of 00:03:20 give an end of 10:03:20.
            // Without a start, the current time is used.
            EndTimeProperty = StartTimeProperty != null && MeasureDurationProperty != null
                ? StartTimeProperty.Value.Add(MeasureDurationProperty.Value)
                : DateTime.Now;
            // Removing a handler that was never added, such as TimerElapsed before the process was
            // found, leaves the event unchanged.
            timer.Elapsed -= TimerElapsed;
            timer.Elapsed -= PrimaryProcess.TimerElapsed;
            timer.Elapsed -= AdditionalProcesses.TimerElapsed;

            IsStartable = true;
            IsStoppable = false;
            IsResetable = true;
            IsSaveable = processTimeLoggerConfiguration.LogFile != null;

            OnStopped();
        }

        public event EventHandler Stopped;

        /// <summary>
        /// Stopped subscribers run before Status becomes Stopped.
        /// </summary>
        protected void OnStopped()
        {
            var eventHandler = Stopped;
            if (eventHandler != null)
            {
                eventHandler(this, new EventArgs());
            }

            Status = LoggerStatus.Stopped;
        }

        /// <summary>
        /// Clears only the results and flags. Process loggers, trigger conditions and timer
        /// subscriptions are left as they are until the next Start.
        /// </summary>
        public void Reset()
        {
            StartTimeProperty = null;
            MeasureDurationProperty = null;
            EndTimeProperty = null;

            IsResetable = false;
            IsSaveable = false;

            Status = LoggerStatus.Standby;
        }

        /// <summary>
        /// Appends one result line, writing the header first only when the file does not yet exist.
        /// </summary>
        public void SaveMeasureValues(string infoText, string group1, string group2, bool? noUserAndSystemLog = null)
        {
            // Refresh updates the cached FileInfo, so Exists reflects the disk now rather than
            // when the object was created.
            processTimeLoggerConfiguration.LogFile.Refresh();
            var addHeader = !(processTimeLoggerConfiguration.LogFile.Exists);

            // The append flag makes StreamWriter create a missing file or add to an existing one.
            using (var writer = new StreamWriter(processTimeLoggerConfiguration.LogFile.FullName, true))
            {
                if (addHeader)
                    writer.WriteLine(GetMeasureResultsHeader());
                writer.WriteLine(GetMeasureResults(infoText, group1, group2, noUserAndSystemLog));
            }

            // Clearing IsSaveable means the same result is offered for saving only once.
            IsSaveable = false;
        }

        /// <summary>
        /// Lists 30 columns whose order must match the appends in GetMeasureResults one for one.
        /// </summary>
        private static string GetMeasureResultsHeader()
        {
            return "Timestamp;Infotext;Group1;Group2;StartTimestamp;Duration;StopTimestamp;PrimaryProcess;PP.CpuMin;PP.CpuMax;PP.CpuAvg;PP.MemMin;PP.MemMax;PP.MemAvg;AdditionalProcesses;AP.CpuMin;AP.CpuMax;AP.CpuAvg;AP.MemMin;AP.MemMax;AP.MemAvg;System;SYS.CpuMin;SYS.CpuMax;SYS.CpuAvg;SYS.MemFreeMin;SYS.MemFreeMax;SYS.MemFreeAvg;LoggingUser;LoggingComputer";
        }

        private string GetMeasureResults(string infoText, string group1, string group2, bool? noUserAndSystemLog = null)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")).Append(';'); //Timestamp
            stringBuilder.AppendFormat("{0};{1};{2};", infoText, group1, group2); //Infotext
            stringBuilder.Append(StartTimeProperty != null ? StartTimeProperty.Value.ToString("HH:mm:ss") : "00:00:00").Append(';'); //StartTimestamp
            // Components are not zero-padded, and Hours excludes whole days. Example: 1 h 5 min 3
            // s is written as "1:5:3".
            stringBuilder.Append(MeasureDurationProperty != null ? string.Format("{0}:{1}:{2}", MeasureDurationProperty.Value.Hours, MeasureDurationProperty.Value.Minutes, MeasureDurationProperty.Value.Seconds) : "00:00:00").Append(';'); //Duration
            stringBuilder.Append(EndTimeProperty != null ? EndTimeProperty.Value.ToString("HH:mm:ss") : "00:00:00").Append(';'); //StopTimestamp
            stringBuilder.Append(PrimaryProcess.ProcessName).Append(';'); //PrimaryProcessName
            // Statistics that have no value yet are written as 0.
            stringBuilder.Append(PrimaryProcess.CpuUsage.Min ?? 0).Append(';'); //...CpuMin
            stringBuilder.Append(PrimaryProcess.CpuUsage.Max ?? 0).Append(';'); //...CpuMax
            stringBuilder.Append(PrimaryProcess.CpuUsage.Average ?? 0).Append(';'); //...CpuAvg
            stringBuilder.Append(PrimaryProcess.MemoryUsage.Min ?? 0).Append(';'); //...MemMin
            stringBuilder.Append(PrimaryProcess.MemoryUsage.Max ?? 0).Append(';'); //...MemMax
            stringBuilder.Append(PrimaryProcess.MemoryUsage.Average ?? 0).Append(';'); //...MemAvg

            stringBuilder.Append("AdditionalProcesses").Append(';'); //AdditionalProcesses
            stringBuilder.Append(AdditionalProcesses.CpuUsage.Min ?? 0).Append(';'); //...CpuMin
            stringBuilder.Append(AdditionalProcesses.CpuUsage.Max ?? 0).Append(';'); //...CpuMax
            stringBuilder.Append(AdditionalProcesses.CpuUsage.Average ?? 0).Append(';'); //...CpuAvg
            stringBuilder.Append(AdditionalProcesses.MemoryUsage.Min ?? 0).Append(';'); //...MemMin
            stringBuilder.Append(AdditionalProcesses.MemoryUsage.Max ?? 0).Append(';'); //...MemMax
            stringBuilder.Append(AdditionalProcesses.MemoryUsage.Average ?? 0).Append(';'); //...MemAvg

            stringBuilder.Append("System").Append(';'); //System
            stringBuilder.Append(SystemPerformance.CpuUsage.Min ?? 0).Append(';'); //...CpuMin
            stringBuilder.Append(SystemPerformance.CpuUsage.Max ?? 0).Append(';'); //...CpuMax
            stringBuilder.Append(SystemPerformance.CpuUsage.Average ?? 0).Append(';'); //...CpuAvg
            stringBuilder.Append(SystemPerformance.MemoryFreeKBytes.Min ?? 0).Append(';'); //...MemFreeMin
            stringBuilder.Append(SystemPerformance.MemoryFreeKBytes.Max ?? 0).Append(';'); //...MemFreeMax
            stringBuilder.Append(SystemPerformance.MemoryFreeKBytes.Average ?? 0).Append(';'); //...MemFreeAvg

            // Null is treated as false. True writes "***" in place of the user and machine names.
            noUserAndSystemLog = noUserAndSystemLog ?? false;
            stringBuilder.Append(!noUserAndSystemLog.Value ? Environment.UserName : "***").Append(';');
            stringBuilder.Append(!noUserAndSystemLog.Value ? Environment.MachineName : "***");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Null until Start creates it.
        /// </summary>
        public IProcessLogger PrimaryProcess { get; private set; }

        public IProcessLoggerGroup AdditionalProcesses { get; private set; }

        /// <summary>
        /// Exposes only the time of day of the start, so runs that cross midnight lose the date.
        /// </summary>
        public TimeSpan StartTime
        {
            get
            {
                return StartTimeProperty != null ? StartTimeProperty.Value.TimeOfDay : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged with the public name "StartTime", so bindings to the
        /// public wrapper refresh.
        /// </summary>
        private DateTime? StartTimeProperty
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
                OnPropertyChanged("StartTime");
            }
        }

        public TimeSpan MeasureDuration
        {
            get
            {
                return MeasureDurationProperty != null ? MeasureDurationProperty.Value : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the public MeasureDuration wrapper.
        /// </summary>
        private TimeSpan? MeasureDurationProperty
        {
            get
            {
                return measureDuration;
            }
            set
            {
                measureDuration = value;
                OnPropertyChanged("MeasureDuration");
            }
        }

        public TimeSpan EndTime
        {
            get
            {
                return EndTimeProperty != null ? EndTimeProperty.Value.TimeOfDay : TimeSpan.Zero;
            }
        }

        public ISystemPerformance SystemPerformance
        {
            get
            {
                return systemPerformance;
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the public EndTime wrapper.
        /// </summary>
        private DateTime? EndTimeProperty
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
                OnPropertyChanged("EndTime");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                var e = new PropertyChangedEventArgs(name);
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Disposes the timer before the loggers it fed. The null checks cover disposal before
        /// Start, when no process loggers exist. The injected system performance object is disposed
        /// here too, so this class owns it.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
                timer.Dispose();
            if (PrimaryProcess != null)
                PrimaryProcess.Dispose();
            if (AdditionalProcesses != null)
                AdditionalProcesses.Dispose();
            if (systemPerformance != null)
                systemPerformance.Dispose();
        }
    }
}
