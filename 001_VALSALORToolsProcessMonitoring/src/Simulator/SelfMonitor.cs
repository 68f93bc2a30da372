/*
 * Reports the current process's CPU and memory use, plus the CPU use of up to four chosen threads,
 * as bindable properties. The constructor starts a ProcessStateProvider for the current process
 * and a 500 ms timer. Each tick raises PropertyChanged for all seven properties, and listeners
 * then call the getters, which compute fresh values at that moment. Thread values come from a
 * four-slot list that SetProcessThreads replaces, and every thread getter read moves that thread's
 * baseline forward.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring;
using System.Timers;
using System.Collections.Generic;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
    public class SelfMonitor : INotifyPropertyChanged, IDisposable
    {
        private readonly TimeSpan refreshTimespan;
        private ProcessStateProvider processStateProvider;
        /// <summary>
        /// Holds exactly four slots, indexed by worker number minus one, so the Thread1 to Thread4
        /// getters index 0 to 3 directly.
        /// </summary>
        private List<ProcessThreadWithLastProcessorTime> processThreads;
        private System.Timers.Timer timer;

        public event PropertyChangedEventHandler PropertyChanged;

        public SelfMonitor()
        {
            refreshTimespan = TimeSpan.FromMilliseconds(500);
            processStateProvider = new ProcessStateProvider();
            processThreads = new List<ProcessThreadWithLastProcessorTime>(4);

            // Placeholders wrap a null thread, so every thread property reads -1 until
            // SetProcessThreads supplies threads.
            for (int i = 1; i <= 4; i++)
                processThreads.Add(new ProcessThreadWithLastProcessorTime(null));

            processStateProvider.Initialize(System.Diagnostics.Process.GetCurrentProcess(), 4);
            processStateProvider.Run();

            // Elapsed runs on a thread-pool thread, so listeners receive PropertyChanged off the
            // thread that created this object.
            timer = new Timer(refreshTimespan.TotalMilliseconds);
            timer.Start();

            timer.Elapsed += TimerElapsed;
        }

        /// <summary>
        /// Replaces all four slots, and each supplied thread's baseline is taken now, so its first
        /// reading covers only the time since this call.
        /// </summary>
        public void SetProcessThreads(IDictionary<int, ProcessThread> processThreadDictionary)
        {
            processThreads.Clear();
            
            for (int i = 0; i <= 3; i++)
                processThreads.Add(null);

            // Keys are the worker numbers 1 to 4 (slot 0 to 3); others are ignored and absent keys
            // leave their slot null, which reads as -1.
            foreach (KeyValuePair<int, ProcessThread> keyValuePair in processThreadDictionary)
            {
                // Limit to 4 threads only
                if (keyValuePair.Key >= 1 && keyValuePair.Key <= 4)
                    processThreads[keyValuePair.Key - 1] = new ProcessThreadWithLastProcessorTime(keyValuePair.Value);
            }
        }

        /// <summary>
        /// Carries no values and only signals that each property should be re-read, so the actual
        /// sampling happens in the getters.
        /// </summary>
        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("CpuUsagePercent"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("PrivateMemoryUsageMb"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("MemoryUsageMb"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Thread1CpuUsage"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Thread2CpuUsage"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Thread3CpuUsage"));

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("Thread4CpuUsage"));
        }

        public double CpuUsagePercent
        {
            get { return processStateProvider.GetCpuUsagePercent(); }
        }

        public double PrivateMemoryUsageMb
        {
            get { return processStateProvider.GetPrivateMemoryUsageMb(refreshTimespan); }
        }

        public double MemoryUsageMb
        {
            get { return processStateProvider.GetTotalMemoryUsageMb(refreshTimespan); }
        }

        public double Thread1CpuUsage
        {
            get { return GetProcessThreadCpuUsagePercent(processThreads[0]); }
        }

        public double Thread2CpuUsage
        {
            get { return GetProcessThreadCpuUsagePercent(processThreads[1]); }
        }

        public double Thread3CpuUsage
        {
            get { return GetProcessThreadCpuUsagePercent(processThreads[2]); }
        }

        public double Thread4CpuUsage
        {
            get { return GetProcessThreadCpuUsagePercent(processThreads[3]); }
        }

        /// <summary>
        /// Returns the thread's CPU share since its previous read as a percentage of one processor,
        /// computed as the processor-time delta over the wall-clock delta, times 100. For example,
        /// 250 ms of processor time over a 500 ms gap gives 100 × 250 / 500 = 50. Because the
        /// baseline is reset on every call, two readers of the same property each see only the
        /// interval since the other's last read.
        /// </summary>
        private double GetProcessThreadCpuUsagePercent(ProcessThreadWithLastProcessorTime processThread)
        {
            // Thread does not exist
            if (processThread == null || processThread.value == null)
                return -1;

            // Get the time since this thread's last read
            DateTime timeNow = DateTime.Now;
            TimeSpan elapsedSinceLastRead = timeNow.Subtract(processThread.lastProcessorTimeStamp);

            // Get the processor time of the process
            TimeSpan processorTime = processThread.value.TotalProcessorTime;

            // Get the average cpu usage
            TimeSpan averageCpuUsage = processorTime.Subtract(processThread.lastProcessorTime);
            var value = (100 * averageCpuUsage.TotalMilliseconds) / elapsedSinceLastRead.TotalMilliseconds;

            // Save the processor time and time stamp
            processThread.lastProcessorTime = processThread.value.TotalProcessorTime;
            processThread.lastProcessorTimeStamp = DateTime.Now;
            return value;
        }

        /// <summary>
        /// Nulls each field after releasing it, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }

            if (processStateProvider != null)
            {
                processStateProvider.Dispose();
                processStateProvider = null;
            }
        }

        /// <summary>
        /// Pairs a thread with the processor time and clock time of its last reading, which
        /// together form the baseline that the next reading subtracts.
        /// </summary>
        class ProcessThreadWithLastProcessorTime
        {
            public ProcessThread value;
            public TimeSpan lastProcessorTime;
            public DateTime lastProcessorTimeStamp;

            /// <summary>
            /// A null thread leaves the baseline at its defaults, but that slot always reads -1, so
            /// those defaults are never used.
            /// </summary>
            public ProcessThreadWithLastProcessorTime(ProcessThread processThread)
            {
                value = processThread;
                if (processThread != null)
                {
                    lastProcessorTime = processThread.TotalProcessorTime;
                    lastProcessorTimeStamp = DateTime.Now;
                }
            }
        }
    }
}
