/*
 * Turns the provider's GuiIsResponding flag into an abort condition that holds while the process
 * GUI does not respond. The maximum and averaging timespans go to the base constructor unchanged,
 * and the abort reason reports the seconds from GetAbortConditionTrueTimespan.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public class NoRespondingGuiAbortConditionMonitor : ProcessAbortConditionMonitorBase
   {
      public NoRespondingGuiAbortConditionMonitor(IProcessStateProvider processToMonitor, TimeSpan maximumTimespanWithNoRespondingGui, TimeSpan averagingTimespan) 
         : base(processToMonitor, maximumTimespanWithNoRespondingGui, averagingTimespan)
      {
      }

      protected override string GetFriendlyName()
      {
         return "No responding GUI";
      }

      protected override string GetParamsString()
      {
         return "not responding";
      }

      protected override string GetAbortReason()
      {
         return string.Format("process GUI did not respond for {0} seconds", GetAbortConditionTrueTimespan().TotalSeconds);
      }

      protected override bool GetCurrentMonitorAbortConditionState()
      {
         // Negated so that true means the abort condition holds, the same sense the other monitors
         // use.
         return !processToMonitor.GuiIsResponding;
      }
   }
}
