/*
 * The command line front end. Run has the parser fill the attributed fields of this instance, then
 * GetMonitoringSettings copies them into a MonitoringSettings object. SetRule and ParseNumber turn
 * the "value;seconds;averaging" lists into rule values. Run then runs a ProcessMonitor whose
 * events print to the console, and prints the result. The exit code is 0 after monitoring or
 * --help, and 1 when parsing fails or a value is invalid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommandLine;
using CommandLine.Text;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using VALSALOR.Tools.ProcessMonitoring.Results;

namespace VALSALOR.Tools.ProcessMonitoring
{
	/// <summary>
	/// The process monitor program: reads its options from the command line, builds the
	/// MonitoringSettings from them, runs the ProcessMonitor and prints what happens.
	/// </summary>
	public class Main
	{
		#region define commandline options
		/// <summary>
		/// The parser fills these fields in Run. The nullable fields stay null when their option is
		/// absent, which lets GetMonitoringSettings keep the defaults.
		/// </summary>
		[Option(null, "processId",
			HelpText = "[int] The id of the process to monitor")]
		public int? ProcessId = null;

		[Option(null, "processName",
			HelpText = "[string] The name of the process to monitor, when no process id is given")]
		public string ProcessName = null;

		[Option(null, "parentProcessId",
			HelpText = "[int] With --processName: the id of the parent of the process; -1 any parent, 0 (default) the parent of this monitor")]
		public int? ParentProcessId = null;

		[Option(null, "waitForProcessSeconds",
			HelpText = "[seconds] Wait that long for a new process with the name to start; when omitted the process has to be running")]
		public double? WaitForProcessSeconds = null;

		[Option(null, "cpuCores",
			HelpText = "[int] The count of processor cores the process may use; omitted or 0: all of the machine")]
		public int? CpuCores = null;

		[Option(null, "killChildProcesses",
			HelpText = "Kill the child processes of the process, too")]
		public bool KillChildProcesses = false;

		[Option(null, "simulateTermination",
			HelpText = "Only report the termination, leave the process running")]
		public bool SimulateTermination = false;

		[Option(null, "titleExtension",
			HelpText = "[string] A text added to the console title of the monitor")]
		public string TitleExtension = null;

		[Option(null, "runtimeLimitSeconds",
			HelpText = "[seconds] Terminate the process when it runs longer")]
		public double? RuntimeLimitSeconds = null;

		[Option(null, "guiNotRespondingSeconds",
			HelpText = "[seconds] Terminate the process when its GUI does not respond that long")]
		public double? GuiNotRespondingSeconds = null;

		/// <summary>
		/// List options receive their value split on ';', so "--cpuUsageLow 5;30;2" gives
		/// ["5","30","2"], which SetRule reads by position.
		/// </summary>
		[OptionList(null, "cpuUsageLow", Separator = ';',
			HelpText = "[percent;seconds;averaging seconds] Terminate when the CPU usage is lower for the seconds; averaging defaults to 1 second (as for all rules below)")]
		public List<string> CpuUsageLow = null;

		[OptionList(null, "cpuUsageHigh", Separator = ';',
			HelpText = "[percent;seconds;averaging seconds] Terminate when the CPU usage is higher for the seconds")]
		public List<string> CpuUsageHigh = null;

		[OptionList(null, "cpuUsageStaticOffset", Separator = ';',
			HelpText = "[percent;seconds;averaging seconds] Terminate when the CPU usage stays within the percent of one value for the seconds")]
		public List<string> CpuUsageStaticOffset = null;

		[OptionList(null, "threadCpuCoreUsageHigh", Separator = ';',
			HelpText = "[percent;seconds;averaging seconds] Terminate when one thread uses more of a core for the seconds")]
		public List<string> ThreadCpuCoreUsageHigh = null;

		[OptionList(null, "memoryUsageLow", Separator = ';',
			HelpText = "[MB;seconds;averaging seconds] Terminate when the memory usage is lower for the seconds")]
		public List<string> MemoryUsageLow = null;

		[OptionList(null, "memoryUsageHigh", Separator = ';',
			HelpText = "[MB;seconds;averaging seconds] Terminate when the memory usage is higher for the seconds")]
		public List<string> MemoryUsageHigh = null;

		[OptionList(null, "memoryUsageStaticOffset", Separator = ';',
			HelpText = "[MB;seconds;averaging seconds] Terminate when the memory usage stays within the MB of one value for the seconds")]
		public List<string> MemoryUsageStaticOffset = null;

		[Option(null, "usePrivateWorkingSet",
			HelpText = "The memory rules use the private working set instead of the whole working set")]
		public bool UsePrivateWorkingSet = false;

		[OptionList(null, "fileLastWriteTime", Separator = ';',
			HelpText = "[path with file mask;seconds] Terminate when no matching file was written for the seconds")]
		public List<string> FileLastWriteTime = null;

		[OptionList(null, "fileContainsText", Separator = ';',
			HelpText = "[path with file mask;text;text] Terminate when a matching file gets one of the texts")]
		public List<string> FileContainsText = null;

		[Option(null, "includeExistingFiles",
			HelpText = "The file rules also watch the files that exist at the start")]
		public bool IncludeExistingFiles = false;

		[Option("h", "help",
			HelpText = "shows this help screen")]
		public bool Help = false;
		#endregion

		/// <summary>
		/// Returns the usage text of the options, wrapped to the width.
		/// </summary>
		public static string GetUsageText(int maxLineWidth)
		{
			HelpText helpText = new HelpText("VALSALOR.Tools.ProcessMonitoring");
			helpText.MaximumDisplayWidth = maxLineWidth;
			helpText.AdditionalNewLineAfterOption = true;
			// Reads the attributes of a fresh Main, so the help lists every option field above
			// with its HelpText and shows no parsed values.
			helpText.AddOptions(new Main());
			return helpText.ToString();
		}

		/// <summary>
		/// Parses the arguments, monitors the process and prints the result; returns 1 when the
		/// arguments are wrong.
		/// </summary>
		public int Run(string[] args)
		{
			CommandLineParser parser = new CommandLineParser(new CommandLineParserSettings(false, false));
			MonitoringSettings settings = null;
			try
			{
				// settings stays null when parsing fails or --help is given, and both cases print
				// the usage text below.
				if (parser.ParseArguments(args, this) && !Help)
				{
					settings = GetMonitoringSettings();
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentOutOfRangeException)
			{
				Console.WriteLine("Invalid value: " + ex.Message);
			}
			if (settings == null)
			{
				Console.WriteLine(GetUsageText(79));
				return Help ? 0 : 1;
			}

			if (TitleExtension != null)
			{
				// Appends to the current console title instead of replacing it.
				Console.Title = Console.Title + " " + TitleExtension;
			}

			// All handlers are attached before Run so that they see every event Run raises.
			ProcessMonitor processMonitor = new ProcessMonitor();
			processMonitor.SearchingForProcess += (sender, e) => Console.WriteLine("Searching for the process, waiting {0}", e.WaitTime);
			processMonitor.ProcessLocated += (sender, e) => Console.WriteLine("Process located: {0} ({1})", e.LocatedProcess.Id, e.LocatedProcess.ProcessName);
			// MonitorConditionsInfo is read only when monitoring starts, when the monitored
			// conditions are known.
			processMonitor.ProcessMonitoringStarted += (sender, e) => Console.WriteLine("Monitoring started: {0}", string.Join("; ", processMonitor.MonitorConditionsInfo));
			processMonitor.AbortConditionMonitorTriggered += (sender, e) => Console.WriteLine("Rule triggered: {0} {1}", e.SourceFriendlyName, e.SourceMonitoringConditions);
			processMonitor.KillingProcess += (sender, e) => Console.WriteLine("Killing process {0}{1}{2}", e.Process.Id, e.IncludingChildProcesses ? " with its child processes" : "", e.SimulateKilling ? " (simulated)" : "");

			ProcessMonitoringResults result = processMonitor.Run(settings);
			Console.WriteLine("Result: {0}", result.EndType);
			Console.WriteLine("Start: {0}", result.StartTime);
			Console.WriteLine("End: {0}", result.EndTime);
			Console.WriteLine("Exit code: {0}", result.ExitCode);
			Console.WriteLine("Reason: {0}", result.TerminateReason);
			// Returns 0 whatever EndType is, so the exit code does not show whether the process
			// was killed.
			return 0;
		}

		/// <summary>
		/// Builds the settings; options not given keep the defaults of MonitoringSettings.
		/// </summary>
		private MonitoringSettings GetMonitoringSettings()
		{
			MonitoringSettings settings = new MonitoringSettings();
			ProcessSpecification specification = settings.ProcessSpecification;
			// ?? keeps the MonitoringSettings default whenever the option was not given.
			specification.ProcessId = ProcessId ?? specification.ProcessId;
			specification.ProcessName = ProcessName ?? specification.ProcessName;
			specification.parentProcessId = ParentProcessId ?? specification.parentProcessId;
			if (WaitForProcessSeconds.HasValue)
			{
				specification.waitForProcess = TimeSpan.FromSeconds(WaitForProcessSeconds.Value);
			}
			// Unlike the nullable options, these flags are always assigned, so an absent flag
			// writes false over the default.
			settings.killChildProcesses = KillChildProcesses;
			settings.simulateProcessTermination = SimulateTermination;

			TerminationTriggerRules rules = settings.TerminationTriggerRules;
			// always assigned: 0 becomes the machine's count
			rules.CpuUsage.Cores = CpuCores ?? 0;
			if (RuntimeLimitSeconds.HasValue)
			{
				rules.runtimeLimit = TimeSpan.FromSeconds(RuntimeLimitSeconds.Value);
			}
			if (GuiNotRespondingSeconds.HasValue)
			{
				rules.noRespondingGuiTimespan = TimeSpan.FromSeconds(GuiNotRespondingSeconds.Value);
			}
			// Each SetRule call leaves its rule unchanged when its option is absent.
			SetRule(rules.CpuUsage.LowPercent, CpuUsageLow);
			SetRule(rules.CpuUsage.HighPercent, CpuUsageHigh);
			SetRule(rules.CpuUsage.StaticPercentOffset, CpuUsageStaticOffset);
			SetRule(rules.CpuUsage.ThreadCpuCoreHighPercent, ThreadCpuCoreUsageHigh);
			rules.MemoryUsage.UsePrivateWorkingSet = UsePrivateWorkingSet;
			SetRule(rules.MemoryUsage.LowMb, MemoryUsageLow);
			SetRule(rules.MemoryUsage.HighMb, MemoryUsageHigh);
			SetRule(rules.MemoryUsage.StaticMbOffset, MemoryUsageStaticOffset);

			rules.FileMonitoring.IncludingExistingFiles = IncludeExistingFiles;
			if (FileLastWriteTime != null)
			{
				rules.FileMonitoring.LastModifiedDateChanges.SetPathWithFileMask(FileLastWriteTime[0]);
				// Takes seconds only: this rule has no averaging part, and any parts after the
				// second are ignored.
				rules.FileMonitoring.LastModifiedDateChanges.TriggerData = TimeSpan.FromSeconds(ParseNumber(FileLastWriteTime[1]));
			}
			if (FileContainsText != null)
			{
				rules.FileMonitoring.ContainingText.SetPathWithFileMask(FileContainsText[0]);
				// Every part after the path is a text to watch for, e.g. "logs\*.log;ERROR;FATAL"
				// gives the mask and ["ERROR","FATAL"]. A value holding only the path gives an
				// empty list.
				rules.FileMonitoring.ContainingText.TriggerData = FileContainsText.Skip(1).ToList();
			}
			return settings;
		}

		/// <summary>
		/// Sets a rule from "value;seconds[;averaging seconds]"; without averaging seconds it
		/// averages over 1 second.
		/// </summary>
		private static void SetRule(UnitsWithTimespan rule, List<string> values)
		{
			if (values == null)
			{
				return;
			}
			// Example: "80;30" gives units 80, timespan 30 s and averaging 1 s. Parts after the
			// third are ignored.
			rule.units = ParseNumber(values[0]);
			rule.timespan = TimeSpan.FromSeconds(ParseNumber(values[1]));
			rule.averagingTimespan = TimeSpan.FromSeconds(values.Count > 2 ? ParseNumber(values[2]) : 1);
		}

		private static double ParseNumber(string value)
		{
			// With the invariant culture, '.' is the decimal separator on every machine, so "2.5"
			// is always read as 2.5.
			return double.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
