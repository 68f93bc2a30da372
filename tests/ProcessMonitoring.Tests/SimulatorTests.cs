using System;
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

        [Fact]
        public void SetMemoryUsageHoldsAboutTheGivenMegabytesAndGivesThemBackAtZero()
        {
            var workerManager = new WorkerManager();
            double before = ManagedMemoryMb();

            workerManager.SetMemoryUsage(200);
            double holding = ManagedMemoryMb();
            workerManager.SetMemoryUsage(0);
            double after = ManagedMemoryMb();

            Assert.InRange(holding - before, 190, 210);
            Assert.InRange(after - before, -10, 10);
        }
    }
}
