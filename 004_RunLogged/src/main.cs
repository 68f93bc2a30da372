/*
 * Runs another program with its output logged: it takes a log path, an executable and that
 * executable's arguments from the raw command line. It echoes the child's standard output and
 * error to the console, copies them into the log, and returns the child's exit code. Main peels
 * tokens off Environment.CommandLine with GetFirstArgument: first this program's own path, then
 * the log path, then the executable. Whatever follows reaches the child exactly as typed. Fewer
 * than two arguments, or any exception, returns 255.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace RunLogged
{
    class Program
    {
        enum ParsePart
        {
            FirstArgument,
            RemainingArguments
        }

        static int Main(string[] args)
        {
            // args is used only for this count. The values themselves are re-parsed from the raw
            // command line so that quoting and spacing survive.
            if (args.Length < 2)
            {
                Console.WriteLine(@"Usage: RunLogged.exe ""Log.DPNE"" ""ProgramExe.DPNE"" [Arguments for ProgramExe]");
                return 255;
            }

            try
            {
                string commandLine = GetCommandLineArguments();
                string logFilePath, toRunExecutable;
                // For RunLogged.exe "C:\My Logs\a.log" tool.exe -x "y z", logFilePath is "C:\My
                // Logs\a.log" with its quotes, toRunExecutable is tool.exe and toRunArguments is
                // -x "y z".
                string remainingArguments = GetFirstArgument(commandLine, out logFilePath);
                string toRunArguments = GetFirstArgument(remainingArguments, out toRunExecutable);

                // Only the log path has its quotes removed; the executable keeps any quotes it
                // had.
                var logFileInfo = new FileInfo(RemoveQuotes(logFilePath));

                // The first token left is the executable and the rest are its arguments, the order
                // in which Execute takes them.
                return Runner.Execute(toRunExecutable, toRunArguments, logFileInfo);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Exception: {0}", ex.Message);
                return 255;
            }
        }

        private static string GetCommandLineArguments()
        {
            string firstArg;
            return GetFirstArgument(Environment.CommandLine, out firstArg);
        }

        /// <summary>
        /// Splits off the first space-delimited token and returns the trimmed rest. A token that
        /// starts with a quote keeps its quotes and any spaces inside them. Blank input throws at
        /// chrArray[0], and Main turns that into 255.
        /// </summary>
        private static string GetFirstArgument(string arguments, out string firstArgument)
        {
            char[] chrArray = arguments.Trim().ToCharArray();
            var arg = new StringBuilder();
            var remaining = new StringBuilder();
            ParsePart parsePart = ParsePart.FirstArgument;

            bool quoted = chrArray[0] == '"';
            foreach (var chr in chrArray)
            {
                if (parsePart == ParsePart.FirstArgument)
                {
                    // The opening quote is appended while arg is still empty, so quoting takes
                    // effect from the second character on. The closing quote ends quoting but is
                    // appended as well.
                    if (arg.Length > 0 && quoted == true)
                    {
                        if (chr == '"')
                            quoted = false;
                    }
                    else
                        if (chr == ' ')
                        {
                            parsePart = ParsePart.RemainingArguments;
                            // The separating space is dropped, and every later character, spaces
                            // included, goes to remaining.
                            continue;
                        }

                    arg.Append(chr);
                }

                if (parsePart == ParsePart.RemainingArguments)
                    remaining.Append(chr);
            }

            firstArgument = arg.ToString().Trim();
            return remaining.ToString().Trim();
        }

        private static string RemoveQuotes(string from)
        {
            return from.Trim(new[] { '"' });
        }
    }

    public class Runner
    {
        public static int Execute(string toRunExecutable, string toRunArguments, FileInfo logFileInfo)
        {
            const int defaultExitCode = 254;
            int exitCode = defaultExitCode;

            // CreateText creates or overwrites the log, so each run starts a fresh file.
            using (StreamWriter logFileStream = logFileInfo.CreateText())
            {
                using (Process process = new Process())
                {
                    logFileStream.WriteLine(@"Executable: [{0}]", toRunExecutable);
                    logFileStream.WriteLine(@"Arguments:  [{0}]", toRunArguments);
                    logFileStream.WriteLine(@"Start Time: [{0}]", DateTime.Now);
                    logFileStream.WriteLine(@"----------------------------------------------------------------------");

                    process.StartInfo = new ProcessStartInfo(toRunExecutable, toRunArguments)
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };

                    process.Start();
                    StreamReader stdOut = process.StandardOutput;
                    StreamReader stdErr = process.StandardError;
                    string errText = null;
                    // Standard error is drained on its own thread while this thread reads standard
                    // output, so a full error pipe cannot stall the child.
                    var errThread = new Thread(() => errText = stdErr.ReadToEnd());
                    errThread.Start();

                    do
                    {
                        // ReadToEnd returns only when the child closes its standard output, so the
                        // first pass gets all of it. Later passes find nothing until HasExited is
                        // true.
                        OutputStreamBuffer(stdOut, logFileStream);
                        Thread.Sleep(1);
                    }
                    while (process.HasExited == false);

                    // Error text is written after all standard output, both to the console's
                    // standard output and to the log, so the two streams are never interleaved.
                    errThread.Join();
                    if (string.IsNullOrEmpty(errText) == false)
                    {
                        Console.Write(errText);
                        logFileStream.Write(errText);
                    }

                    exitCode = process.ExitCode;

                    logFileStream.WriteLine(@"----------------------------------------------------------------------");
                    logFileStream.WriteLine(@"End Time: [{0}]", DateTime.Now);
                    logFileStream.WriteLine(@"ExitCode: [{0}]", exitCode);

                    logFileStream.Close();
                }
            }

            return exitCode;
        }

        private static void OutputStreamBuffer(StreamReader streamReader, StreamWriter logFileStream)
        {
            string bufferedText = streamReader.ReadToEnd();
            if(string.IsNullOrEmpty(bufferedText) == false)
            {
                Console.Write(bufferedText);
                logFileStream.Write(bufferedText);
            }
        }
    }
}
