/*
 * Measures how long a watched primary process stays busy, and records CPU and memory statistics
 * for that process, for a group of additional processes and for the whole system. One 500 ms timer
 * drives everything. Its Elapsed handlers run in subscription order, so the system, the primary
 * process and the additional processes take their samples before TimerElapsed evaluates the
 * triggers. Start attaches the samplers and waits for the primary process to be found.
 * TimerElapsed then waits for the start trigger to hold long enough, runs the measure, and ends it
 * when the stop trigger holds or the process exits. Stop, then optionally SaveMeasureValues and
 * Reset, close a run, and the Is* flags and Status tell a bound view which call fits next.
 */
namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Timers;

    public class ProcessTimeLogger : IProcessTimeLogger, INotifyPropertyChanged, IDisposable
    {
        #region Fields

        private static readonly IDebugLogger log = new DebugLogger("ProcessTimeLogger");

        /// <summary>
        /// Shared by all samplers. It is started once in the constructor and only disposed in
        /// Dispose, so each run attaches and detaches handlers instead of restarting the timer.
        /// </summary>
        private readonly Timer timer;

        private readonly ISystemPerformance systemPerformance;

        private ProcessTimeLoggerConfiguration processTimeLoggerConfiguration;

        /// <summary>
        /// Non-null while the run still waits to start. TimerElapsed sets it to null once the start
        /// trigger fires, which moves later ticks into the measuring branch.
        /// </summary>
        private TriggerConditions startTriggerConditions;

        private TriggerConditions stopTriggerConditions;

        /// <summary>
        /// Time of the first tick in the current unbroken series of matching ticks, or null when
        /// the last tick did not match. The hold time is measured from it;
        /// stopTriggerConditionsMatchesSince works the same way for the stop trigger.
        /// </summary>
        private DateTime? startTriggerConditionsMatchesSince;

        private DateTime? stopTriggerConditionsMatchesSince;

        private LoggerStatus status;

        /// <summary>
        /// Guards only status; the flags and times are read and written without it.
        /// </summary>
        private readonly object statusLock;

        private bool isStartable;

        private bool isStoppable;

        private bool isResetable;

        private bool isSaveable;

        private DateTime? startTime;

        private TimeSpan? measureDuration;

        private DateTime? endTime;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The timer starts at once with the system sampler attached, so system CPU and free memory
        /// are collected on every tick from construction on, between runs as well. Dispose disposes
        /// the passed instance, so the logger takes ownership of it.
        /// </summary>
        public ProcessTimeLogger(ISystemPerformance systemPerformance)
        {
            this.processTimeLoggerConfiguration = new ProcessTimeLoggerConfiguration();
            this.statusLock = new object();
            this.Status = LoggerStatus.Standby;
            this.timer = new Timer { Interval = 500, AutoReset = true };
            this.timer.Start();
            this.systemPerformance = systemPerformance;
            this.timer.Elapsed += this.systemPerformance.TimerElapsed;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter raises PropertyChanged while still holding the lock, so handlers run under
        /// it.
        /// </summary>
        public LoggerStatus Status
        {
            get
            {
                lock (this.statusLock)
                {
                    return this.status;
                }
            }

            set
            {
                lock (this.statusLock)
                {
                    this.status = value;
                    this.OnPropertyChanged("Status");
                }
            }
        }

        public bool IsStartable
        {
            get
            {
                return this.isStartable;
            }

            set
            {
                this.isStartable = value;
                this.OnPropertyChanged("IsStartable");
            }
        }

        public bool IsStoppable
        {
            get
            {
                return this.isStoppable;
            }

            set
            {
                this.isStoppable = value;
                this.OnPropertyChanged("IsStoppable");
            }
        }

        public bool IsResetable
        {
            get
            {
                return this.isResetable;
            }

            set
            {
                this.isResetable = value;
                this.OnPropertyChanged("IsResetable");
            }
        }

        public bool IsSaveable
        {
            get
            {
                return this.isSaveable;
            }

            set
            {
                this.isSaveable = value;
                this.OnPropertyChanged("IsSaveable");
            }
        }

        /// <summary>
        /// When true, TimerElapsed starts the measure on the first tick after the primary process
        /// is found and never evaluates the stop trigger. The measure then ends only through Stop
        /// or the process exiting.
        /// </summary>
        public bool ManualStartStopMode { get; set; }

        #endregion

        #region Public Events

        public event EventHandler Started;

        public event EventHandler<ProcessFoundEventArgs> ProcessFound;

        public event EventHandler Stopped;

        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces the configuration that later Stop and SaveMeasureValues calls read; Start may
        /// replace it again.
        /// </summary>
        public void Configure(ProcessTimeLoggerConfiguration configuration)
        {
            this.processTimeLoggerConfiguration = configuration;
        }

        /// <summary>
        /// Stop and SaveMeasureValues use PrimaryProcess and AdditionalProcesses, which are only
        /// created here, so Start has to run first. A null configuration keeps the current one.
        /// </summary>
        public void Start(
            ProcessTimeLoggerStartInformation processTimeLoggerStartInformation,
            ProcessTimeLoggerConfiguration configuration = null)
        {
            this.IsStartable = false;
            this.IsStoppable = true;
            this.IsResetable = false;
            this.IsSaveable = false;
            this.startTriggerConditions = processTimeLoggerStartInformation.LoggingStartTriggerConditions;
            this.stopTriggerConditions = processTimeLoggerStartInformation.LoggingStopTriggerConditions;
            if (configuration != null)
            {
                this.processTimeLoggerConfiguration = configuration;
            }

            this.PrimaryProcess = new ProcessLogger(processTimeLoggerStartInformation.PrimaryProcessName);
            // TimerElapsed is attached only once the primary process is found, so while the
            // process is absent no trigger is evaluated and Status stays WaitForStart.
            this.PrimaryProcess.ProcessFound += (s, e) =>
                {
                    this.OnProcessFound(e);
                    this.timer.Elapsed += this.TimerElapsed;
                };
            // Attached after the system sampler and before TimerElapsed, so on each tick the
            // primary process is sampled before its values are read.
            this.timer.Elapsed += this.PrimaryProcess.TimerElapsed;

            this.AdditionalProcesses = new ProcessLoggerGroup(processTimeLoggerStartInformation.AdditionalProcessNames);
            this.AdditionalProcesses.ProcessFound += (s, e) => this.OnProcessFound(e);
            this.timer.Elapsed += this.AdditionalProcesses.TimerElapsed;

            // Cleared before the first tick so a new run never shows the previous run's times, nor
            // counts a hold time from a trigger match of the previous run.
            this.StartTimeProperty = null;
            this.MeasureDurationProperty = null;
            this.EndTimeProperty = null;
            this.startTriggerConditionsMatchesSince = null;
            this.stopTriggerConditionsMatchesSince = null;

            // Set last, after the fields are ready, so a listener reacting to WaitForStart sees
            // the cleared times.
            this.Status = LoggerStatus.WaitForStart;
        }

        public void Stop()
        {
            // Example: a start of 10:00:00 with a duration of 0:05:00 gives an end of 10:05:00,
            // however late Stop runs. Without both values, as when the process exits before the
            // start trigger, the end is the current time.
            if (this.StartTimeProperty != null && this.MeasureDurationProperty != null)
            {
                this.EndTimeProperty = this.StartTimeProperty.Value + this.MeasureDurationProperty.Value;
            }
            else
            {
                this.EndTimeProperty = DateTime.Now;
            }

            // The system sampler stays attached, so system statistics keep accumulating after the
            // run.
            this.timer.Elapsed -= this.TimerElapsed;
            this.timer.Elapsed -= this.PrimaryProcess.TimerElapsed;
            this.timer.Elapsed -= this.AdditionalProcesses.TimerElapsed;
            this.IsStartable = true;
            this.IsStoppable = false;
            this.IsResetable = true;
            // Saving is offered only when a log file is configured, because SaveMeasureValues
            // writes to it.
            this.IsSaveable = this.processTimeLoggerConfiguration.LogFile != null;

            this.OnStopped();
        }

        /// <summary>
        /// Clears only the displayed times and the flags; the next Start replaces the trigger state
        /// and the samplers.
        /// </summary>
        public void Reset()
        {
            this.StartTimeProperty = null;
            this.MeasureDurationProperty = null;
            this.EndTimeProperty = null;
            this.IsResetable = false;
            this.IsSaveable = false;
            this.Status = LoggerStatus.Standby;
        }

        public void SaveMeasureValues(string infoText, string group1, string group2, bool? noUserAndSystemLog = null)
        {
            // Refresh makes Exists reflect the disk now, so the header is written only when the
            // file was absent before this call. The StreamWriter in append mode creates a missing
            // file.
            this.processTimeLoggerConfiguration.LogFile.Refresh();
            bool logFileExists = this.processTimeLoggerConfiguration.LogFile.Exists;
            using (StreamWriter streamWriter = new StreamWriter(this.processTimeLoggerConfiguration.LogFile.FullName, true))
            {
                if (logFileExists == false)
                {
                    streamWriter.WriteLine(GetMeasureResultsHeader());
                }

                streamWriter.WriteLine(GetMeasureResults(infoText, group1, group2, noUserAndSystemLog));
            }

            // Cleared so a bound view offers one save per run; Stop sets it again for the next
            // run.
            this.IsSaveable = false;
        }

        #endregion

        #region Explicit Interface Properties

        public IProcessLogger PrimaryProcess { get; private set; }

        public IProcessLoggerGroup AdditionalProcesses { get; private set; }

        /// <summary>
        /// Only the time of day is exposed, so the date is dropped, and Zero means no start yet;
        /// EndTime behaves the same.
        /// </summary>
        public TimeSpan StartTime
        {
            get
            {
                return this.StartTimeProperty.HasValue == false ? TimeSpan.Zero : this.StartTimeProperty.Value.TimeOfDay;
            }
        }

        /// <summary>
        /// Private nullable backing for StartTime. Its setter raises the change under the public
        /// name StartTime so bindings refresh; the duration and end properties below do the same.
        /// </summary>
        private DateTime? StartTimeProperty
        {
            get
            {
                return this.startTime;
            }

            set
            {
                this.startTime = value;
                this.OnPropertyChanged("StartTime");
            }
        }

        public TimeSpan MeasureDuration
        {
            get
            {
                return this.MeasureDurationProperty.HasValue ? this.MeasureDurationProperty.Value : TimeSpan.Zero;
            }
        }

        private TimeSpan? MeasureDurationProperty
        {
            get
            {
                return this.measureDuration;
            }

            set
            {
                this.measureDuration = value;
                this.OnPropertyChanged("MeasureDuration");
            }
        }

        public TimeSpan EndTime
        {
            get
            {
                return this.EndTimeProperty.HasValue == false ? TimeSpan.Zero : this.EndTimeProperty.Value.TimeOfDay;
            }
        }

        public ISystemPerformance SystemPerformance
        {
            get
            {
                return this.systemPerformance;
            }
        }

        private DateTime? EndTimeProperty
        {
            get
            {
                return this.endTime;
            }

            set
            {
                this.endTime = value;
                this.OnPropertyChanged("EndTime");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Explicit Interface Methods

        /// <summary>
        /// Status becomes Active only after the Started handlers have run.
        /// </summary>
        protected void OnStarted()
        {
            if (this.Started != null)
            {
                this.Started(this, new EventArgs());
            }

            this.Status = LoggerStatus.Active;
        }
        
        /// <summary>
        /// Wraps a Process in event args; the handlers attached in Start call the other overload
        /// directly.
        /// </summary>
        protected void OnProcessFound(Process process)
        {
            this.OnProcessFound(new ProcessFoundEventArgs(process));
        }

        protected void OnProcessFound(ProcessFoundEventArgs processFoundEventArgs)
        {
            if (this.ProcessFound != null)
            {
                this.ProcessFound(this, processFoundEventArgs);
            }
        }

        protected void OnStopped()
        {
            if (this.Stopped != null)
            {
                this.Stopped(this, new EventArgs());
            }

            this.Status = LoggerStatus.Stopped;
        }

        protected void OnPropertyChanged(string name)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(name);
                this.PropertyChanged(this, e);
            }
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Thirty semicolon-separated column names. GetMeasureResults writes its values in the same
        /// order, so the two must change together.
        /// </summary>
        private static string GetMeasureResultsHeader()
        {
            return
                "Timestamp;"
                + "Infotext;"
                + "Group1;"
                + "Group2;"
                + "StartTimestamp;"
                + "Duration;"
                + "StopTimestamp;"
                + "PrimaryProcess;"
                + "PP.CpuMin;"
                + "PP.CpuMax;"
                + "PP.CpuAvg;"
                + "PP.MemMin;"
                + "PP.MemMax;"
                + "PP.MemAvg;"
                + "AdditionalProcesses;"
                + "AP.CpuMin;"
                + "AP.CpuMax;"
                + "AP.CpuAvg;"
                + "AP.MemMin;"
                + "AP.MemMax;"
                + "AP.MemAvg;"
                + "System;"
                + "SYS.CpuMin;"
                + "SYS.CpuMax;"
                + "SYS.CpuAvg;"
                + "SYS.MemFreeMin;"
                + "SYS.MemFreeMax;"
                + "SYS.MemFreeAvg;"
                + "LoggingUser;"
                + "LoggingComputer";
        }

        /// <summary>
        /// Builds one line of 30 values that matches the header. Missing times become 00:00:00 and
        /// missing statistics become 0, and numbers are appended with the current culture's
        /// formatting.
        /// </summary>
        private string GetMeasureResults(
            string infoText, string group1, string group2, bool? noUserAndSystemLog = null)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            stringBuilder.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")).Append(';');
            stringBuilder.AppendFormat("{0};{1};{2};", infoText, group1, group2);

            stringBuilder.Append(this.StartTimeProperty != null ? this.StartTimeProperty.Value.ToString("HH:mm:ss") : "00:00:00").Append(';');
            // The duration is written as hours, minutes and seconds without zero padding and
            // without days, so 1 h 2 min 3 s becomes 1:2:3, while the missing case is 00:00:00.
            stringBuilder.Append(this.MeasureDurationProperty != null ? string.Format("{0}:{1}:{2}", this.MeasureDurationProperty.Value.Hours, this.MeasureDurationProperty.Value.Minutes, this.MeasureDurationProperty.Value.Seconds) : "00:00:00").Append(';');
            stringBuilder.Append(this.EndTimeProperty != null ? this.EndTimeProperty.Value.ToString("HH:mm:ss") : "00:00:00").Append(';');

            stringBuilder.Append(this.PrimaryProcess.ProcessName).Append(';');
            stringBuilder.Append(this.PrimaryProcess.CpuUsage.Min ?? 0).Append(';');
            stringBuilder.Append(this.PrimaryProcess.CpuUsage.Max ?? 0).Append(';');
            stringBuilder.Append(this.PrimaryProcess.CpuUsage.Average ?? 0f).Append(';');
            stringBuilder.Append(this.PrimaryProcess.MemoryUsage.Min ?? 0).Append(';');
            stringBuilder.Append(this.PrimaryProcess.MemoryUsage.Max ?? 0).Append(';');
            stringBuilder.Append(this.PrimaryProcess.MemoryUsage.Average ?? 0f).Append(';');

            // The group has no single process name, so a fixed label fills the name column; System
            // below does the same.
            stringBuilder.Append("AdditionalProcesses").Append(';');
            stringBuilder.Append(this.AdditionalProcesses.CpuUsage.Min ?? 0).Append(';');
            stringBuilder.Append(this.AdditionalProcesses.CpuUsage.Max ?? 0).Append(';');
            stringBuilder.Append(this.AdditionalProcesses.CpuUsage.Average ?? 0f).Append(';');
            stringBuilder.Append(this.AdditionalProcesses.MemoryUsage.Min ?? 0).Append(';');
            stringBuilder.Append(this.AdditionalProcesses.MemoryUsage.Max ?? 0).Append(';');
            stringBuilder.Append(this.AdditionalProcesses.MemoryUsage.Average ?? 0f).Append(';');

            stringBuilder.Append("System").Append(';');
            stringBuilder.Append(this.SystemPerformance.CpuUsage.Min ?? 0).Append(';');
            stringBuilder.Append(this.SystemPerformance.CpuUsage.Max ?? 0).Append(';');
            stringBuilder.Append(this.SystemPerformance.CpuUsage.Average ?? 0f).Append(';');
            stringBuilder.Append(this.SystemPerformance.MemoryFreeKBytes.Min ?? 0).Append(';');
            stringBuilder.Append(this.SystemPerformance.MemoryFreeKBytes.Max ?? 0).Append(';');
            stringBuilder.Append(this.SystemPerformance.MemoryFreeKBytes.Average ?? 0f).Append(';');

            // Null counts as false. When true, the user and machine names are replaced by ***.
            noUserAndSystemLog = noUserAndSystemLog ?? false;
            stringBuilder.Append(noUserAndSystemLog.Value ? "***" : Environment.UserName).Append(';');
            stringBuilder.Append(noUserAndSystemLog.Value ? "***" : Environment.MachineName);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Runs on each tick once the primary process has been found, in two phases. While
        /// startTriggerConditions is set, it waits for the start trigger. After that, it watches
        /// the stop trigger and keeps MeasureDuration current.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            log.Info("TimerElapsed");
            // An unknown exit state counts as exited, so the run ends as soon as the state cannot
            // be read.
            if (this.PrimaryProcess.HasExited ?? true)
            {
                // primary process has stopped => an current measure needs to be stopped
                this.Stop();
                return;
            }

            if (this.startTriggerConditions != null)
            {
                // wait for start trigger condition is met
                log.Info("PrimaryProcess CPU: {0}", this.PrimaryProcess.CpuUsage.Current);
                if (ManualStartStopMode || this.PrimaryProcess.MatchesTriggerConditions(this.startTriggerConditions))
                {
                    double startTriggerConditionsSince = 0;
                    // The first matching tick only records the match time, so its hold is 0, and
                    // later ticks measure from that time. With a required hold of 0 seconds, the
                    // measure starts on that first tick.
                    if (this.startTriggerConditionsMatchesSince == null)
                    {
                        this.startTriggerConditionsMatchesSince = DateTime.Now;
                    }
                    else
                    {
                        startTriggerConditionsSince = DateTime.Now.Subtract(this.startTriggerConditionsMatchesSince.Value).TotalSeconds;
                    }

                    // Example: with matches from 10:00:00 and a 5 s hold, the first tick at
                    // 10:00:05 or later starts the measure.
                    if (ManualStartStopMode || startTriggerConditionsSince >= this.startTriggerConditions.SecondsTheConditionsHaveToBeTrue)
                    {
                        // start trigger is happend; -> start measure
                        log.Info("Start Trigger catched, starting measure process");
                        // Nulling the start conditions moves later ticks to the measuring branch.
                        // Only the primary process statistics are reset here, so they cover just
                        // the measure.
                        this.startTriggerConditions = null;
                        this.PrimaryProcess.CpuUsage.Reset();
                        this.PrimaryProcess.MemoryUsage.Reset();
                        // The start time is when the match began, not now, so the hold time counts
                        // towards the duration. In manual mode it is this tick's time.
                        this.StartTimeProperty = this.startTriggerConditionsMatchesSince.Value;
                        this.OnStarted();

                        this.startTriggerConditionsMatchesSince = null;
                    }
                    else
                    {
                        this.Status = LoggerStatus.StartConditionMet;
                        log.Info(
                               "Start trigger conditions met, start measure in {0} seconds.",
                               Math.Round(this.startTriggerConditions.SecondsTheConditionsHaveToBeTrue - startTriggerConditionsSince));
                    }
                }
                else
                {
                    // Any tick that does not match restarts the hold, so the conditions must hold
                    // without a break.
                    this.Status = LoggerStatus.WaitForStart;
                    if (this.startTriggerConditionsMatchesSince != null)
                    {
                        log.Info("Start trigger conditions do not meet any more, reset start timer.");
                    }

                    this.startTriggerConditionsMatchesSince = null;
                }

                // Returning here leaves MeasureDuration unset on the tick that starts the measure;
                // the next tick sets it first.
                return;
            }

            // process measure, still runnig
            if (this.startTriggerConditions == null && this.stopTriggerConditions != null && !ManualStartStopMode)
            {
                if (this.PrimaryProcess.MatchesTriggerConditions(this.stopTriggerConditions))
                {
                    double stopTriggerConditionsSince = 0;
                    if (this.stopTriggerConditionsMatchesSince == null)
                    {
                        this.stopTriggerConditionsMatchesSince = DateTime.Now;
                    }
                    else
                    {
                        stopTriggerConditionsSince = DateTime.Now.Subtract(this.stopTriggerConditionsMatchesSince.Value).TotalSeconds;
                    }

                    if (stopTriggerConditionsSince >= this.stopTriggerConditions.SecondsTheConditionsHaveToBeTrue)
                    {
                        // stop trigger happend; -> end meausure
                        log.Info("Stop Trigger catched, ending measure process");
                        if (this.StartTimeProperty != null)
                        {
                            var secondsToSubstract = TimeSpan.FromSeconds(this.stopTriggerConditions.SecondsTheConditionsHaveToBeTrue);
                            // The hold time is taken off because the process was already idle
                            // during it. Example: start 10:00:00, stop hold 30 s, trigger at
                            // 10:05:30 gives a duration of 0:05:00 and an end of 10:05:00.
                            this.MeasureDurationProperty =
                                (DateTime.Now.Subtract(this.StartTimeProperty.Value)).Subtract(secondsToSubstract);
                        }

                        // Stop sets EndTime from this duration, so the running update below
                        // leaves it alone.
                        this.Stop();
                        this.stopTriggerConditionsMatchesSince = null;
                    }
                    else
                    {
                        this.Status = LoggerStatus.StopConditionMet;
                        log.Info(
                               "Stop trigger conditions met, stopping measure in {0} seconds.",
                               Math.Round(this.stopTriggerConditions.SecondsTheConditionsHaveToBeTrue - stopTriggerConditionsSince));
                    }
                }
                else
                {
                    // The match is broken, so the stop hold restarts and Status goes back from
                    // StopConditionMet to Active.
                    this.Status = LoggerStatus.Active;
                    if (this.stopTriggerConditionsMatchesSince != null)
                    {
                        log.Info("Stop trigger conditions do not meet any more, reset stop timer.");
                    }

                    this.stopTriggerConditionsMatchesSince = null;
                }
            }

            // Only Stop sets EndTime, so the duration stops updating once the run has ended, and
            // nothing happens before the start.
            if (this.StartTimeProperty != null && this.EndTimeProperty == null)
            {
                // measure running; -> update MeasureDuration
                this.MeasureDurationProperty = DateTime.Now.Subtract(this.StartTimeProperty.Value);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the timer first so it raises no new ticks for the samplers disposed after it,
        /// including the system sampler passed to the constructor.
        /// </summary>
        public void Dispose()
        {
            if (this.timer != null)
            {
                this.timer.Dispose();
            }

            if (this.PrimaryProcess != null)
            {
                this.PrimaryProcess.Dispose();
            }

            if (this.AdditionalProcesses != null)
            {
                this.AdditionalProcesses.Dispose();
            }

            if (this.systemPerformance != null)
            {
                this.systemPerformance.Dispose();
            }
        }

        #endregion
    }
}
