/*
 * Declares the main window as the logic uses it. Settings and trigger values are plain get/set
 * properties. The view raises a request event for each user action. The logic answers by enabling
 * or disabling those requests, adding log lines, setting the title, showing status or process
 * details, and binding named displays to data sources.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
    /// <summary>
    /// The main window as UserInterfaceLogic sees it.
    /// </summary>
    public interface IMainView
    {
        string PrimaryProcess { get; set; }
        /// <summary>
        /// Never null when read.
        /// </summary>
        IEnumerable<string> AdditionalProcesses { get; set; }
        string Group1 { get; set; }
        string Group2 { get; set; }
        string Infotext { get; set; }
        string Logfile { get; set; }
        /// <summary>
        /// null when Logfile is blank
        /// </summary>
        FileInfo LogfileInfo { get; }

        /// <summary>
        /// The start and stop trigger thresholds are decimals, as numeric input controls usually
        /// hold them.
        /// </summary>
        decimal StartTriggerCpuPercent { get; set; }
        decimal StartTriggerSeconds { get; set; }
        decimal StopTriggerCpuPercent { get; set; }
        decimal StopTriggerSeconds { get; set; }
        /// <summary>
        /// Extra stop conditions that can be switched on beside the CPU and seconds thresholds.
        /// </summary>
        bool StopTriggerUiIsResponding { get; set; }
        bool StopTriggerWaitForTitleChange { get; set; }
        bool ManualStartStopMode { get; set; }
        bool KeepOnTop { get; set; }

        void AddLogLine(string line);
        void SetTitle(string title);
        void ShowHelp();
        void ShowProcessInfo(Process process);
        void ShowProcessInfo(IEnumerable<Process> processes);
        /// <summary>
        /// controlName picks one of the MainViewControlName displays; dataSource and dataMember
        /// name the object and the member that display shows.
        /// </summary>
        void BindControlProperty(MainViewControlName controlName, object dataSource, string dataMember);
        /// <summary>
        /// Each Enable call pairs with the request event of the same name, so the logic decides
        /// which actions the user may ask for.
        /// </summary>
        void EnableStartRequest(bool enable);
        void EnableStopRequest(bool enable);
        void EnableResetRequest(bool enable);
        void EnableSaveToFileRequest(bool enable);
        void DisplayStatus(LoggerStatus status);

        event EventHandler StartRequest;
        event EventHandler StopRequest;
        event EventHandler ResetRequest;
        event EventHandler SaveToFileRequest;
        event EventHandler LoadSettingsRequest;
        event EventHandler SaveSettingsRequest;
        event EventHandler SaveSettingsAsRequest;
        event EventHandler ShowHelpRequest;
        event EventHandler PrimaryProcessInfoRequest;
        event EventHandler AdditionalProcessesInfoRequest;
        /// <summary>
        /// Raised when the ManualStartStopMode value changes, so the logic can react to the switch
        /// at once.
        /// </summary>
        event EventHandler ManualStartStopValueChanged;
    }

    /// <summary>
    /// The displays of the main view that can be bound to a data source.
    /// </summary>
    public enum MainViewControlName
    {
        StartTimeDisplay,
        MeasureDurationDisplay,
        EndTimeDisplay,
        SystemCpuUsageLabel,
        SystemMemoryUsageLabel,
        PrimaryProcessCpuUsageLabel,
        PrimaryProcessMemoryUsageLabel,
        PrimaryProcessIsRespondingLabel,
        PrimaryProcessHasExitedLabel,
        AdditionalProcessesCpuUsageLabel,
        AdditionalProcessesMemoryUsageLabel
    }
}
