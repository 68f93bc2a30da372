/*
 * Measures one OS thread of a monitored process. It computes that thread's share of one core since
 * the previous call, and decides whether the thread has ended. To decide that, it asks the shared
 * process provider whether the process has exited or whether the thread is still listed among its
 * threads. Initialize must be called before any other member.
 */
using System;
using System.Diagnostics;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public class ProcessThreadStateProvider : IProcessThreadStateProvider
   {
      private static readonly Logger log = LogManager.GetCurrentClassLogger();

      private IProcessStateProvider process;
      private ProcessThread processThread;

      public void Initialize(ProcessThread processThread, IProcessStateProvider process)
      {
         this.processThread = processThread;
         this.process = process;
      }

      public int ThreadId
      {
         get 
         {
            return this.processThread.Id;
         }
      }

      #region CpuUsage

      private DateTime cpuUsageMeasureTimestamp_ = DateTime.MinValue;
      private TimeSpan cpuUsageMeasureProcessorTime_ = TimeSpan.MinValue;

      /// <summary>
      /// Not divided by a core count: a single thread can use at most one core, so a fully busy
      /// thread reads about 100%. For example, 500 ms of CPU time over 1000 ms gives 50%. The first
      /// call returns -1 and only sets the baseline.
      /// </summary>
      public double GetCpuCoreUsagePercent()
      {
         double percentUsage = -1;

         if (cpuUsageMeasureProcessorTime_ != TimeSpan.MinValue)
         {
            try
            {
               DateTime curTimestamp = DateTime.Now;
               TimeSpan timeElapsed = curTimestamp.Subtract(cpuUsageMeasureTimestamp_);

               TimeSpan curProcessorTime = this.processThread.TotalProcessorTime;
               TimeSpan cpuTimeUsageTotal = curProcessorTime.Subtract(cpuUsageMeasureProcessorTime_);

               // here we have to use milliseconds:
               percentUsage = 100.0 / timeElapsed.TotalMilliseconds * cpuTimeUsageTotal.TotalMilliseconds;
            }
            catch (Exception ex)
            {
               // Logs the IDs of the process's current threads, which shows whether the monitored
               // thread still belongs to the process. Errors while listing them are swallowed so
               // that a failed reading still returns -1.
               log.Warn("cannot get cpuCoreUsagePercent of the monitored thread #{0} with threadState {1}!", this.processThread.Id, this.processThread.ThreadState);
               try
               {
                  foreach (ProcessThread pt in this.process.GetProcessThreads())
                  {
                     log.Info("current ProcessThread: #{0}", pt.Id);
                  }
               }
               catch { }
               // log schlucken und cpu-usage als -1 signalisieren (siehe unten)
               percentUsage = -1;
            }
         }

         try 
         { 
            //update cpuUsageInfo (for next function call)                  
            cpuUsageMeasureTimestamp_ = DateTime.Now;
            // Failures here are ignored, and the old baseline stays in place for the next call.
            cpuUsageMeasureProcessorTime_ = this.processThread.TotalProcessorTime;
         }
         catch(Exception) 
         { 
            
         }
  
         return percentUsage;
      }

      /// <summary>
      /// The process check comes first. The thread-list check runs before ThreadState is read,
      /// because a thread that has left the process can no longer be queried.
      /// </summary>
      public bool HasExited
      {
         get
         {
            if (this.process.HasExited)
               return true;
            if (!ThreadIsAttachedToProcess())
               return true;

            return this.processThread.ThreadState == ThreadState.Terminated;
         }
      }

      /// <summary>
      /// Matches by thread ID against the process provider's thread snapshot.
      /// </summary>
      private bool ThreadIsAttachedToProcess()
      {
         foreach (ProcessThread thread in this.process.GetProcessThreads())
         {
            if (thread.Id == this.processThread.Id)
               return true;
         }

         return false;
      }

      #endregion
   }
}
