using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   /// <summary>
   /// Abort condition based only on elapsed time since this monitor was created.
   /// </summary>
   public class RuntimeLimitAbortConditionMonitor : AbortConditionMonitorBase
   {
      private readonly DateTime monitorStartTimestamp;

      public RuntimeLimitAbortConditionMonitor(TimeSpan maximumRuntime,TimeSpan averagingTimespan)
         : base(maximumRuntime, averagingTimespan)
      {
         monitorStartTimestamp = DateTime.Now;
      }

      protected override string GetFriendlyName()
      {
         return "Runtime Limit";
      }

      protected override string GetParamsString()
      {
         return "process is active";
      }

      protected override bool GetCurrentMonitorAbortConditionState()
      {
         // 시간이 지나면 abort하므로, 그것을 위해 존재함. abort 해야하는 순간에 1을 주면, abort를 함.
         DateTime now = DateTime.Now;
         TimeSpan runtime = now.Subtract(monitorStartTimestamp);
         // The condition holds from creation on, so the base class's maximum timespan acts as
         // the runtime limit.
         return runtime.TotalSeconds >= 0;
      }
      
      protected override string GetAbortReason()
      {
         return string.Format("runtime limit of {0:0} seconds reached", GetAbortConditionTrueTimespan().TotalSeconds);
      }
   }
}
