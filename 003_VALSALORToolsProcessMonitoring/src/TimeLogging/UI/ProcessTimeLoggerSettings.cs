/*
 * Keeps one set of monitoring settings (process names, log text fields, trigger thresholds and
 * window flags) and moves it between three places. These are a PTL file read and written with
 * XmlSerializer, the main view through GetFrom and SetTo, and the user through open and save
 * dialogs from a service-located IUiDialogs. The parameterless Load and Save ask for a path and
 * then call the overloads that take one. PtlFilePath records the file an instance was last read
 * from or written to, and callers use it to tell a successful load from a failed or cancelled one.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.IO;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI {
    /// <summary>
    /// The settings of the ProcessTimeLogger, Reading/Writing to an XML-File
    /// </summary>
    [Serializable]
    public class ProcessTimeLoggerSettings {

        /// <summary>
        /// Set only after a successful load or save; on load it overwrites whatever path value the
        /// XML itself contained.
        /// </summary>
        public string PtlFilePath { get; set; }

        public string PrimaryProcess { get; set; }
        public List<string> AdditionalProcesses { get; set; }

        public string Group1 { get; set; }
        public string Group2 { get; set; }
        public string Infotext { get; set; }
        public string Logfile { get; set; }

        /// <summary>
        /// Stored as decimal; StartRequested in UserInterfaceLogic casts these values to int, which
        /// truncates, so 2.7 seconds becomes 2.
        /// </summary>
        public decimal StartTriggerCpuPercent { get; set; }
        public decimal StartTriggerSeconds { get; set; }

        public decimal StopTriggerCpuPercent { get; set; }
        public decimal StopTriggerSeconds { get; set; }
        public bool StopTriggerUiIsResponding { get; set; }
        public bool StopTriggerWaitForTitleChange { get; set; }

        public bool ManualStartStopMode { get; set; }

        public bool KeepOnTop { get; set; }
        
        #region Load and Save

        /// <summary>
        /// Resolved on each call rather than stored, so ServiceLocator must have an IUiDialogs
        /// registered whenever a dialog or error message is shown.
        /// </summary>
        private static IUiDialogs GetUiDialogs() {
            return ServiceLocator.Resolve<IUiDialogs>();
        }
        
        public static ProcessTimeLoggerSettings Load() {
            // Expands to "ProcessTimeLogger Files (*.ptl)|*.ptl|All Files (*.*)|*.*", a Windows
            // file-dialog filter made of two display/pattern pairs.
            string filter = string.Format("{0} (*.{1})|*.{1}|{2} (*.{3})|*.{3}",
                                          "ProcessTimeLogger Files", "ptl",
                                          "All Files", "*");
            string fileToLoad;
            // A cancelled dialog returns empty settings with a null PtlFilePath rather than null,
            // so callers must check the path, not the reference.
            if (!GetUiDialogs().ShowOpenFileDialog("*.ptl", filter, string.Empty, out fileToLoad)) {
                return new ProcessTimeLoggerSettings();
            }
            return Load(fileToLoad);
        }

        public static ProcessTimeLoggerSettings Load(string fileToLoad) {
            // Created up front so that a failing read still returns an object whose properties are
            // all at their defaults.
            ProcessTimeLoggerSettings settings = new ProcessTimeLoggerSettings();
            try {
                XmlSerializer mySerializer = new XmlSerializer(typeof(ProcessTimeLoggerSettings));
                using (StreamReader myReader = new StreamReader(fileToLoad)) {
                    settings = (ProcessTimeLoggerSettings)mySerializer.Deserialize(myReader);
                }
                // Reached only when deserialization succeeded, so a non-null path means the file
                // was actually read.
                settings.PtlFilePath = fileToLoad;

            } catch (Exception ex) {
                // Any error, such as a missing file or bad XML, is shown to the user and
                // swallowed, and the caller receives the empty instance.
                GetUiDialogs().MessageBoxShow("Error loading File", ex.Message);
            }
            return settings;
        }

        /// <returns>flag wether the file was saved or not</returns>
        public bool Save()  {
            string filter = string.Format("{0} (*.{1})|*.{1}|{2} (*.{3})|*.{3}",
                                          "ProcessTimeLogger Files", "ptl", "All Files", 
                                          "*");
            string fileToSaveTo;
            if (GetUiDialogs().ShowSaveFileDialog("*.ptl", filter, string.Empty, out fileToSaveTo)) {
                return Save(fileToSaveTo);
            }
            return false;
        }

        public bool Save(string fileToSaveTo) {
            try  {
                // GetType() serializes the runtime type of the instance being saved.
                XmlSerializer mySerializer = new XmlSerializer(GetType());
                // false overwrites an existing file instead of appending to it.
                using (StreamWriter myWriter = new StreamWriter(fileToSaveTo, false))  {
                    mySerializer.Serialize(myWriter, this);
                }
                // Updated after Serialize, so the written XML carries the previous PtlFilePath
                // value, which is null for an instance built by GetFrom.
                this.PtlFilePath = fileToSaveTo;
            } catch (Exception ex)  {
                GetUiDialogs().MessageBoxShow("Error saving File", ex.Message);
                return false;
            }
            return true;
        }
        #endregion

        #region To and From Main View
        
        public static ProcessTimeLoggerSettings GetFrom(IMainView mainView) {
            ProcessTimeLoggerSettings settings = new ProcessTimeLoggerSettings();
            
            settings.PrimaryProcess = mainView.PrimaryProcess;
            // Copied into a new list so that later edits in the view do not change these settings;
            // the List constructor throws if the view returns null.
            settings.AdditionalProcesses = new List<string>(mainView.AdditionalProcesses);
            
            settings.Group1 = mainView.Group1;
            settings.Group2 = mainView.Group2;

            settings.Infotext = mainView.Infotext;
            settings.Logfile = mainView.Logfile;

            settings.StartTriggerCpuPercent = mainView.StartTriggerCpuPercent;
            settings.StartTriggerSeconds = mainView.StartTriggerSeconds;

            settings.StopTriggerCpuPercent = mainView.StopTriggerCpuPercent;
            settings.StopTriggerSeconds = mainView.StopTriggerSeconds;

            settings.StopTriggerUiIsResponding = mainView.StopTriggerUiIsResponding;
            settings.StopTriggerWaitForTitleChange = mainView.StopTriggerWaitForTitleChange;

            settings.ManualStartStopMode = mainView.ManualStartStopMode;

            settings.KeepOnTop = mainView.KeepOnTop;

            return settings;
        }
        
        public void SetTo(IMainView mainView) {
            mainView.PrimaryProcess = this.PrimaryProcess;
            // Unlike GetFrom, this assigns the list without copying it.
            mainView.AdditionalProcesses = this.AdditionalProcesses;

            mainView.Group1 = this.Group1;
            mainView.Group2 = this.Group2;

            mainView.Infotext = this.Infotext;
            mainView.Logfile = this.Logfile;

            mainView.StartTriggerCpuPercent = this.StartTriggerCpuPercent;
            mainView.StartTriggerSeconds = this.StartTriggerSeconds;

            mainView.StopTriggerCpuPercent = this.StopTriggerCpuPercent;
            mainView.StopTriggerSeconds = this.StopTriggerSeconds;

            mainView.StopTriggerUiIsResponding = this.StopTriggerUiIsResponding;
            mainView.StopTriggerWaitForTitleChange = this.StopTriggerWaitForTitleChange;

            mainView.ManualStartStopMode = this.ManualStartStopMode;
            
            mainView.KeepOnTop = this.KeepOnTop;
        }

        #endregion To and From Main View
    }
}
