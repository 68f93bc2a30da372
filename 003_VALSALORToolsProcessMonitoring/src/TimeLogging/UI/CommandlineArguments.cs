/*
 * Holds the time logger's command-line options as attributed public fields. The CommandLine
 * library fills them in Parse and reads their attributes again in GetHelptext to build the help
 * screen. Every option field starts as null, so an option that was not given can be told apart
 * from one that was. The UserInterfaceLogic constructor relies on this and only overrides view
 * values whose field is non-null. The two trigger strings stay raw until GetStartTrigger or
 * GetStopTrigger splits them into the StartTriggerOptions and StopTriggerOptions structs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandLine;
using CommandLine.Text;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
    public class CommandlineArguments
    {
        #region define commandline options

        [Option("p", "primaryProcess",
             HelpText = "[string] The Name of a process to monitor, actually running or started later in combination with option --waitForProcess")]
        public string PrimaryProcess = null;

        /// <summary>
        /// Given as one argument and split on ';' by the parser, so "-a a;b" yields a list of two
        /// names; the field stays null when the option is absent.
        /// </summary>
        [OptionList("a", "additionalProcesses", Separator = ';',
             HelpText = "[string;string;string] A list of Processnames which will be monitored as additional processes.")]
        public List<string> AdditionalProcesses = null;

        /// <summary>
        /// Nullable so that an omitted option (null) can be told apart from an explicit 0; the help
        /// text treats both as requiring an already running process.
        /// </summary>
        [Option("w", "waitForProcess",
             HelpText = "[int] Time to wait for a matching process when specified by processName in Milliseconds. " +
             "When omitted or 0, the process has already to be running. " +
             "When >0 already running processes are ignored and the first new matching process within the timespan will be monitored.")]
        public int? WaitForProcess = null;

        [Option("i", "infoText",
             HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string InfoText = null;

        [Option(null, "group1",
            HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string Group1 = null;

        [Option(null, "group2",
             HelpText = "[string] An informational text which will be added to the lines when logging to file")]
        public string Group2 = null;

        [Option("l", "logFile",
            HelpText = "[string] The file to which the log lines will be written")]
        public string LogFile = null;

        [Option(null, "noUserAndSystemLog",
            HelpText = "[bool] when set, there will be no username and machinename within the logfile")]
        public bool? NoUserAndSystemLog = null;

        /// <summary>
        /// Kept as the raw string and parsed only when GetStartTrigger is called, so a malformed
        /// value is not rejected at parse time but just yields zeros later.
        /// </summary>
        [Option(null, "startTrigger",
            HelpText = "Specifies the start trigger conditions: CPU:nn;Seconds:nn /"
                     + " Example: --startTrigger \"CPU:10;Seconds:2\" means the measuring starts when the process uses more then 10% CPU for 2 seconds.")]
        public string StartTriggerField = null;

        [Option(null, "stopTrigger",
             HelpText = "Specifies the stop trigger conditions: CPU:nn%;Seconds:nn;Responding;WaitForTitleChange /"
                      + " Example: --stopTrigger \"CPU:5;Seconds:3;Responding\" means the measuring ends when the process uses less then 5% CPU for 3 seconds"
                      + " while its UI is responding.")]
        public string StopTriggerField = null;

        [Option("s", "settingsFile",
            HelpText = "Load the settings from a previously saved PTL file. Extra given commandline arguments will override the values from the file.")]
        public string SettingsFile = null;

        [Option("h", "help",
            HelpText = "shows this help screen")]
        public bool Help = false; // no commandline: default value
        #endregion

        /// <summary>
        /// Fallback values for the same options; nothing in this class copies them into the fields
        /// above, whose initial values stay null. The start trigger default "CPU:10;Seconds:1"
        /// would parse through GetStartTrigger to 10 percent and 1 second.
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

        #region parse the commandline options
        /// <summary>
        /// Returns the parsed start trigger options
        /// </summary>
        public StartTriggerOptions GetStartTrigger()
        {
            // Starts from a zeroed struct, so a key missing from the string leaves 0 in its field.
            StartTriggerOptions triggerOptions = new StartTriggerOptions();
            // Must be non-null, because Split on a null string throws; UserInterfaceLogic checks
            // StartTriggerField before calling.
            string startTrigger = this.StartTriggerField;
            
            // Each ';'-separated part is one key, either "name:value" or a bare name; an empty
            // part from a trailing ';' matches no key and changes nothing. Later parts win, so
            // "CPU:10;CPU:20" gives 20.
            string[] parts = startTrigger.Split(';');

            for (int index = 0; index < parts.Length; index++)
            {
                string part = parts[index];
                string name=String.Empty;
                string strValue=String.Empty;
                // Only the text before the first ':' and between the first and second ':' is used,
                // so "Seconds:2:9" reads as 2; the name is lower-cased, so "CPU" and "cpu" both
                // match.
                if (part.Contains(":"))
                {
                    name = part.Split(':')[0].ToLower();
                    strValue = part.Split(':')[1];
                }
                else
                {
                    name = part;
                }


                if (name == "cpu")
                {
                    // Int32.TryParse writes 0 when the value does not parse, so "CPU:abc" resets
                    // the threshold to 0. Example: "CPU:10;Seconds:2" sets CpuPercentHigherThen to
                    // 10 and Seconds to 2.
                    Int32.TryParse(strValue, out triggerOptions.CpuPercentHigherThen); 
                }

                if (name == "seconds")
                {
                    Int32.TryParse(strValue, out triggerOptions.Seconds);
                }
            } // for options
            return triggerOptions;
        }

        /// <summary>
        /// Returns the parsed stop trigger options
        /// </summary>
        public StopTriggerOptions GetStopTrigger()
        {
            // Uses the same name:value scheme as GetStartTrigger, plus two bare flags that take no
            // value.
            StopTriggerOptions triggerOptions = new StopTriggerOptions();
            string stopTrigger = this.StopTriggerField;

            string[] parts = stopTrigger.Split(';');

            for (int index = 0; index < parts.Length; index++)
            {
                string part = parts[index];
                string name=String.Empty;
                string strValue=String.Empty;
                if (part.Contains(":"))
                {
                    name = part.Split(':')[0].ToLower();
                    strValue = part.Split(':')[1];
                }
                else
                {
                    // Bare names are lower-cased here too, so "Responding" and "responding" both
                    // set the flag.
                    name = part.ToLower();
                }


                if (name == "cpu")
                {
                    // A trailing percent sign is allowed: "CPU:5%" trims to "5" and parses as 5.
                    Int32.TryParse(strValue.TrimEnd('%'), out triggerOptions.CpuPercentLowerThen);
                }

                if (name == "seconds")
                {
                    Int32.TryParse(strValue, out triggerOptions.Seconds);
                }

                // Flags can only be switched on; a name left out keeps the struct default false.
                // Example: "CPU:5;Seconds:3;Responding" gives 5, 3, Responding true and
                // WaitForTitleChange false.
                if (name == "responding")
                {
                    triggerOptions.Responding = true;
                }

                if (name == "waitfortitlechange")
                {
                    triggerOptions.WaitForTitleChange = true;
                }
            } // for options
            return triggerOptions;
        }

        /// <summary>
        /// Result of GetStartTrigger; IncludeAdditionalProcesses has no key in the trigger string
        /// and is left false by the parser.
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
        #endregion

        #region Parse and Help
        /// <returns>CommandlineArguments</returns>
        public static CommandlineArguments Parse(string[] args)
        {
            // Creates a fresh instance with every field at its initial value, and the parser fills
            // in only the options present in args. When the library reports a failure the method
            // returns null, so callers must check for null.
            CommandLineParserSettings settings = new CommandLineParserSettings(false, false);
            CommandLineParser parser = new CommandLineParser(settings);
            CommandlineArguments commandlineArguments = new CommandlineArguments();

            if(!parser.ParseArguments(args, commandlineArguments))
            {
                return null;
            }
            return commandlineArguments;
        }

        /// <summary>
        /// Returns the helptext for the commandline arguments
        /// </summary>
        public static string GetHelptext(int? maxLineWidth = null) 
        {
            // maxLineWidth falls back to 79 columns when not given. The new instance passed to
            // AddOptions serves as the source of the Option attributes and their HelpText strings.
            HelpText helpText = new HelpText("JFProcessTimeLogger");
            helpText.MaximumDisplayWidth = maxLineWidth ?? 79;
            helpText.AdditionalNewLineAfterOption = true;
            helpText.AddOptions(new CommandlineArguments());
           return helpText.ToString();
        }
        #endregion

    }
}
