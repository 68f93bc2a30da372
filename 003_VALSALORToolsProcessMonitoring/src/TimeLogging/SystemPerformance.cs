/*
 * Samples machine-wide CPU use and available memory through performance counters on each tick it
 * receives, and keeps min, max, average and current values in two MinMaxAverageCurrent holders.
 * Its TimerElapsed is attached to a timer's Elapsed event, as ProcessTimeLogger does in its
 * constructor, so sampling continues for as long as that timer runs.
 */
namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    using System;
    using System.Diagnostics;
    using System.Timers;

    public class SystemPerformance : ISystemPerformance, IDisposable
    {
        #region Fields

        private readonly IDebugLogger log;

        private readonly PerformanceCounter cpuPerformanceCounter;

        private readonly PerformanceCounter memoryPerformanceCounter;

        /// <summary>
        /// False until the first CPU reading has been taken, so that reading can be left out of the
        /// statistics.
        /// </summary>
        private bool cpuCounterPrimed;

        #endregion

        #region Constructors and Destructors

        public SystemPerformance()
        {
            this.log = new DebugLogger("SystemPerformance");
            // The _Total instance covers all processors, giving one value for the whole machine.
            this.cpuPerformanceCounter = new PerformanceCounter
                                             {
                                                 CategoryName = "Processor",
                                                 CounterName = "% Processor Time",
                                                 InstanceName = "_Total"
                                             };

            this.memoryPerformanceCounter = new PerformanceCounter
                                                {
                                                    CategoryName = "Memory", CounterName = "Available KBytes"
                                                };

            this.CpuUsage = new MinMaxAverageCurrent();
            this.MemoryFreeKBytes = new MinMaxAverageCurrent();
        }

        #endregion

        #region Public Properties

        public MinMaxAverageCurrent CpuUsage { get; private set; }

        public MinMaxAverageCurrent MemoryFreeKBytes { get; private set; }

        #endregion

        #region Implemented Interfaces

        #region IDisposable

        public void Dispose()
        {
            if (this.cpuPerformanceCounter != null)
            {
                this.cpuPerformanceCounter.Dispose();
            }

            if (this.memoryPerformanceCounter != null)
            {
                this.memoryPerformanceCounter.Dispose();
            }
        }

        #endregion

        #endregion

        #region Explicit Interface Methods

        public void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // A rate counter returns 0 on its first NextValue call, so the first sample is not
            // recorded.
            float cpuUsage = this.cpuPerformanceCounter.NextValue();
            if (this.cpuCounterPrimed)
            {
                // The cast truncates, so 37.9 percent is stored as 37.
                this.CpuUsage.AddValue((long)cpuUsage);
            }

            this.cpuCounterPrimed = true;

            float memoryFreeKBytes = this.memoryPerformanceCounter.NextValue();
            // Free memory is recorded from the first tick on, in kilobytes and truncated to a
            // whole number.
            this.MemoryFreeKBytes.AddValue((long)memoryFreeKBytes);
        }

        #endregion
    }
}
