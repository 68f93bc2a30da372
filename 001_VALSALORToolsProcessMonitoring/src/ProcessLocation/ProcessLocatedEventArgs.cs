using System;
using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
   /// <summary>
   /// arguments for a process located or a process not found event
   /// </summary>
   public class ProcessLocatedEventArgs : System.EventArgs
   {
      /// <summary>
      /// This is also used when no process was found, in which case null is passed.
      /// </summary>
      public ProcessLocatedEventArgs(Process locatedProcess)
      {
         LocatedProcess_lp = locatedProcess;
      }

      private Process LocatedProcess_lp;

      /// <summary>
      /// the located process. If null, there is no process, that match with the process specification.
      /// </summary>
      public Process LocatedProcess
      {
         get { return LocatedProcess_lp; }
      }
   }

   /// <summary>
   /// traces the wait time for a new process
   /// </summary>
   public class WaitingForUpcomingProcessEventArgs : System.EventArgs
   {
      /// <summary>
      /// Carries only the elapsed waiting time, which is fixed at construction.
      /// </summary>
      public WaitingForUpcomingProcessEventArgs(TimeSpan waitTimeLp)
      {
         this.WaitTime_lp = waitTimeLp;
      }

      private TimeSpan WaitTime_lp;

      /// <summary>
      /// the time, the wait for the process loop was active.
      /// </summary>
      public TimeSpan WaitTime
      {
         get { return WaitTime_lp; }
      }
   }
}
