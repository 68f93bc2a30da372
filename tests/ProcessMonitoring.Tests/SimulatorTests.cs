using System;
using System.Diagnostics;
using VALSALOR.Tools.ProcessMonitoring.Simulator;
using Xunit;

namespace ProcessMonitoring.Tests
{
    [CollectionDefinition("Memory", DisableParallelization = true)]
    public class MemoryCollection
    {
    }

    [Collection("Memory")]
    public class SimulatorTests
    {
        private static double WorkingSetMb()
        {
            GC.Collect();
            using (Process self = Process.GetCurrentProcess())
            {
                return self.WorkingSet64 / 1048576.0;
            }
        }

        [Fact]
        public void SetMemoryUsageHoldsAboutTheGivenMegabytesAndGivesThemBackAtZero()
        {
            var workerManager = new WorkerManager();
            double before = WorkingSetMb();

            workerManager.SetMemoryUsage(200);
            double holding = WorkingSetMb();
            workerManager.SetMemoryUsage(0);
            double after = WorkingSetMb();

            Assert.InRange(holding - before, 150, 280);
            Assert.InRange(after - before, -100, 50);
        }
    }
}
