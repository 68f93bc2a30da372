/*
 * Runs ProcessMonitor against real child processes started through /bin/sh, so these tests need a
 * POSIX shell. They check how each run ends: a normal exit with its code, an unknown process id,
 * and kills by a runtime limit, a memory rule or a file-text rule. A test that starts a long sleep
 * kills the child in a finally block if it is still running. A loop-event handler cancels any run
 * after a minute. The last test drives a memory rule directly on a ProcessStateProvider that
 * another rule also uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using VALSALOR.Tools.ProcessMonitoring;
using VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using VALSALOR.Tools.ProcessMonitoring.Results;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class ProcessMonitorTests
    {
        private static Process StartShell(string script)
        {
            // The script is wrapped in double quotes for sh -c, so a script holding a double quote
            // would break the argument.
            return Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + script + "\"") { UseShellExecute = false });
        }

        private static MonitoringSettings SettingsFor(Process child)
        {
            var settings = new MonitoringSettings();
            settings.ProcessSpecification.ProcessId = child.Id;
            return settings;
        }

        /// <summary>
        /// Ends the monitoring through the loop event after a minute, so a rule that never fires fails the test instead of hanging it.
        /// </summary>
        private static MonitoringSettings CancelledAfterAMinute(ProcessMonitor monitor, MonitoringSettings settings)
        {
            DateTime deadline = DateTime.Now.AddMinutes(1);
            // The deadline is computed once, when the handler is attached; using |= keeps a cancel
            // request that another handler has already set.
            monitor.ProcessMonitoringLoop += (s, e) => e.CancelMonitoring |= DateTime.Now > deadline;
            return settings;
        }

        [Fact]
        public void FindsTheProcessByIdAndReportsItsNormalEndWithItsExitCode()
        {
            using (Process child = StartShell("sleep 1; exit 3"))
            {
                var monitor = new ProcessMonitor();
                ProcessMonitoringResults result = monitor.Run(SettingsFor(child));

                Assert.Equal(child.Id, monitor.MonitoredProcessInfo.Id);
                Assert.Equal(ProcessEndType.FinishedNormally, result.EndType);
                Assert.Equal(3, result.ExitCode);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void KillsTheProcessWhenTheRuntimeLimitIsReachedOrOnlyReportsItWhenSimulating(bool simulate)
        {
            // exec replaces the shell with sleep, so child.Id belongs to the sleeping process
            // itself and killing it ends the child.
            using (Process child = StartShell("exec sleep 60"))
            {
                try
                {
                    MonitoringSettings settings = SettingsFor(child);
                    settings.TerminationTriggerRules.runtimeLimit = TimeSpan.FromSeconds(1);
                    settings.simulateProcessTermination = simulate;
                    var monitor = new ProcessMonitor();
                    KillingProcessEventArgs killing = null;
                    monitor.KillingProcess += (s, e) => killing = e;
                    // If the started event never fires, EndTime minus MaxValue is negative and the
                    // range check below fails.
                    DateTime started = DateTime.MaxValue;
                    monitor.ProcessMonitoringStarted += (s, e) => started = DateTime.Now;

                    ProcessMonitoringResults result = monitor.Run(CancelledAfterAMinute(monitor, settings));

                    Assert.Equal(ProcessEndType.KilledByMonitor, result.EndType);
                    Assert.StartsWith("runtime limit of 1 seconds", result.TerminateReason);
                    // Allows the 1 second limit plus 0.8 seconds for polling and the kill.
                    Assert.InRange(result.EndTime - started, TimeSpan.Zero, TimeSpan.FromSeconds(1.8));
                    Assert.Equal(simulate, killing.SimulateKilling);
                    // When simulating, the child must still be running after a 1 second wait, so
                    // WaitForExit returns false. Otherwise it must be gone within 10 seconds, so
                    // WaitForExit returns true.
                    Assert.Equal(!simulate, child.WaitForExit(simulate ? 1000 : 10000));
                }
                finally
                {
                    if (!child.HasExited)
                    {
                        child.Kill();
                    }
                }
            }
        }

        [Fact]
        public void ReportsProcessNotFoundForAnIdThatDoesNotExist()
        {
            var settings = new MonitoringSettings();
            // Uses int.MaxValue as an id that no running process is expected to have.
            settings.ProcessSpecification.ProcessId = int.MaxValue;

            Assert.Equal(ProcessEndType.ProcessNotFound, new ProcessMonitor().Run(settings).EndType);
        }

        [Fact]
        public void KillsTheProcessWhenAMemoryRuleOfTheFactoryHoldsAndGivesTheLimitInMb()
        {
            using (Process child = StartShell("exec sleep 60"))
            {
                try
                {
                    MonitoringSettings settings = SettingsFor(child);
                    settings.TerminationTriggerRules.MemoryUsage.UsePrivateWorkingSet = true;
                    // With a 0 MB limit any nonzero private working set breaks the rule, so only
                    // the 1 second duration decides when it fires.
                    settings.TerminationTriggerRules.MemoryUsage.HighMb = new UnitsWithTimespan { units = 0, timespan = TimeSpan.FromSeconds(1), averagingTimespan = TimeSpan.FromSeconds(1) };
                    var monitor = new ProcessMonitor();

                    ProcessMonitoringResults result = monitor.Run(CancelledAfterAMinute(monitor, settings));

                    Assert.Equal(ProcessEndType.KilledByMonitor, result.EndType);
                    Assert.StartsWith("process memory usage was higher then 0MB for more then 1", result.TerminateReason);
                    // Checks the text that describes the configured conditions, where the limit
                    // appears in MB.
                    Assert.Contains(" - Memory Usage      : privateWorkingSet higherThen 0MB  max. 1 Seconds", monitor.MonitorConditionsInfo);
                }
                finally
                {
                    if (!child.HasExited)
                    {
                        child.Kill();
                    }
                }
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void KillsTheProcessWhenAFileRuleOfTheFactoryFindsItsText(bool folderGoneForAWhile)
        {
            // The random name keeps parallel runs apart, and its space checks that paths with
            // spaces are handled.
            string folder = Path.Combine(Path.GetTempPath(), "monitored files " + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // old.log already holds the trigger text before monitoring starts, yet the expected
            // reason names new.log. Text that existed beforehand must not fire the rule.
            File.WriteAllText(Path.Combine(folder, "old.log"), "FATAL before the start\n");
            using (Process child = StartShell("exec sleep 60"))
            {
                try
                {
                    MonitoringSettings settings = SettingsFor(child);
                    FileMonitoringDetails<IEnumerable<string>> containingText = settings.TerminationTriggerRules.FileMonitoring.ContainingText;
                    containingText.SetPathWithFileMask(Path.Combine(folder, "*.log"));
                    containingText.TriggerData = new[] { "FATAL" };
                    var monitor = new ProcessMonitor();
                    monitor.ProcessMonitoringStarted += (s, e) =>
                    {
                        if (folderGoneForAWhile)
                        {
                            // In the true case the watched folder vanishes at the start, so the
                            // rule must survive its absence until the folder is recreated.
                            Directory.Delete(folder, true);
                        }
                        // About 1.5 seconds after the start, recreates the folder if it is missing
                        // and writes new.log with the trigger on its second line. The task is not
                        // awaited.
                        Task.Delay(1500).ContinueWith(t => File.WriteAllText(Path.Combine(Directory.CreateDirectory(folder).FullName, "new.log"), "ok\nFATAL error\n"));
                    };
                    string reasonSeenByTheListener = null;
                    // The sender is cast to IAbortConditionMonitor to check that a listener sees
                    // the same reason that the result reports.
                    monitor.AbortConditionMonitorTriggered += (s, e) => reasonSeenByTheListener = ((IAbortConditionMonitor)s).AbortReason;

                    ProcessMonitoringResults result = monitor.Run(CancelledAfterAMinute(monitor, settings));

                    Assert.Equal(ProcessEndType.KilledByMonitor, result.EndType);
                    Assert.Equal("file " + Path.Combine(folder, "new.log") + " contains the string \"FATAL\"", result.TerminateReason);
                    Assert.Equal(result.TerminateReason, reasonSeenByTheListener);
                    Assert.True(child.WaitForExit(10000));
                }
                finally
                {
                    if (!child.HasExited)
                    {
                        child.Kill();
                    }
                    // Removes the folder only after the child is stopped, whatever the outcome.
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void AMemoryRuleKeepsReadingTheProcessWhenAnotherRuleOnTheSameProcessIsDisposed()
        {
            var processState = new ProcessStateProvider();
            processState.Initialize(Process.GetCurrentProcess(), 1);
            // This rule uses a 0 MB limit on the same provider; it exists only to be disposed
            // before the kept rule is read.
            var disposedRule = new MemoryUsageAbsoluteAbortConditionMonitor(processState, MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen,
                MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.totalWorkingSet, 0, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(0.1));
            Thread.Sleep(300);
            // Reads the current usage, averaged over 0.1 seconds, as the base for the kept rule's
            // limit.
            double usedMb = processState.GetTotalMemoryUsageMb(TimeSpan.FromSeconds(0.1));
            // The limit sits 150 MB above the current usage, so the rule can fire only after the
            // allocation below.
            var keptRule = new MemoryUsageAbsoluteAbortConditionMonitor(processState, MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen,
                MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.totalWorkingSet, usedMb + 150, TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(0.1));
            // Disposes the first rule before memory grows, so the kept rule must still get
            // readings from the shared provider.
            disposedRule.Dispose();
            // 300 << 20 is 314,572,800 bytes, 300 MB, which is double the 150 MB margin.
            byte[] block = new byte[300 << 20];
            // Writing one byte per 4096-byte page makes the system back each page, so the working
            // set really grows.
            for (int i = 0; i < block.Length; i += 4096)
            {
                block[i] = 1;
            }
            try
            {
                // Monitoring runs unawaited while SpinUntil polls the triggered flag for up to
                // 10,000 ms.
                keptRule.StartMonitoringAsync();

                Assert.True(SpinWait.SpinUntil(() => keptRule.AbortConditionTriggered, 10000));
            }
            finally
            {
                keptRule.Dispose();
                // Keeps the block reachable until after the wait, so it is not collected while the
                // rule is still measuring.
                GC.KeepAlive(block);
            }
        }
    }
}
