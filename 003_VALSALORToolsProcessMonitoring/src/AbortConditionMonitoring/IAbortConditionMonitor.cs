using System;
using System.Collections.Generic;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   /// <summary>
   /// Watches one abort rule (or a group of them) on a thread of its own and reports when it fires.
   /// </summary>
   public interface IAbortConditionMonitor : IDisposable
   {
      delegate void ProcessMonitoringStartedEventHandler(object sender, ProcessMonitoringStartedEventArgs e);
      delegate void AbortConditionMonitorTriggeredEventHandler(object sender, AbortConditionMonitorTriggeredEventArgs e);

      event ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;
      event AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;

      void StartMonitoringAsync();
      void StopMonitoring();

      bool IsRunning { get; }
      bool AbortConditionTriggered { get; }
      string AbortReason { get; }

      List<string> GetMonitorConditionsInfo();
   }
}
