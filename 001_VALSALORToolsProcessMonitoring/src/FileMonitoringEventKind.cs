namespace VALSALOR.Tools.ProcessMonitoring
{
   /// <summary>
   /// what a FileMonitoringEvent reports
   /// </summary>
   public enum FileMonitoringEventKind
   {
      Failure,
      NewContent,
      Monitored,
      Waiting,
      MonitoringStopped,
      MonitoredFileStopped
   }
}
