using System;
using System.Windows;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
   /// <summary>
   /// The start of the process simulator: runs a WPF application with the simulator window.
   /// </summary>
   public static class ProcessSimulatorProgram
   {
      [STAThread]
      public static void Main()
      {
         new Application().Run(new ProcessSimulatorWindow());
      }
   }
}
