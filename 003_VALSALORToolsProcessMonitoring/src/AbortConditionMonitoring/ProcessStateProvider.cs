/*
 * Samples a process's working set and private memory ten times a second on a background thread
 * into mirrored ring buffers, so averages over up to 60 s can be read as one contiguous slice. It
 * also computes process CPU percentage between successive calls, exposes exit and GUI-responding
 * state, and lists threads. Initialize must be called before Run, because the sampling thread
 * reads the process at once. Run and Dispose count users, so one provider can serve several
 * monitors and its thread stops with the last of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public class ProcessStateProvider : IProcessStateProvider
   {
      private static readonly Logger log = LogManager.GetCurrentClassLogger();

      private Process process;
      /// <summary>
      /// Divisor for CPU time, so a process that fully uses this many cores reads 100%.
      /// </summary>
      private int processUsesNCores;
      private Thread memoryAveragingThread;
      /// <summary>
      /// Number of Run calls not yet matched by Dispose.
      /// </summary>
      private int runningUsers;

      public ProcessStateProvider() 
      {
         memoryMeasuresPointer = 0;
         // Size is 2 × 600 + 1: each sample is stored twice, 600 slots apart, so a read window of
         // up to 600 slots never has to wrap.
         totalMemoryMeasures = new Double[memoryMeasureSeconds * memoryMeasureCountPerSecond * 2 + 1];
         privateMemoryMeasures = new Double[memoryMeasureSeconds * memoryMeasureCountPerSecond * 2 + 1];
      }
      
      /// <summary>
      /// Must be called before Run and before any other member, since they all dereference the
      /// process.
      /// </summary>
      public void Initialize(Process process, int processUsesNCores)
      {
         this.process = process;
         // Capped at the machine's core count; for example, 16 on an 8-core machine becomes 8.
         if (processUsesNCores > Environment.ProcessorCount)
         {
            this.processUsesNCores = Environment.ProcessorCount;
         }
         else 
         {
            this.processUsesNCores = processUsesNCores;
         }         

      }

      public void Run()
      {
         // Only the first call starts a sampling thread; later calls only count one more user.
         Interlocked.Increment(ref this.runningUsers);
         // The field is set to null again in Dispose, so a Run after the last Dispose starts a new
         // sampling thread.
         if (this.memoryAveragingThread == null)
         {
            this.memoryAveragingThread = new System.Threading.Thread(MemoryAveraging);
            this.memoryAveragingThread.Start();
         }
      }

      #region memory measures

      /// <summary>
      /// Together with the rate, this gives a window of 600 samples.
      /// </summary>
      private const int memoryMeasureSeconds = 60;          // 1 min
      private const int memoryMeasureCountPerSecond = 10;   // 10 Hz

      /// <summary>
      /// Slot of the next write. It counts down, so newer samples sit at lower indices and each one
      /// is mirrored 600 slots higher.
      /// </summary>
      private int memoryMeasuresPointer;
      private double[] totalMemoryMeasures;      
      private double[] privateMemoryMeasures;
      
      /// <summary>
      /// Runs on the sampling thread until the process exits or the thread is aborted. Other
      /// exceptions are logged as warnings and end sampling, and the buffers then keep their last
      /// values.
      /// </summary>
      private void MemoryAveraging()
      {
         // Values are in MiB. The first reading is taken before the loop so the buffers can be
         // seeded with it.
         totalMemoryMeasures[0] = process.WorkingSet64 / 1048576.0; // 1048576 = 1024 * 1024;
         privateMemoryMeasures[0] = process.PrivateMemorySize64 / 1048576.0; // 1048576 = 1024 * 1024;         

         // Fills slots 1 to 1199 with the first reading, so averages taken before a minute has
         // passed use that value instead of zeros.
         for (int i = 1; i <= memoryMeasureSeconds * memoryMeasureCountPerSecond * 2 - 1; i++)
         {
            totalMemoryMeasures[i] = totalMemoryMeasures[0];
            privateMemoryMeasures[i] = privateMemoryMeasures[0];
         }

         try
         {
            do
            {
               // Process caches its properties until Refresh, so without this call every sample
               // would repeat the same value. The same cache holds the thread list that
               // GetProcessThreads reads.
               this.process.Refresh();

               totalMemoryMeasures[memoryMeasuresPointer] = this.process.WorkingSet64 / 1048576.0; // 1048576 = 1024 * 1024;
               // The mirror copy at pointer + 600 lets readers walk upward from the pointer
               // without wrapping.
               totalMemoryMeasures[memoryMeasuresPointer + memoryMeasureSeconds * memoryMeasureCountPerSecond] =
                  totalMemoryMeasures[memoryMeasuresPointer];
               privateMemoryMeasures[memoryMeasuresPointer] = this.process.PrivateMemorySize64 / 1048576.0; // 1048576 = 1024 * 1024;
               privateMemoryMeasures[memoryMeasuresPointer + memoryMeasureSeconds * memoryMeasureCountPerSecond] =
                  privateMemoryMeasures[memoryMeasuresPointer];

               // 1 / 10 s, so a new sample is taken about every 100 ms.
               Thread.Sleep(TimeSpan.FromSeconds(1/(double)(memoryMeasureCountPerSecond)));
               // Moving down means the previous sample is now at pointer + 1. After 0 the pointer
               // wraps to 599.
               memoryMeasuresPointer--;
               if (memoryMeasuresPointer < 0)
               {
                  memoryMeasuresPointer = (memoryMeasureSeconds * memoryMeasureCountPerSecond - 1);
               }
            }
            while (!process.HasExited);
         }
         catch(ThreadAbortException) {            
            // thread proper abort (ignore ...)
         }
         catch(Exception ex) {
            string msg = string.Format("Error collection memory statistics: {0}", ex.Message);
            log.WarnException(msg, ex);
         }
      }

      /// <summary>
      /// Sums averageTimespanMeasureCount slots upward from the current pointer and divides by that
      /// count. The pointer is read without locking while the sampling thread moves it.
      /// </summary>
      public double GetTotalMemoryUsageMb(TimeSpan averageTimespan)
      {      
         // Seconds are converted to a sample count: 5 s gives 50 samples, and 90 s gives 900,
         // which the next step caps at 600. A timespan under 0.05 s rounds to 0, and the division
         // then returns NaN.
         int averageTimespanMeasureCount = (int) Math.Round(averageTimespan.TotalSeconds*memoryMeasureCountPerSecond);
         if (averageTimespanMeasureCount > (memoryMeasureSeconds * memoryMeasureCountPerSecond))
            averageTimespanMeasureCount = memoryMeasureSeconds * memoryMeasureCountPerSecond;

         double avgMeasure = 0;
         // The highest index read is 599 + 599 = 1198, which stays inside the doubled buffer.
         for (int i = memoryMeasuresPointer; i <= memoryMeasuresPointer + (averageTimespanMeasureCount - 1); i++)
         {
            avgMeasure += totalMemoryMeasures[i];
         }
         return avgMeasure / averageTimespanMeasureCount;
      }

      /// <summary>
      /// Same windowing as GetTotalMemoryUsageMb, applied to private memory.
      /// </summary>
      public double GetPrivateMemoryUsageMb(TimeSpan averageTimespan)
      {
         int averageTimespanMeasureCount = (int)Math.Round(averageTimespan.TotalSeconds * memoryMeasureCountPerSecond);
         if (averageTimespanMeasureCount > (memoryMeasureSeconds * memoryMeasureCountPerSecond))
            averageTimespanMeasureCount = memoryMeasureSeconds * memoryMeasureCountPerSecond;

         double avgMeasure = 0;
         for (int i = memoryMeasuresPointer; i <= memoryMeasuresPointer + (averageTimespanMeasureCount - 1); i++)
         {
            avgMeasure += privateMemoryMeasures[i];
         }
         return avgMeasure / averageTimespanMeasureCount;
      }

      #endregion

      public bool HasExited
      {
         get
         {
            return process.HasExited;
         }
      }

      public bool GuiIsResponding
      {
         get
         {
            return process.Responding;
         }
      }

      #region CpuUsage

      private DateTime cpuUsageMeasureTimestamp_ = DateTime.MinValue;
      private TimeSpan cpuUsageMeasureProcessorTime_ =TimeSpan.MinValue;

      /// <summary>
      /// Returns the process's CPU use since the previous call, scaled by processUsesNCores. The
      /// first call, any call after the process exits, and a failed reading all return -1. Every
      /// call that gets past the exit check stores a new baseline.
      /// </summary>
      public double GetCpuUsagePercent()
      {
         double percentUsage = -1;

         if (HasExited)
            return percentUsage;

         // A processor time of MinValue means there is no baseline yet, so the first call only
         // records one.
         if (cpuUsageMeasureProcessorTime_ != TimeSpan.MinValue)
         {
            try
            {
               DateTime curTimestamp = DateTime.Now;
               TimeSpan timeElapsed = curTimestamp.Subtract(cpuUsageMeasureTimestamp_);

               TimeSpan curProcessorTime = process.TotalProcessorTime;
               TimeSpan cpuTimeUsageTotal = curProcessorTime.Subtract(cpuUsageMeasureProcessorTime_);

               // this is a bit tricky:
               // because several processor cores might calc the process, the cpuTimeUsageTotal might be 
               // higher than the timeElapsed.
               // if the monitored process took one cpuCore 100%, the processUsesNCores value is 1, so 
               // nothing is changed (totalCpuTimeUsage = cpuTimeUsageTotal)
               // if the process uses n Cores, we have already calculated n * 100%. We have to 
               // divide thats by processUsesNCores

               TimeSpan totalCpuTimeUsage = TimeSpan.FromMilliseconds(cpuTimeUsageTotal.TotalMilliseconds / this.processUsesNCores);
               // Example: 3000 ms of CPU time over 2000 ms, with processUsesNCores = 2, gives 1500
               // ms per core, and 100 / 2000 × 1500 = 75%.
               percentUsage = 100.0 / timeElapsed.TotalMilliseconds * totalCpuTimeUsage.TotalMilliseconds;
            }
            catch (Exception ex)
            {
               string message = string.Format("Error collection CPU statistics: {0}", ex.Message);
               log.WarnException(message, ex);
               // ignore exception...
               // schlimmsten falls fällt eine messung des cpu-timings eines prozesses aus!
            }
         }

         // The baseline is refreshed even when the reading above failed, so the next call measures
         // only the interval since now.
         try
         {
            //update cpuUsageInfo (for next function call)
            cpuUsageMeasureTimestamp_ = DateTime.Now;
            cpuUsageMeasureProcessorTime_ = process.TotalProcessorTime;
         }
         catch (Exception ex)
         {
            string message = string.Format("Error collection CPU statistics: {0}", ex.Message);
            log.WarnException(message, ex);
            // ignore exception...
            // schlimmsten falls fällt eine messung des cpu-timings eines prozesses aus!
         }

         return percentUsage;
      }

      #endregion


      /// <summary>
      /// Copies the cached thread collection into a new list, so callers can enumerate it without
      /// touching the Process object's collection.
      /// </summary>
      public IEnumerable<ProcessThread> GetProcessThreads()
      {
         IList<ProcessThread> threads = new List<ProcessThread>(this.process.Threads.Count);
         foreach (ProcessThread t in this.process.Threads)
         {
            threads.Add(t);   
         }

         return threads;
      }

      /// <summary>
      /// Each monitor that called Run disposes the provider once; the sampling thread stops when
      /// the last of them does.
      /// </summary>
      public void Dispose()
      {
         // Calls from the earlier users only lower the count. Only the call that brings it to zero
         // or below stops sampling.
         if (Interlocked.Decrement(ref this.runningUsers) > 0)
            return;
         if (this.memoryAveragingThread != null)
         {
            this.memoryAveragingThread.Abort();
            this.memoryAveragingThread = null;
         }
      }
   }
}
