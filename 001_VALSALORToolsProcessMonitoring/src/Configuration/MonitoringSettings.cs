using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.Configuration
{
   /// <summary>
   /// a class with all settings, that can be done for process monitoring
   /// </summary>
   public class MonitoringSettings
   {
      /// <summary>
      /// All nested rule objects are created here, so a new settings object has no null sections.
      /// </summary>
      public MonitoringSettings()
      {
         ProcessSpecification_lp = new ProcessSpecification();
         killChildProcesses_lp = false;
         simulateProcessTermination_lp = false;
         TerminationTriggerRules_lp = new TerminationTriggerRules();
      }

      private ProcessSpecification ProcessSpecification_lp;
      public ProcessSpecification ProcessSpecification
      {
         get { return ProcessSpecification_lp; }
         set { ProcessSpecification_lp = value; }
      }

      /// <summary>
      /// If enabled, all child processes will be killed, too.
      /// </summary>
      private bool killChildProcesses_lp;
      public bool killChildProcesses
      {
         get { return killChildProcesses_lp; }
         set { killChildProcesses_lp = value; }
      }

      /// <summary>
      /// If set to "true", no process should be killed. Instead we only write a log message.
      /// </summary>
      private bool simulateProcessTermination_lp;
      public bool simulateProcessTermination
      {
         get { return simulateProcessTermination_lp; }
         set { simulateProcessTermination_lp = value; }
      }

      private TerminationTriggerRules TerminationTriggerRules_lp;
      public TerminationTriggerRules TerminationTriggerRules
      {
         get { return TerminationTriggerRules_lp; }
         set { TerminationTriggerRules_lp = value; }
      }
   }

   /// <summary>
   /// specifies how to find the process
   /// </summary>
   public class ProcessSpecification
   {
      private int ProcessId_lp;
      private string ProcessName_lp;
      private int parentProcessId_lp;
      private System.TimeSpan waitForProcess_lp;

      public ProcessSpecification()
      {
         ProcessId_lp = -1;
         ProcessName_lp = string.Empty;
         parentProcessId_lp = 0;
         waitForProcess_lp = System.TimeSpan.MinValue;
      }


      /// <summary>
      /// specifies the Process ID, if known. If pressent, Process ID locating is used.
      /// </summary>
      /// <remarks>Will be ignored when a parent process id is specified</remarks>
      public int ProcessId
      {
         get { return ProcessId_lp; }
         set { ProcessId_lp = value; }
      }

      /// <summary>
      /// specifies the name of the process, to locate, when a process ID is not known
      /// </summary>
      public string ProcessName
      {
         get { return ProcessName_lp; }
         set { ProcessName_lp = value; }
      }


      /// <summary>
      /// specifies the Process ID, if known. If pressent, Process ID locating is used.
      /// </summary>
      /// <remarks>If specified, has precedence over the process name</remarks>
      public int parentProcessId
      {
         get { return parentProcessId_lp; }
         set { parentProcessId_lp = value; }
      }

      /// <summary>
      /// specifies, how long to wait for the process. If equal TimeSpan(-1), the process is searched only once at beginning, and not waited for.
      /// </summary>
      public System.TimeSpan waitForProcess
      {
         get { return waitForProcess_lp; }
         set { waitForProcess_lp = value; }
      }
   }

   /// <summary>
   /// the rules, a process monitoring loop check, to decide, if the process should be terminated.
   /// </summary>
   public class TerminationTriggerRules
   {
      public TerminationTriggerRules()
      {
         runtimeLimit_lp = System.TimeSpan.MinValue;
         noRespondingGuiTimespan_lp = System.TimeSpan.MinValue;
         CpuUsage_lp = new CpuUsage();
         MemoryUsage_lp = new MemoryUsage();
         FileMonitoring_lp = new FileMonitoring();
      }

      /// <summary>
      /// the maximium time to run. If exceeded, the process should be terminated.
      /// </summary>
      private System.TimeSpan runtimeLimit_lp;
      public System.TimeSpan runtimeLimit
      {
         get { return runtimeLimit_lp; }
         set { runtimeLimit_lp = value; }
      }

      /// <summary>
      /// the maxium timespan, a Gui-Application is not allowed to stop responding to the system.
      /// If the window stops responding for a longer timespan, the process should be terminated.
      /// </summary>
      private System.TimeSpan noRespondingGuiTimespan_lp;
      public System.TimeSpan noRespondingGuiTimespan
      {
         get { return noRespondingGuiTimespan_lp; }
         set { noRespondingGuiTimespan_lp = value; }
      }

      /// <summary>
      /// the cpu related process monitoring rules
      /// </summary>
      private CpuUsage CpuUsage_lp;
      /// <summary>
      /// CpuUsage, MemoryUsage and FileMonitoring have no setter. Callers change the instances made
      /// in the constructor, so these getters never return null.
      /// </summary>
      public CpuUsage CpuUsage
      {
         get { return CpuUsage_lp; }
      }

      /// <summary>
      /// the memory related process monitoring rules
      /// </summary>
      private MemoryUsage MemoryUsage_lp;
      public MemoryUsage MemoryUsage
      {
         get { return MemoryUsage_lp; }
      }

      /// <summary>
      /// the file related monitoring rules
      /// </summary>
      private FileMonitoring FileMonitoring_lp;
      public FileMonitoring FileMonitoring
      {
         get { return FileMonitoring_lp; }
      }
   }

   /// <summary>
   /// all parameters for Cpu usage related process monitoring
   /// </summary>
   public class CpuUsage
   {
      public CpuUsage()
      {
         LowPercent = new UnitsWithTimespan();
         HighPercent = new UnitsWithTimespan();
         StaticPercentOffset = new UnitsWithTimespan();
         ThreadCpuCoreHighPercent = new UnitsWithTimespan();
      }

      /// <summary>
      /// Cores reads 0 until the setter runs, because the constructor does not set it.
      /// </summary>
      private int Cores_lp;
      /// <summary>
      /// defines the count of Processor Cores, that are available for the monitored process.
      /// </summary>
      public int Cores
      {
         get { return Cores_lp; }
         set
         {
            // Only 0 and counts above the machine's are replaced. Example with 8 logical
            // processors: 0 or 12 becomes 8, and 4 stays 4.
            if ((value == 0) || (value > System.Environment.ProcessorCount))
            {
               Cores_lp = System.Environment.ProcessorCount;
            }
            else
            {
               Cores_lp = value;
            }
         }
      }

      /// <summary>
      /// These are public fields, not properties. Callers can replace the instances made in the
      /// constructor, including with null.
      /// </summary>
      public UnitsWithTimespan LowPercent;
      public UnitsWithTimespan HighPercent;
      public UnitsWithTimespan StaticPercentOffset;
      public UnitsWithTimespan ThreadCpuCoreHighPercent;
   }

   /// <summary>
   /// all parameters for Memory usage related process monitoring
   /// </summary>
   public class MemoryUsage
   {
      public MemoryUsage()
      {
         LowMb = new UnitsWithTimespan();
         HighMb = new UnitsWithTimespan();
         StaticMbOffset = new UnitsWithTimespan();
      }

      public bool UsePrivateWorkingSet;
      public UnitsWithTimespan LowMb;
      public UnitsWithTimespan HighMb;
      public UnitsWithTimespan StaticMbOffset;
   }

   /// <summary>
   /// a general class for all settings with a value and a time constant
   /// </summary>
   public class UnitsWithTimespan
   {
      /// <summary>
      /// timespan is not set here, so it starts at TimeSpan.Zero. averagingTimespan starts at
      /// TimeSpan.MinValue and units at -1.
      /// </summary>
      public UnitsWithTimespan()
      {
         units = -1;
         averagingTimespan = System.TimeSpan.MinValue;
      }

      public double units;
      public System.TimeSpan timespan;
      public System.TimeSpan averagingTimespan;
   }

   /// <summary>
   /// specifys the behaviour of File-Triggering
   /// </summary>
   public class FileMonitoring
   {
      public FileMonitoring()
      {
         LastModifiedDateChanges_lp = new FileMonitoringDetails<System.TimeSpan>();
         ContainingText_lp = new FileMonitoringDetails<System.Collections.Generic.IEnumerable<string>>();
      }

      private bool IncludingExistingFiles_lp;
      /// <summary>
      /// if set, the process monitoring loop should include existing files in its monitoring. If not set, only newly generated files should matter.
      /// </summary>
      public bool IncludingExistingFiles
      {
         get { return IncludingExistingFiles_lp; }
         set { IncludingExistingFiles_lp = value; }
      }

      private FileMonitoringDetails<System.TimeSpan> LastModifiedDateChanges_lp;
      /// <summary>
      /// defines the trigger rules of "LastModifiedDateChanges" on a file or directory.
      /// </summary>
      public FileMonitoringDetails<System.TimeSpan> LastModifiedDateChanges
      {
         get { return LastModifiedDateChanges_lp; }
      }

      private FileMonitoringDetails<System.Collections.Generic.IEnumerable<string>> ContainingText_lp;
      /// <summary>
      /// defines the trigger rules of "ContainingText" change on a file.
      /// </summary>
      public FileMonitoringDetails<System.Collections.Generic.IEnumerable<string>> ContainingText
      {
         get { return ContainingText_lp; }
      }
   }
   
   /// <summary>
   /// the data needed for a file or directory monitoring
   /// </summary>
   /// <typeparam name="TTriggerData">the data for the "TriggerOnChange"</typeparam>
   public class FileMonitoringDetails<TTriggerData>
   {
      /// <summary>
      /// FileMask, pathWithFileMask and TriggerData start at their defaults until
      /// SetPathWithFileMask or the TriggerData setter runs.
      /// </summary>
      public FileMonitoringDetails()
      {
         Directory_lp = null;
      }

      /// <summary>
      /// set's the filemask for triggering
      /// </summary>
      public void SetPathWithFileMask(string pathWithFileMask_p)
      {
         // Splits the argument into folder and mask, e.g. C:\logs\*.txt gives C:\logs and *.txt.
         try
         {
            string Path_local = System.IO.Path.GetDirectoryName(pathWithFileMask_p);
            string Filemask_local = System.IO.Path.GetFileName(pathWithFileMask_p);
            // This is assigned only after both splits succeed. If either split throws, this keeps
            // its earlier value while the catch resets Directory, FileMask and TriggerData.
            pathWithFileMask_lp = pathWithFileMask_p;

            // A missing folder, or a null folder from a root-only or null argument, fails this
            // check. Directory and FileMask then keep their earlier values while pathWithFileMask
            // already holds the new one.
            if (System.IO.Directory.Exists(Path_local))
            {
               Directory_lp = new System.IO.DirectoryInfo(Path_local);
               FileMask_lp = Filemask_local;
            };
         }       
         catch (System.Exception ex)
         {
            // set default values
            Directory_lp = null;
            FileMask_lp = "";
            TriggerData_lp = default(TTriggerData);
         }
      }

      private System.IO.DirectoryInfo Directory_lp;
      public System.IO.DirectoryInfo Directory
      {
         get { return Directory_lp; }
      }

      private string FileMask_lp;
      public string FileMask
      {
         get { return FileMask_lp; }
      }

      private string pathWithFileMask_lp;
      public string pathWithFileMask
      {
         get { return pathWithFileMask_lp; }
      }

      private TTriggerData TriggerData_lp;
      public TTriggerData TriggerData
      {
         get { return TriggerData_lp; }
         set { TriggerData_lp = value; }
      }
   }
}
