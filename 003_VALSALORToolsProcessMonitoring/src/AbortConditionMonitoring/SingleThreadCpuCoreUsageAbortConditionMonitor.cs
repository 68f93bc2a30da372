/*
 * Abort-condition monitor for a single thread of a process. The condition holds while that
 * thread's CPU share of one core is above a threshold, and never while the thread has ended. The
 * base class registers the shared process provider and releases it on Dispose.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   class SingleThreadCpuCoreUsageAbortConditionMonitor :  ProcessAbortConditionMonitorBase
   {
      private IProcessThreadStateProvider threadToMonitor;
      /// <summary>
      /// Threshold in percent of one core, compared against the thread's reading on each poll.
      /// </summary>
      private double usagePercent_lp;

      public SingleThreadCpuCoreUsageAbortConditionMonitor(IProcessStateProvider processToMonitor, IProcessThreadStateProvider threadToMonitor, double usagePercent, TimeSpan maximumRuntime, TimeSpan averagingTimespan)
         : base(processToMonitor, maximumRuntime, averagingTimespan)
      {
         this.threadToMonitor = threadToMonitor;
         this.usagePercent_lp = usagePercent;
      }

      internal IProcessThreadStateProvider MonitoredThread
      {
         get
         {
            return threadToMonitor;
         }
      }

      protected override string GetFriendlyName()
      {
         return string.Format("CpuCore-Usage of Thread #{0}", MonitoredThread.ThreadId);
      }
      
      protected override string GetParamsString()
      {
         return string.Format("is higher then {0}%", this.usagePercent_lp);
      }
      
      protected override bool GetCurrentMonitorAbortConditionState()
      {
         if (MonitoredThread.HasExited)
         {
            // You can't abort an ended thread...
            return false;
         }

         // The first poll of a new thread yields -1, so the condition is false until a second
         // reading exists, unless the threshold is below -1.
         return (MonitoredThread.GetCpuCoreUsagePercent() > this.usagePercent_lp);
      }
      
      protected override string GetAbortReason()
      {
         return string.Format("the CpuCore usage of Thread #{0} was higher then {1}% for more then {2} seconds",
            MonitoredThread.ThreadId, this.usagePercent_lp, GetAbortConditionTrueTimespan().TotalSeconds);
      }
   }
}
