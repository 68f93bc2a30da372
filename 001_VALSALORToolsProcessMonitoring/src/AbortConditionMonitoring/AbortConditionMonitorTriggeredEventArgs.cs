/*
 * Immutable event data for an abort-condition check. It holds whether the condition is met, a
 * display name for the source, and a text describing the conditions it watches. The constructor
 * fixes all three values and they are exposed only through getters.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public class AbortConditionMonitorTriggeredEventArgs: EventArgs
   {
      /// <summary>
      /// Stores the arguments as given; null strings are kept.
      /// </summary>
      public AbortConditionMonitorTriggeredEventArgs(bool conditionIsMet, string sourceFriendlyName, string sourceMonitoringConditions)
      {
         this.conditionIsMet_Lp = conditionIsMet;
         this.SourceFriendlyName_lp = sourceFriendlyName;
         this.SourceMonitoringConditions_lp = sourceMonitoringConditions;
      }

      private bool conditionIsMet_Lp;
      public bool ConditionIsMet
      {
         get { return conditionIsMet_Lp; }
      }

      private string SourceFriendlyName_lp;
      public string SourceFriendlyName
      {
         get { return SourceFriendlyName_lp; }
      }

      private string SourceMonitoringConditions_lp;
      public string SourceMonitoringConditions
      {
         get { return SourceMonitoringConditions_lp; }
      }
   }
}
