/*
 * Mediates between an IMainView and an IProcessTimeLogger. The constructor fills the view from an
 * optional settings file, then from command-line values, wires view requests to logger calls and
 * logger events to log lines, and binds status labels to logger properties. A start, requested by
 * the view or through Start, reads the trigger fields from the view, starts the logger and only
 * then binds the per-process labels. ptlSettings remembers the last loaded or saved settings so a
 * plain save can reuse their path, and logger PropertyChanged notifications switch the view's
 * buttons and status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
	public class UserInterfaceLogic : IUserInterfaceLogic, IDisposable
	{
		private readonly IMainView view;
		private readonly IProcessTimeLogger processTimeLogger;
		/// <summary>
		/// Null until a load or a successful save; its PtlFilePath is where a plain save writes.
		/// </summary>
		private ProcessTimeLoggerSettings ptlSettings;

		public UserInterfaceLogic(IMainView view, CommandlineArguments clArgs, IProcessTimeLogger processTimeLogger)
		{
			this.view = view;
			this.processTimeLogger = processTimeLogger;
			
			// Init values from clArgs:
			if (clArgs.SettingsFile != null)
			{
				// Loaded first so that any explicit command-line value below overrides the file's
				// value.
				LoadSettings(clArgs.SettingsFile);
			}
			
			if (clArgs.PrimaryProcess != null)
			{
				view.PrimaryProcess = clArgs.PrimaryProcess;
			}
			if (clArgs.AdditionalProcesses != null)
			{
				view.AdditionalProcesses = clArgs.AdditionalProcesses;
			}
			if (clArgs.Group1 != null)
			{
				view.Group1 = clArgs.Group1;
			}
			if (clArgs.Group2 != null)
			{
				view.Group2 = clArgs.Group2;
			}
			if (clArgs.InfoText != null)
			{
				view.Infotext = clArgs.InfoText;
			}
			if (clArgs.LogFile != null)
			{
				view.Logfile = clArgs.LogFile;
			}
			
			// Applied only when a start trigger was given on the command line; otherwise the view
			// keeps its own or the file's values.
			if (clArgs.StartTriggerField != null)
			{
				CommandlineArguments.StartTriggerOptions startTrigger = clArgs.GetStartTrigger();
				view.StartTriggerCpuPercent = (decimal)startTrigger.CpuPercentHigherThen;
				view.StartTriggerSeconds = (decimal)startTrigger.Seconds;
			}
			
			if (clArgs.StopTriggerField != null)
			{
				CommandlineArguments.StopTriggerOptions stopTrigger = clArgs.GetStopTrigger();
				view.StopTriggerCpuPercent = (decimal)stopTrigger.CpuPercentLowerThen;
				view.StopTriggerSeconds = (decimal)stopTrigger.Seconds;
				view.StopTriggerUiIsResponding = stopTrigger.Responding;
				view.StopTriggerWaitForTitleChange = stopTrigger.WaitForTitleChange;
			}
			
			// ProcessTimeLogger events
			this.processTimeLogger.ProcessFound += (s, e) => view.AddLogLine(string.Format("Process found: {0} ({1})", e.Process.ProcessName, e.Process.Id));
			this.processTimeLogger.Started += (s, e) => view.AddLogLine(string.Format("Started the measuring process"));
			this.processTimeLogger.Stopped += (s, e) => view.AddLogLine(string.Format("Stopped the measuring process"));
			
			// Bind some Properties from processTimeLogger to view
			view.BindControlProperty(MainViewControlName.StartTimeDisplay, processTimeLogger, "StartTime");
			view.BindControlProperty(MainViewControlName.MeasureDurationDisplay, processTimeLogger, "MeasureDuration");
			view.BindControlProperty(MainViewControlName.EndTimeDisplay, processTimeLogger, "EndTime");
			
			view.BindControlProperty(MainViewControlName.SystemCpuUsageLabel, processTimeLogger.SystemPerformance.CpuUsage, "Current");
			view.BindControlProperty(MainViewControlName.SystemMemoryUsageLabel, processTimeLogger.SystemPerformance.MemoryFreeKBytes, "Current");
			
			// View Event Methods
			view.StartRequest += (s, e) => StartRequested();
			view.StopRequest += (s, e) => processTimeLogger.Stop();
			// Stopped now has two handlers: the log line above and this one, which re-raises it as
			// this class's own Stopped event.
			this.processTimeLogger.Stopped += (s, e) => OnStopped();
			view.ManualStartStopValueChanged += (s, e) => processTimeLogger.ManualStartStopMode = view.ManualStartStopMode;
			view.ResetRequest += (s, e) => processTimeLogger.Reset();
			// Info text and groups are read from the view when saving is requested, not when the
			// constructor ran; clArgs is captured by the lambda.
			view.SaveToFileRequest += (s, e) => processTimeLogger.SaveMeasureValues(view.Infotext, view.Group1, view.Group2, clArgs.NoUserAndSystemLog);
			view.LoadSettingsRequest += (s, e) => LoadSettings();
			view.SaveSettingsRequest += (s, e) => SaveSettings();
			view.SaveSettingsAsRequest += (s, e) => SaveSettings(true);
			view.ShowHelpRequest += (s, e) => view.ShowHelp();
			
			// Shows nothing while the logger has no primary process or that process logger has no
			// Process yet.
			view.PrimaryProcessInfoRequest += (s, e) => {
				if (processTimeLogger.PrimaryProcess != null
				    && processTimeLogger.PrimaryProcess.Process != null)
				{
					view.ShowProcessInfo(processTimeLogger.PrimaryProcess.Process);
				}
			};
			// Collects only loggers that have a Process; an empty list is still passed to the
			// view.
			view.AdditionalProcessesInfoRequest += (s, e) => {
				if (processTimeLogger.AdditionalProcesses != null
				    && processTimeLogger.AdditionalProcesses.ProcessLoggers != null)
				{
					var processes = new List<Process>();
					foreach(var logger in processTimeLogger.AdditionalProcesses.ProcessLoggers)
					{
						if (logger != null
						    && logger.Process != null)
						{
							processes.Add(logger.Process);
						}
					}
					view.ShowProcessInfo(processes);
				}
			};
			
			// ProcessTimeLogger Property Change events
			this.processTimeLogger.PropertyChanged += ProcessTimeLoggerPropertyChanged;
		}

		void LoadSettings(string settingsFile = null)
		{
			// No path means asking the user through the open-file dialog; a given path is loaded
			// directly.
			ptlSettings = (settingsFile == null) ? ProcessTimeLoggerSettings.Load() : ProcessTimeLoggerSettings.Load(settingsFile);
			if (ptlSettings == null)
			{
				return;
			}
			ptlSettings.SetTo(view);
			
			view.SetTitle(Path.GetFileName(ptlSettings.PtlFilePath));
			view.AddLogLine("Loaded settings from: " + ptlSettings.PtlFilePath);
		}
		
		void SaveSettings(bool? saveAs = null)
		{
			var currentSettings = ProcessTimeLoggerSettings.GetFrom(view);
			bool saved;
			// Save As, or no settings loaded or saved yet, asks for a path; otherwise the current
			// view state overwrites the previously used file without asking.
			if (ptlSettings == null
			    || saveAs == true)
			{
				saved = currentSettings.Save();
			}
			else
			{
				saved = currentSettings.Save(ptlSettings.PtlFilePath);
			}
			
			if (saved)
			{
				view.SetTitle(Path.GetFileName(currentSettings.PtlFilePath));
				view.AddLogLine("Saved settings to: " + currentSettings.PtlFilePath);
				// Remembered only on success, so the next plain save targets the newly chosen
				// file.
				ptlSettings = currentSettings;
			}
		}

		/// <summary>
		/// Takes the same path as the view's start request, for callers outside the view.
		/// </summary>
		public void Start()
		{
			StartRequested();
		}

		/// <summary>
		/// The decimal view values are cast to int, which truncates: a seconds field of 2.9 becomes
		/// 2.
		/// </summary>
		void StartRequested()
		{
			// Configure Logic with View settings
			var startTriggerConditions = new TriggerConditions {
				CpuUsagePercentHigherThen = (int)view.StartTriggerCpuPercent,
				SecondsTheConditionsHaveToBeTrue = (int) view.StartTriggerSeconds
			};
			
			var stopTriggerConditions = new TriggerConditions {
				CpuUsagePercentLowerThen = (int)view.StopTriggerCpuPercent,
				PrimaryProcessIsResponding = view.StopTriggerUiIsResponding,
				WaitUntilWindowTitleChanges = view.StopTriggerWaitForTitleChange,
				SecondsTheConditionsHaveToBeTrue = (int) view.StopTriggerSeconds
			};
			
			var startInfo = new ProcessTimeLoggerStartInformation {
				PrimaryProcessName = view.PrimaryProcess,
				AdditionalProcessNames = view.AdditionalProcesses,
				LoggingStartTriggerConditions = startTriggerConditions,
				LoggingStopTriggerConditions = stopTriggerConditions
			};
			
			// Left null when the view gives no log file, so the logger receives a null
			// configuration.
			ProcessTimeLoggerConfiguration loggerConfiguration = null;
			FileInfo logfileInfo = view.LogfileInfo;
			if (logfileInfo != null)
			{
				loggerConfiguration = new ProcessTimeLoggerConfiguration { LogFile = logfileInfo };
			}
			
			// Start the actual logging
			processTimeLogger.Start(startInfo, loggerConfiguration);
			
			// some more bindings:
			view.BindControlProperty(MainViewControlName.PrimaryProcessCpuUsageLabel, processTimeLogger.PrimaryProcess.CpuUsage, "Current");
			// Like the line above, these bindings come after Start and read the logger's
			// PrimaryProcess and AdditionalProcesses objects as they stand once it has started.
			view.BindControlProperty(MainViewControlName.PrimaryProcessMemoryUsageLabel, processTimeLogger.PrimaryProcess.MemoryUsage, "Current");
			view.BindControlProperty(MainViewControlName.PrimaryProcessIsRespondingLabel, processTimeLogger.PrimaryProcess, "IsResponding");
			view.BindControlProperty(MainViewControlName.PrimaryProcessHasExitedLabel, processTimeLogger.PrimaryProcess, "HasExited");
			
			view.BindControlProperty(MainViewControlName.AdditionalProcessesCpuUsageLabel, processTimeLogger.AdditionalProcesses.CpuUsage, "Current");
			view.BindControlProperty(MainViewControlName.AdditionalProcessesMemoryUsageLabel, processTimeLogger.AdditionalProcesses.MemoryUsage, "Current");
		}

		public event EventHandler Stopped;
		
		protected void OnStopped()
		{
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call can't leave a null to invoke.
			var handler = Stopped;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}
		
		/// <summary>
		/// Each branch matches one property name string exactly, so a renamed logger property stops
		/// updating the view without any error.
		/// </summary>
		private void ProcessTimeLoggerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsStartable")
			{
				view.EnableStartRequest(processTimeLogger.IsStartable);
			}
			if (e.PropertyName == "IsStoppable")
			{
				view.EnableStopRequest(processTimeLogger.IsStoppable);
			}
			if (e.PropertyName == "IsResetable")
			{
				view.EnableResetRequest(processTimeLogger.IsResetable);
			}
			if (e.PropertyName == "IsSaveable")
			{
				view.EnableSaveToFileRequest(processTimeLogger.IsSaveable);
			}
			
			if (e.PropertyName == "Status")
			{
				view.DisplayStatus(processTimeLogger.Status);
			}
		}

		/// <summary>
		/// Disposes the injected logger; the view is not disposed here.
		/// </summary>
		public void Dispose()
		{
			if (this.processTimeLogger != null) { this.processTimeLogger.Dispose(); }
		}
	}
}
