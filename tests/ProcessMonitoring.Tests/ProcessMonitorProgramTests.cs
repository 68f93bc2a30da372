/*
 * Runs the process monitor executable under mono as a separate process against a "sleep" child,
 * and checks its standard output and exit code. StartSleep supplies children of known lifetimes: 4
 * seconds for runs that end normally, and 60 where the runtime limit must act first. Wrong
 * arguments must print the usage text and fail before any result line.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class ProcessMonitorProgramTests
    {
        // The test runner runs a shadow copy of the assembly; the exe in the build folder has its libraries beside it.
        private static string ProcessMonitorExe => new Uri(typeof(VALSALOR.Tools.ProcessMonitoring.Main).Assembly.CodeBase).LocalPath;

        /// <summary>
        /// The exe path is quoted, so a folder with spaces stays one argument. The output is read
        /// to its end before WaitForExit; waiting first could block on a child that has filled the
        /// redirected pipe. The 120-second bound makes a hung run fail instead of stalling the
        /// suite.
        /// </summary>
        private static int StartUnderMono(string arguments, out string output)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + ProcessMonitorExe + "\" " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(startInfo))
            {
                output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000));
                return process.ExitCode;
            }
        }

        private static Process StartSleep(int seconds)
        {
            return Process.Start(new ProcessStartInfo("sleep", seconds.ToString()) { UseShellExecute = false });
        }

        [Fact]
        public void AChildThatEndsFinishesNormally()
        {
            using (Process child = StartSleep(4))
            {
                // Passing the child's pid makes the monitor attach to a process that is already
                // running.
                int exitCode = StartUnderMono("--processId " + child.Id, out string output);

                // The output serves as the assert message, so a failure shows what the monitor
                // printed.
                Assert.True(exitCode == 0, output);
                Assert.Contains("Process located: " + child.Id, output);
                Assert.Contains("Result: FinishedNormally", output);
                Assert.Contains("Exit code: 0", output);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheRuntimeLimitKillsTheChildUnlessSimulated(bool simulate)
        {
            using (Process child = StartSleep(60))
            {
                try
                {
                    // A 1-second limit on a 60-second sleep makes the rule fire long before the
                    // child ends. The same three lines are expected whether or not the kill is
                    // simulated.
                    StartUnderMono("--processId " + child.Id + " --runtimeLimitSeconds 1" + (simulate ? " --simulateTermination" : ""), out string output);

                    Assert.Contains("Rule triggered: Runtime Limit", output);
                    Assert.Contains("Result: KilledByMonitor", output);
                    Assert.Contains("Reason: runtime limit of 1 seconds reached", output);
                    // Without simulation the child must end within 30 s. With simulation it must
                    // still be running after 500 ms.
                    Assert.Equal(!simulate, child.WaitForExit(simulate ? 500 : 30000));
                }
                finally
                {
                    // Kills a child that was left alive by simulation or by a failed assert, so no
                    // 60-second sleep outlives the test.
                    if (!child.HasExited)
                    {
                        child.Kill();
                    }
                }
            }
        }

        [Fact]
        public void TheSimulatorsDefaultArgumentLineParsesAndRuns()
        {
            using (Process child = StartSleep(4))
            {
                // The title extension is quoted because it contains a space. Rule values are
                // ";"-separated; the summary lines below show 45 as the CPU percent with 60
                // seconds, and 200 as the MB with 20 seconds.
                int exitCode = StartUnderMono("--processId " + child.Id + " --cpuCores 4 --simulateTermination --titleExtension \"Test Umgebung\""
                    + " --runtimeLimitSeconds 120 --cpuUsageHigh 45;60;10 --memoryUsageHigh 200;20", out string output);

                // The 4-second child ends well before the 120-second limit and the 60-second CPU
                // hold, so the run finishes normally with exit code 0.
                Assert.Equal(0, exitCode);
                Assert.Contains("Runtime Limit", output);
                Assert.Contains("CPU Usage         : higherThen 45%  max. 60 Seconds", output);
                Assert.Contains("totalWorkingSet higherThen 200MB  max. 20 Seconds", output);
                Assert.Contains("Result: FinishedNormally", output);
            }
        }

        /// <summary>
        /// "4x" is not a number, so the CPU rule must be rejected the same way as an unknown
        /// option.
        /// </summary>
        [Theory]
        [InlineData("--processId 1 --unknownOption")]
        [InlineData("--processId 1 --cpuUsageHigh 4x;3")]
        public void WrongArgumentsPrintTheUsageTextAndFail(string arguments)
        {
            int exitCode = StartUnderMono(arguments, out string output);

            Assert.NotEqual(0, exitCode);
            Assert.Contains("--processId", output);
            Assert.Contains("-h, --help", output);
            // No "Result:" line shows that the monitor stopped after the usage text and never
            // monitored process 1.
            Assert.DoesNotContain("Result:", output);
        }
    }
}
