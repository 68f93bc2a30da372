/*
 * Connects the main view to the process time logger. The constructor fills the view from an
 * optional PTL file and then from command-line options, binds display controls to logger
 * properties, and wires each view request to a logger call or a settings load or save.
 * StartRequested turns the view's current values into trigger conditions, starts the logger, and
 * only then binds the per-process displays, whose source objects it reads from the logger at that
 * point. Logger PropertyChanged events decide which view actions are enabled, and the logger's
 * Stopped event is re-raised through this class's own Stopped event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI {
    /// <summary>
    /// Controls logic of the View
    /// </summary> 
    public class UserInterfaceLogic : IUserInterfaceLogic, IDisposable {

        #region Fields
        private readonly IMainView view;
        /// <summary>
        /// Owned by this class: Dispose disposes it.
        /// </summary>
        private readonly IProcessTimeLogger processTimeLogger;
        /// <summary>
        /// Using a settings object STUB for settings from a PTL file
        /// </summary>
        private ProcessTimeLoggerSettings ptlSettings;
        #endregion Fields


        // The command line arguments will replace the default settings in the form when they 'NOT NULL' (after override)
        public UserInterfaceLogic(IMainView view, CommandlineArguments clArgs, IProcessTimeLogger processTimeLogger) {
            // Fields of clArgs stay null for options that were not given, so only options present
            // on the command line overwrite what the view or the settings file set.
            this.view = view;
            this.processTimeLogger = processTimeLogger;

            // Subscribed before the settings are loaded, as they may switch the mode on.
            this.view.ManualStartStopValueChanged += delegate { this.processTimeLogger.ManualStartStopMode = view.ManualStartStopMode; }; 

            // The settings file is applied first so that each explicitly given option below
            // overrides its value from the file; a file naming process A combined with "-p B"
            // leaves B in the view.
            if (clArgs.SettingsFile != null) LoadSettings(clArgs.SettingsFile);
            if (clArgs.PrimaryProcess != null) this.view.PrimaryProcess = clArgs.PrimaryProcess;
            if (clArgs.AdditionalProcesses != null) this.view.AdditionalProcesses = clArgs.AdditionalProcesses;
            if (clArgs.Group1 != null) this.view.Group1 = clArgs.Group1;
            if (clArgs.Group2 != null) this.view.Group2 = clArgs.Group2;
            if (clArgs.InfoText != null) this.view.Infotext = clArgs.InfoText;
            if (clArgs.LogFile != null) this.view.Logfile = clArgs.LogFile;
            // The trigger parsers are reached only with a non-null string, since they call Split
            // on it. Example: --startTrigger "CPU:10;Seconds:2" sets the view to 10 percent and 2
            // seconds, and a key missing from the string sets 0.
            if (clArgs.StartTriggerField != null){
                CommandlineArguments.StartTriggerOptions ts = clArgs.GetStartTrigger();
                this.view.StartTriggerCpuPercent = ts.CpuPercentHigherThen;
                this.view.StartTriggerSeconds = ts.Seconds;
            }
            // All four stop fields are written, so a stop trigger string without "Responding"
            // switches off a Responding flag that was loaded from the settings file.
            if (clArgs.StopTriggerField != null){
                CommandlineArguments.StopTriggerOptions ts = clArgs.GetStopTrigger();
                this.view.StopTriggerCpuPercent = ts.CpuPercentLowerThen;
                this.view.StopTriggerSeconds = ts.Seconds;
                this.view.StopTriggerUiIsResponding = ts.Responding;
                this.view.StopTriggerWaitForTitleChange = ts.WaitForTitleChange;
            }

            // Measuring
            this.processTimeLogger.ProcessFound += delegate(object s, ProcessFoundEventArgs e) {
                this.view.AddLogLine(string.Format("Process found: {0} ({1})", e.Process.ProcessName, e.Process.Id));
            };
            this.processTimeLogger.Started += delegate {
                this.view.AddLogLine(string.Format("Started the measuring process"));
            };
            this.processTimeLogger.Stopped += delegate {
                this.view.AddLogLine(string.Format("Stopped the measuring process"));
            };

            // Databinding
            this.view.BindControlProperty(MainViewControlName.StartTimeDisplay, this.processTimeLogger, "StartTime");
            this.view.BindControlProperty(MainViewControlName.MeasureDurationDisplay, this.processTimeLogger, "MeasureDuration");
            this.view.BindControlProperty(MainViewControlName.EndTimeDisplay, this.processTimeLogger, "EndTime");
            this.view.BindControlProperty(MainViewControlName.SystemCpuUsageLabel, this.processTimeLogger.SystemPerformance.CpuUsage, "Current");
            this.view.BindControlProperty(MainViewControlName.SystemMemoryUsageLabel, this.processTimeLogger.SystemPerformance.MemoryFreeKBytes, "Current");

            // Add event handlers
            this.view.StartRequest += delegate { StartRequested(); };

            this.view.StopRequest += delegate {
                this.processTimeLogger.Stop();
            };
            
            // A second Stopped handler, called after the log-line handler subscribed above; it
            // re-raises the event as this class's Stopped through OnStopped.
            this.processTimeLogger.Stopped += new EventHandler(processTimeLogger_Stopped);

            this.view.ResetRequest += delegate {
                this.processTimeLogger.Reset();
            };

            // clArgs is captured by the closure, so every save uses the start-up
            // NoUserAndSystemLog value, which is null when the option was not given.
            this.view.SaveToFileRequest += delegate { this.processTimeLogger.SaveMeasureValues(this.view.Infotext, this.view.Group1, this.view.Group2, clArgs.NoUserAndSystemLog); };

            this.view.LoadSettingsRequest += delegate { LoadSettings(); };
            this.view.SaveSettingsRequest += delegate { SaveSettings(); };
            this.view.SaveSettingsAsRequest += delegate { SaveSettings(true); };

            this.view.ShowHelpRequest += delegate { this.view.ShowHelp(); };

            // Guards against a request before the logger has a primary process or that process
            // object.
            this.view.PrimaryProcessInfoRequest += delegate {
                if (this.processTimeLogger.PrimaryProcess != null
                    && this.processTimeLogger.PrimaryProcess.Process != null)
                {
                    this.view.ShowProcessInfo(this.processTimeLogger.PrimaryProcess.Process);
                }
            };
            // Collects only loggers that exist and have a process, so the view receives a possibly
            // empty list and never null entries.
            this.view.AdditionalProcessesInfoRequest += delegate {
                 if (this.processTimeLogger.AdditionalProcesses != null
                    && this.processTimeLogger.AdditionalProcesses.ProcessLoggers != null)
                 {
                      List<Process> procs = new List<Process>();
                      foreach (IProcessLogger procLogger in this.processTimeLogger.AdditionalProcesses.ProcessLoggers)
                      {
                          if (procLogger != null && procLogger.Process != null)
                          {
                              procs.Add(procLogger.Process);
                          }
                      }
                      this.view.ShowProcessInfo(procs);
                      
                 }
            };

            // Handling property changes
            this.processTimeLogger.PropertyChanged += new PropertyChangedEventHandler(ProcessTimeLoggerPropertyChanged);
        }

        private void processTimeLogger_Stopped(object sender, EventArgs e) {
            OnStopped();
        }

        /// <summary>
        /// Without a path the user picks a file in a dialog; with a path, such as the one from
        /// --settingsFile, the file is loaded directly.
        /// </summary>
        private void LoadSettings(string settingsFile = null)
        {
            ProcessTimeLoggerSettings loadedSettings = (settingsFile == null) ? ProcessTimeLoggerSettings.Load() 
                                                                              : ProcessTimeLoggerSettings.Load(settingsFile);
            // A failed or cancelled load gives settings without a file path: the view and the
            // file to save to stay as they are.
            if (loadedSettings.PtlFilePath == null) return;
            ptlSettings = loadedSettings;
            ptlSettings.SetTo(view);
            this.view.SetTitle(Path.GetFileName(ptlSettings.PtlFilePath));
            this.view.AddLogLine("Loaded settings from: " + ptlSettings.PtlFilePath);
        }

        private void SaveSettings(bool? saveAs = null) {
            // Always takes a fresh snapshot of the view, so the file receives the current form
            // state, not the settings last loaded.
            ProcessTimeLoggerSettings nptlSettings = ProcessTimeLoggerSettings.GetFrom(this.view);
            // Writes to the known file without a dialog when one exists and this is not Save As;
            // otherwise the save dialog is shown. Both null and false for saveAs count as a plain
            // save.
            bool savedFile = (this.ptlSettings != null && this.ptlSettings.PtlFilePath != null && saveAs != true)
                           ? nptlSettings.Save(this.ptlSettings.PtlFilePath)
                           : nptlSettings.Save();
            if (savedFile) {
                this.view.SetTitle(Path.GetFileName(nptlSettings.PtlFilePath));
                this.view.AddLogLine("Saved settings to: " + nptlSettings.PtlFilePath);
                // Replaced only on success, so a cancelled Save As keeps the previous file as the
                // target of the next plain save.
                this.ptlSettings = nptlSettings;
            }
        }

        public void Start() {
            StartRequested();
        }

        private void StartRequested() {
            TriggerConditions startTriggerConditions = new TriggerConditions();
            // Casting the decimal view values to int truncates, so 10.9 percent becomes 10.
            startTriggerConditions.CpuUsagePercentHigherThen = (int)view.StartTriggerCpuPercent;
            startTriggerConditions.SecondsTheConditionsHaveToBeTrue = (int)view.StartTriggerSeconds;

            TriggerConditions stopTriggerConditions = new TriggerConditions();
            stopTriggerConditions.CpuUsagePercentLowerThen = (int)view.StopTriggerCpuPercent;
            stopTriggerConditions.PrimaryProcessIsResponding = view.StopTriggerUiIsResponding;
            stopTriggerConditions.WaitUntilWindowTitleChanges = view.StopTriggerWaitForTitleChange;
            stopTriggerConditions.SecondsTheConditionsHaveToBeTrue = (int)view.StopTriggerSeconds;

            ProcessTimeLoggerStartInformation startInformation = new ProcessTimeLoggerStartInformation();
            startInformation.PrimaryProcessName = view.PrimaryProcess;
            startInformation.AdditionalProcessNames = view.AdditionalProcesses;
            startInformation.LoggingStartTriggerConditions = startTriggerConditions;
            startInformation.LoggingStopTriggerConditions = stopTriggerConditions;

            ProcessTimeLoggerConfiguration config = null;
            // Without a log file the logger is started with a null configuration.
            FileInfo logFileInfo = view.LogfileInfo;
            if (logFileInfo != null) {
                config = new ProcessTimeLoggerConfiguration();
                config.LogFile = logFileInfo;
            }

            this.processTimeLogger.Start(startInformation, config);

            // Not possible before starting the measuring process:
            this.view.BindControlProperty(MainViewControlName.PrimaryProcessCpuUsageLabel, 
                     this.processTimeLogger.PrimaryProcess.CpuUsage, "Current");
            this.view.BindControlProperty(MainViewControlName.PrimaryProcessMemoryUsageLabel, 
                     this.processTimeLogger.PrimaryProcess.MemoryUsage, "Current");
            this.view.BindControlProperty(MainViewControlName.PrimaryProcessIsRespondingLabel, 
                     this.processTimeLogger.PrimaryProcess, "IsResponding");
            this.view.BindControlProperty(MainViewControlName.PrimaryProcessHasExitedLabel, 
                     this.processTimeLogger.PrimaryProcess, "HasExited");

            this.view.BindControlProperty(MainViewControlName.AdditionalProcessesCpuUsageLabel,
                     this.processTimeLogger.AdditionalProcesses.CpuUsage, "Current");
            this.view.BindControlProperty(MainViewControlName.AdditionalProcessesMemoryUsageLabel,
                     this.processTimeLogger.AdditionalProcesses.MemoryUsage, "Current");
        }

        public event EventHandler Stopped;

        /// <summary>
        /// Checks for subscribers first, because invoking an event that has none throws a
        /// NullReferenceException.
        /// </summary>
        protected void OnStopped() {
            if (Stopped != null) Stopped(this, new EventArgs());
        }

        private void ProcessTimeLoggerPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Each flag change from the logger toggles one view action or the status display;
            // other property names are ignored.
            if (e.PropertyName == "IsStartable") view.EnableStartRequest(processTimeLogger.IsStartable);
            if (e.PropertyName == "IsStoppable") view.EnableStopRequest(processTimeLogger.IsStoppable);
            if (e.PropertyName == "IsResetable") view.EnableResetRequest(processTimeLogger.IsResetable);
            if (e.PropertyName == "IsSaveable") view.EnableSaveToFileRequest(processTimeLogger.IsSaveable);
            if (e.PropertyName == "Status") view.DisplayStatus(processTimeLogger.Status);
        }


        #region Dispose
        public void Dispose() {
            // Disposes the logger passed in at construction, so it cannot be used afterwards by
            // anyone else who holds it.
            if (this.processTimeLogger != null) processTimeLogger.Dispose();
        }
        #endregion
    }
}
