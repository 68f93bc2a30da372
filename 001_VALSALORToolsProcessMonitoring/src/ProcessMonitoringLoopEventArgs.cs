namespace VALSALOR.Tools.ProcessMonitoring
{
   /// <summary>
   /// informs the event loop in the progress monitor
   /// </summary>
   public class ProcessMonitoringLoopEventArgs : System.EventArgs
   {
      /// <summary>
      /// Handlers set these flags. Both start false, so a handler that leaves them alone requests
      /// neither cancelling nor killing.
      /// </summary>
      public ProcessMonitoringLoopEventArgs()
      {
         CancelMonitoring_lp = false;
         KillMonitoredProcess_lp = false;
      }

      private bool CancelMonitoring_lp;
      /// <summary>
      /// cancels the monitoring after this loop, if set to true.
      /// </summary>
      public bool CancelMonitoring
      {
         get { return CancelMonitoring_lp; }
         set { CancelMonitoring_lp = value; }
      }

      private bool KillMonitoredProcess_lp = false;
      /// <summary>
      /// request the monitoring process loop to trigger killing the monitored process.
      /// </summary>
      public bool KillMonitoredProcess
      {
         get { return KillMonitoredProcess_lp; }
         set { KillMonitoredProcess_lp = value; }
      }
   }
}
