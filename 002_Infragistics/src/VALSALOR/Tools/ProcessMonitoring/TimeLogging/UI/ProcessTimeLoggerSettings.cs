/*
 * Holds the logger's form settings as one flat XML-serializable object, saved to and loaded from
 * .ptl files. The parameterless Load and Save ask for a path through IUiDialogs, then call the
 * overloads that take a path. Those overloads do the XmlSerializer work, show any exception in a
 * message box and record the path used in PtlFilePath. GetFrom copies an IMainView into a new
 * instance, and SetTo writes an instance back into a view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
	[Serializable]
	public class ProcessTimeLoggerSettings
	{
		public string PtlFilePath { get; set; }
		public string PrimaryProcess { get; set; }
		public List<string> AdditionalProcesses { get; set; }
		public string Group1 { get; set; }
		public string Group2 { get; set; }
		public string Infotext { get; set; }
		public string Logfile { get; set; }
		public decimal StartTriggerCpuPercent { get; set; }
		public decimal StartTriggerSeconds { get; set; }
		public decimal StopTriggerCpuPercent { get; set; }
		public decimal StopTriggerSeconds { get; set; }
		public bool StopTriggerUiIsResponding { get; set; }
		public bool StopTriggerWaitForTitleChange { get; set; }
		public bool ManualStartStopMode { get; set; }
		public bool KeepOnTop { get; set; }

		
		/// <summary>
		/// Resolved anew on each call rather than cached, so whatever IUiDialogs the ServiceLocator
		/// holds at that moment is used.
		/// </summary>
		private static IUiDialogs GetUiDialogs()
		{
			return ServiceLocator.Resolve<IUiDialogs>();
		}
		
		public static ProcessTimeLoggerSettings Load()
		{
			// Produces "ProcessTimeLogger Files (*.ptl)|*.ptl|All Files (*.*)|*.*", the
			// pipe-separated description and pattern pairs a file dialog filter expects.
			string filter = String.Format("{0} (*.{1})|*.{1}|{2} (*.{3})|*.{3}",
			                              "ProcessTimeLogger Files", "ptl",
			                              "All Files", "*");
			string fileToLoad;
			
			if (!GetUiDialogs().ShowOpenFileDialog("*.ptl", filter, "", out fileToLoad))
			{
				// A cancelled dialog yields fresh default settings, not null.
				return new ProcessTimeLoggerSettings();
			}
			
			return Load(fileToLoad);
		}
		
		/// <summary>
		/// File and XML errors don't escape: on failure the message is shown and a default instance
		/// with a null PtlFilePath is returned.
		/// </summary>
		public static ProcessTimeLoggerSettings Load(string fileToLoad)
		{
			var o = new ProcessTimeLoggerSettings();
			
			try
			{
				var x = new XmlSerializer(typeof(ProcessTimeLoggerSettings));
				using(var reader = new StreamReader(fileToLoad))
				{
					o = (ProcessTimeLoggerSettings) x.Deserialize(reader);
				}
				
				// The path comes from where the file was actually read, replacing any PtlFilePath
				// stored inside the XML.
				o.PtlFilePath = fileToLoad;
			}
			catch (Exception loadEx)
			{
				GetUiDialogs().MessageBoxShow("Error loading File", loadEx.Message);
			}
			
			return o;
		}
		
		public bool Save()
		{
			string filter = String.Format("{0} (*.{1})|*.{1}|{2} (*.{3})|*.{3}",
			                              "ProcessTimeLogger Files", "ptl",
			                              "All Files", "*");
			string fileToSave;
			
			if (GetUiDialogs().ShowSaveFileDialog("*.ptl", filter, "", out fileToSave))
			{
				return Save(fileToSave);
			}
			
			return false;
		}
		
		public bool Save(string fileToSaveTo)
		{
			try
			{
				XmlSerializer x = new XmlSerializer(this.GetType());
				// false overwrites an existing file instead of appending to it.
				using(StreamWriter writer = new StreamWriter(fileToSaveTo, false))
				{
					x.Serialize(writer, this);
				}
				
				// Set only after a successful write; because serialization runs first, the file
				// itself holds the previous PtlFilePath.
				PtlFilePath = fileToSaveTo;
			}
			catch (Exception saveEx)
			{
				GetUiDialogs().MessageBoxShow("Error saving File", saveEx.Message);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// PtlFilePath is left null here; Save fills it in.
		/// </summary>
		public static ProcessTimeLoggerSettings GetFrom(IMainView mainView)
		{
			var settings = new ProcessTimeLoggerSettings();
			settings.PrimaryProcess = mainView.PrimaryProcess;
			// Copies the view's sequence into a new list so the snapshot doesn't change along with
			// the view; the List constructor throws if the view returns null.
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

		public void SetTo(IMainView mainView)
		{
			mainView.PrimaryProcess = PrimaryProcess;
			// Unlike GetFrom, the list reference itself is handed to the view, and PtlFilePath is
			// not pushed.
			mainView.AdditionalProcesses = AdditionalProcesses;
			mainView.Group1 = Group1;
			mainView.Group2 = Group2;
			mainView.Infotext = Infotext;
			mainView.Logfile = Logfile;
			mainView.StartTriggerCpuPercent = StartTriggerCpuPercent;
			mainView.StartTriggerSeconds = StartTriggerSeconds;
			mainView.StopTriggerCpuPercent = StopTriggerCpuPercent;
			mainView.StopTriggerSeconds = StopTriggerSeconds;
			mainView.StopTriggerUiIsResponding = StopTriggerUiIsResponding;
			mainView.StopTriggerWaitForTitleChange = StopTriggerWaitForTitleChange;
			mainView.ManualStartStopMode = ManualStartStopMode;
			mainView.KeepOnTop = KeepOnTop;
		}
	}
}
