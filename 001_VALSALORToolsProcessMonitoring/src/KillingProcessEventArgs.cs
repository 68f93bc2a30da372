using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring
{
   /// <summary>
   /// event arguments for an killing process request
   /// </summary>
   public class KillingProcessEventArgs : System.EventArgs
   {
      /// <summary>
      /// All values are fixed at construction. Both flags default to false, so by default the
      /// request covers only the given process, and the kill is not simulated.
      /// </summary>
      public KillingProcessEventArgs(Process process, bool includingChildProcesses = false, bool simulateKilling = false)
      {
         Process_lp = process;
         IncludingChildProcesses_lp = includingChildProcesses;
         SimulateKilling_lp = simulateKilling;
      }

      private Process Process_lp;
      /// <summary>
      /// the process which should be killed
      /// </summary>
      public Process Process
      {
         get { return Process_lp; }
      }

      private bool IncludingChildProcesses_lp;
      /// <summary>
      /// all child processes should be killed, too.
      /// </summary>
      public bool IncludingChildProcesses
      {
         get { return IncludingChildProcesses_lp; }
      }

      private bool SimulateKilling_lp;
      /// <summary>
      /// the process should not be killed. Instead, the kill action should write a log message or do something similar.
      /// </summary>
      public bool SimulateKilling
      {
         get { return SimulateKilling_lp; }
      }
   }
}
