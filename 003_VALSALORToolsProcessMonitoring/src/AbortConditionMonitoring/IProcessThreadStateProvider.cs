namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   /// <summary>
   /// Readings of one thread of a monitored process.
   /// </summary>
   public interface IProcessThreadStateProvider
   {
      int ThreadId { get; }
      double GetCpuCoreUsagePercent();
      bool HasExited { get; }
   }
}
