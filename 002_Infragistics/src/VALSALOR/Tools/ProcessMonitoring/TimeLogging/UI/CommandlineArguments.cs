/*
 * Declares the command-line options of a process time logger as public fields carrying CommandLine
 * library attributes. Parse fills a fresh instance from the argument array, and GetHelptext builds
 * usage text from the same attributes. The trigger options arrive as raw semicolon-separated
 * strings. GetStartTrigger and GetStopTrigger turn them into small structs of thresholds and
 * flags, so they can only be called once StartTriggerField and StopTriggerField hold text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
    using CommandLine;
    using CommandLine.Text;

    public class CommandlineArguments
    {
        public CommandlineArguments()
        {
        }

        /// <summary>
        /// Static fallback values for each option. The trigger strings here use the same format
        /// that GetStartTrigger and GetStopTrigger parse.
        /// </summary>
        public static class Defaults
        {
            public static readonly string PrimaryProcess = string.Empty;
            public static readonly List<string> AdditionalProcesses = null;
            public static readonly int? WaitForProcess = 0;
            public static readonly string InfoText = string.Empty;
            public static readonly string Group1 = string.Empty;
            public static readonly string Group2 = string.Empty;
            public static readonly string LogFile = string.Empty;
            public static readonly bool NoUserAndSystemLog = false;
            public static readonly string StartTriggerField = "CPU:10;Seconds:1";
            public static readonly string StopTriggerField = "CPU:5;Seconds:3;Responding";
            public static readonly string SettingsFile = string.Empty;
        }

        [Option("p", "primaryProcess", HelpText = "[string] The Name of a process to monitor, actually running or started later in combination with option --waitForProcess")]
        public string PrimaryProcess;

        [OptionList("a", "additionalProcesses", Separator = ';', HelpText = "[string;string;string] A list of Processnames which will be monitored as additional processes.")]
        public List<string> AdditionalProcesses;

        /// <summary>
        /// Nullable, so an omitted option leaves the field null rather than 0.
        /// </summary>
        [Option("w", "waitForProcess", HelpText = "[int] Time to wait for a matching process when specified by processName in Milliseconds. When omitted or 0, the process has already to be running. When >0 already running processes are ignored and the first new matching process within the timespan will be monitored.")]
        public int? WaitForProcess;

        [Option("i", "infoText", HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string InfoText;

        [Option(null, "group1", HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string Group1;

        [Option(null, "group2", HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string Group2;

        [Option("l", "logFile", HelpText = "[string] The file to which the log lines will be written")]
        public string LogFile;

        [Option(null, "noUserAndSystemLog", HelpText = "[bool] when set, there will be no username and machinename within the logfile")]
        public bool? NoUserAndSystemLog;

        [Option(null, "startTrigger", HelpText = @"Specifies the start trigger conditions: CPU:nn;Seconds:nn / Example: --startTrigger ""CPU:10;Seconds:2"" means the measuring starts when the process uses more then 10% CPU for 2 seconds.")]
        public string StartTriggerField;

        [Option(null, "stopTrigger", HelpText = @"Specifies the stop trigger conditions: CPU:nn%;Seconds:nn;Responding;WaitForTitleChange / Example: --stopTrigger ""CPU:5;Seconds:3;Responding"" means the measuring ends when the process uses less then 5% CPU for 3 seconds while its UI is responding.")]
        public string StopTriggerField;

        [Option("s", "settingsFile", HelpText = "Load the settings from a previously saved PTL file. Extra given commandline arguments will override the values from the file.")]
        public string SettingsFile;

        [Option("h", "help", HelpText = "shows this help screen")]
        public bool Help;

        /// <summary>
        /// Parsed start condition; any field not named in the trigger string keeps its zero or
        /// false default.
        /// </summary>
        public struct StartTriggerOptions
        {
            public int CpuPercentHigherThen;
            public int Seconds;
            public bool IncludeAdditionalProcesses;
        }

        public struct StopTriggerOptions
        {
            public int CpuPercentLowerThen;
            public int Seconds;
            public bool IncludeAdditionalProcesses;
            public bool Responding;
            public bool WaitForTitleChange;
        }

        /// <summary>
        /// Splits the field on ';' and each segment on ':'; only keys "cpu" and "seconds" are used.
        /// For example, "CPU:10;Seconds:2" gives CpuPercentHigherThen 10 and Seconds 2. The field
        /// must be non-null, because Split is called on it directly.
        /// </summary>
        public StartTriggerOptions GetStartTrigger()
        {
            StartTriggerOptions o = new StartTriggerOptions();
            var segments = this.StartTriggerField.Split(';');

            foreach (var item in segments)
            {
                string key = string.Empty;
                string value = string.Empty;
                if (item.Contains(":"))
                {
                    key = item.Split(':')[0].ToLower();
                    // Only the text between the first and second colon is taken, so "Seconds:2:5"
                    // yields "2".
                    value = item.Split(':')[1];
                }    
                else
                {
                    key = item;
                }

                // TryParse writes 0 on failure, so "CPU:abc" sets the threshold to 0. A repeated
                // key overwrites the earlier value.
                if (key == "cpu") { int.TryParse(value, out o.CpuPercentHigherThen); }
                if (key == "seconds") { int.TryParse(value, out o.Seconds); }
            }

            return o;
        }

        /// <summary>
        /// Same segment parsing as GetStartTrigger, plus the colon-less flags "responding" and
        /// "waitfortitlechange". For example, "CPU:5;Seconds:3;Responding" gives
        /// CpuPercentLowerThen 5, Seconds 3 and Responding true.
        /// </summary>
        public StopTriggerOptions GetStopTrigger()
        {
            StopTriggerOptions o = new StopTriggerOptions();
            var segments = this.StopTriggerField.Split(';');

            foreach (var item in segments)
            {
                string key = string.Empty;
                string value = string.Empty;
                if (item.Contains(":"))
                {
                    key = item.Split(':')[0].ToLower();
                    value = item.Split(':')[1];
                }
                else
                {
                    // Lowercasing flag segments lets "Responding" and "responding" both match
                    // below.
                    key = item.ToLower();
                }

                // Trimming trailing '%' accepts the "CPU:5%" form from the help text as 5.
                if (key == "cpu") { int.TryParse(value.TrimEnd('%'), out o.CpuPercentLowerThen); }
                if (key == "seconds") { int.TryParse(value, out o.Seconds); }
                if (key == "responding") { o.Responding = true; }
                if (key == "waitfortitlechange") { o.WaitForTitleChange = true; }
            }

            return o;
        }

        /// <summary>
        /// Fills the attributed public fields of a new instance from args. A failed parse returns
        /// null, so callers must check before use.
        /// </summary>
        public static CommandlineArguments Parse(string[] args)
        {
            var parser = new CommandLineParser(new CommandLineParserSettings(false, false));

            var o = new CommandlineArguments();
            if (!parser.ParseArguments(args, o))
            {
                return null;
            }

            return o;
        }

        public static string GetHelptext(int? maxLineWidth = null)
        {
            // Without a width argument, lines wrap at 79 characters; the option list comes from
            // the attributes on a new, empty instance.
            var helptext = new HelpText(@"JFProcessTimeLogger")
            {
                MaximumDisplayWidth = maxLineWidth ?? 79,
                AdditionalNewLineAfterOption = true
            };

            helptext.AddOptions(new CommandlineArguments());
            return helptext.ToString();
        }
    }
}
