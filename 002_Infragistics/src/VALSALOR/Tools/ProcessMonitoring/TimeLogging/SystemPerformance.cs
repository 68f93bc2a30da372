/*
 * Samples whole-machine CPU load and free memory through two Windows performance counters each
 * time a timer fires. Each reading is added to a MinMaxAverageCurrent accumulator, which callers
 * read through the public properties. TimerElapsed has the Elapsed-handler signature of
 * System.Timers.Timer, and Dispose releases both counters.
 */
using System;
using System.Diagnostics;
using System.Timers;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class SystemPerformance : ISystemPerformance, IDisposable
    {
        public SystemPerformance()
        {
            log = new DebugLogger("SystemPerformance");
            cpuPerformanceCounter = new PerformanceCounter
            {
                CategoryName = "Processor",
                CounterName = "% Processor Time",
                InstanceName = "_Total"
            };
            memoryPerformanceCounter = new PerformanceCounter
            {
                CategoryName = "Memory",
                CounterName = "Available KBytes"
            };

            CpuUsage = new MinMaxAverageCurrent();
            MemoryFreeKBytes = new MinMaxAverageCurrent();
        }

        private readonly IDebugLogger log;
        public MinMaxAverageCurrent CpuUsage { get; private set; }
        public MinMaxAverageCurrent MemoryFreeKBytes { get; private set; }

        private readonly PerformanceCounter cpuPerformanceCounter;
        private readonly PerformanceCounter memoryPerformanceCounter;
        /// <summary>
        /// Stays false until the first TimerElapsed call has read the CPU counter once; from the
        /// second call on, every CPU sample is recorded.
        /// </summary>
        private bool cpuCounterPrimed;

        public void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // For a rate counter like this, the first NextValue call returns 0, so the first CPU
            // sample is not added.
            float cpuLoad = cpuPerformanceCounter.NextValue();

            // The cast to long truncates, so a load of 37.8 is stored as 37.
            if (cpuCounterPrimed) { CpuUsage.AddValue((long)cpuLoad); }
            cpuCounterPrimed = true;

            float memAvailableK = memoryPerformanceCounter.NextValue();
            // Truncated the same way: 1234.9 available KB is stored as 1234.
            MemoryFreeKBytes.AddValue((long)memAvailableK);
        }

        public void Dispose()
        {
            if (cpuPerformanceCounter != null) { cpuPerformanceCounter.Dispose(); }
            if (memoryPerformanceCounter != null) { memoryPerformanceCounter.Dispose(); }
        }
    }
}
