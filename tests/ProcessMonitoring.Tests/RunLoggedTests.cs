/*
 * Runs the RunLogged executable under mono with a log file path followed by a program and its
 * arguments. The tests check that the program's exit code is passed on and its standard output
 * still reaches the console. They also check that the log file holds a header, both output streams
 * and the exit code. Fewer than two arguments must give the usage text and 255.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class RunLoggedTests
    {
        private static string RunLoggedExe => typeof(RunLogged.Runner).Assembly.Location;

        /// <summary>
        /// Output is read asynchronously during the wait, so a child that fills the pipe can't
        /// block WaitForExit. After 60 seconds the process is killed, which closes the pipe and
        /// lets reading.Result complete.
        /// </summary>
        private static int StartUnderMono(string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + RunLoggedExe + "\" " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(startInfo))
            {
                var reading = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(60000))
                    process.Kill();
                output = reading.Result;
                return process.ExitCode;
            }
        }

        [Fact]
        public void RunsTheProgramAndLogsItsOutputHeaderAndExitCode()
        {
            string folder = Path.Combine(Path.GetTempPath(), "run logged " + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string logFile = Path.Combine(folder, "the log.txt");
            try
            {
                // The log path contains a space and is quoted. /bin/sh -c runs a script that
                // writes one line to each stream and exits with 3.
                int exitCode = StartUnderMono("\"" + logFile + "\" /bin/sh -c \"echo out; echo err >&2; exit 3\"", out string output);

                Assert.Equal(3, exitCode);
                Assert.Contains("out", output);
                string log = File.ReadAllText(logFile);
                Assert.Contains("Executable: [/bin/sh]", log);
                // The header keeps the arguments as passed, inner quotes included.
                Assert.Contains("Arguments:  [-c \"echo out; echo err >&2; exit 3\"]", log);
                Assert.Contains("out\n", log);
                Assert.Contains("err\n", log);
                Assert.Contains("ExitCode: [3]", log);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AProgramWritingMuchToStandardErrorDoesNotHang()
        {
            string logFile = Path.GetTempFileName();
            try
            {
                // 200000 bytes on standard error is more than a pipe usually buffers, so the run
                // ends only if that stream is drained while the child runs. "done" on standard
                // output shows the script got past it.
                int exitCode = StartUnderMono("\"" + logFile + "\" /bin/sh -c \"yes e | head -c 200000 >&2; echo done\"", out string output);

                Assert.Equal(0, exitCode);
                Assert.Contains("done", output);
                // The log holds the 200000 error bytes plus "done" and the header, so its size
                // must exceed 200000.
                Assert.True(new FileInfo(logFile).Length > 200000);
            }
            finally
            {
                File.Delete(logFile);
            }
        }

        [Fact]
        public void FewerThanTwoArgumentsGiveTheUsageAnd255()
        {
            // Only one argument, the log file, with no program to run.
            int exitCode = StartUnderMono("onlyTheLog.txt", out string output);

            Assert.Equal(255, exitCode);
            Assert.StartsWith("Usage: RunLogged.exe", output);
        }
    }
}
