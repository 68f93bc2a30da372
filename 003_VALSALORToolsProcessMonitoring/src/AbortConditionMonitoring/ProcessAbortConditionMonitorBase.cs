/*
 * Base for monitors that watch a process through an IProcessStateProvider that several of them may
 * share. The constructor registers this monitor as one more user by calling Run, which starts
 * sampling only on the first call. Dispose releases that use after the base monitor's own cleanup.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public abstract class ProcessAbortConditionMonitorBase : AbortConditionMonitorBase
   {
      protected IProcessStateProvider processToMonitor;

      protected ProcessAbortConditionMonitorBase(IProcessStateProvider processToMonitor, TimeSpan maximumTimespan, TimeSpan averagingTimespan)
         : base(maximumTimespan, averagingTimespan)
      {
         this.processToMonitor = processToMonitor;
         this.processToMonitor.Run();
      }

      public override void Dispose()
      {
         base.Dispose();
         // The provider's sampling thread stops only when the last monitor that shares it is
         // disposed.
         if (this.processToMonitor != null)
         {
            this.processToMonitor.Dispose();            
         }
      }
   }
}
