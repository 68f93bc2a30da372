using System;
using System.Threading;
using VALSALOR.Tools.ProcessMonitoring.Simulator;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class SimulatorTests
    {
        private static double ManagedMemoryMb()
        {
            return GC.GetTotalMemory(true) / 1048576.0;
        }

        /// <summary>
        /// Runs the action on a thread of its own, so stale words on the test's stack don't keep
        /// the dropped memory alive (Mono's GC scans stacks conservatively).
        /// </summary>
        private static void OnOwnThread(ThreadStart action)
        {
            Thread thread = new Thread(action);
            thread.Start();
            thread.Join();
        }

        /// <summary>Holds 50 MB, then 0; returns the growth while holding and after.</summary>
        private static Tuple<double, double> HoldAndRelease()
        {
            var workerManager = new WorkerManager();
            double before = ManagedMemoryMb();
            double holding = 0;
            OnOwnThread(() => workerManager.SetMemoryUsage(50));
            OnOwnThread(() => holding = ManagedMemoryMb());
            OnOwnThread(() => workerManager.SetMemoryUsage(0));
            return Tuple.Create(holding - before, ManagedMemoryMb() - before);
        }

        [Fact]
        public void SetMemoryUsageHoldsAboutTheGivenMegabytesAndGivesThemBackAtZero()
        {
            // Mono's conservative scan can still pin the dropped list now and then by a stale word
            // on another thread's stack, so a run that only missed the release is tried again.
            Tuple<double, double> growth = HoldAndRelease();
            for (int attempt = 1; attempt < 3 && growth.Item2 > 5; attempt++)
            {
                growth = HoldAndRelease();
            }

            Assert.InRange(growth.Item1, 45, 55);
            Assert.InRange(growth.Item2, -5, 5);
        }
    }
}
