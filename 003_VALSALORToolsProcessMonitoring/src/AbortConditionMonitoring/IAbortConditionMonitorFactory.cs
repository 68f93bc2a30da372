/*
 * Builds one IAbortConditionMonitor for a process from its configured TerminationTriggerRules.
 */
using System.Diagnostics;
using VALSALOR.Tools.ProcessMonitoring.Configuration;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public interface IAbortConditionMonitorFactory
   {
      IAbortConditionMonitor GetAbortConditionMonitor(Process process, TerminationTriggerRules triggerRules);
   }
}
