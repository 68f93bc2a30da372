/*
 * Event data with no values; raising the event is the whole message.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public class ProcessMonitoringStartedEventArgs: EventArgs
   {
      public ProcessMonitoringStartedEventArgs()
      {
      }
   }
}
