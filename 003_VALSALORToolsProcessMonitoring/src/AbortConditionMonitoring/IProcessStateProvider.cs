/*
 * Declares the readings of one process that the monitors share. The memory readings take an
 * averaging span, and Initialize takes the process together with a count of cores.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   /// <summary>
   /// Readings of one process that the abort condition monitors share.
   /// </summary>
   public interface IProcessStateProvider : IDisposable
   {
      void Initialize(Process process, int processUsesNCores);
      void Run();

      double GetTotalMemoryUsageMb(TimeSpan averageTimespan);
      double GetPrivateMemoryUsageMb(TimeSpan averageTimespan);

      bool HasExited { get; }
      bool GuiIsResponding { get; }

      double GetCpuUsagePercent();
      IEnumerable<ProcessThread> GetProcessThreads();
   }
}
