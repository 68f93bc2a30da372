/*
 * Builds one composite abort monitor for a process from its termination rules. A single process
 * state provider is set up with the process and the configured core count, and that same instance
 * is shared by the GUI, CPU, thread and memory monitors, so they all read one source. Each rule
 * adds a monitor only when enabled. A timespan rule is enabled when it exceeds TimeSpan.MinValue,
 * a numeric threshold when it is above -1, and a file rule when it has a non-null directory.
 * StartMonitoringAsync is not called here, so the caller starts the returned group and subscribes
 * to its events.
 */
using System;
using VALSALOR.Tools.ProcessMonitoring.Configuration;
using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class AbortConditionMonitorFactory : IAbortConditionMonitorFactory
    {
        public IAbortConditionMonitor GetAbortConditionMonitor(Process process, TerminationTriggerRules triggerRules)
        {
            AbortConditionMonitorGroup abortConditionMonitor = new AbortConditionMonitorGroup();
            IProcessStateProvider processStateProvider = new ProcessStateProvider();
            // Initialized once, before any monitor is built; every process-based monitor below
            // receives this same instance.
            processStateProvider.Initialize(process, triggerRules.CpuUsage.Cores);
            #region runtimeLimit
            // TimeSpan.MinValue is the "not set" value, so any configured limit, zero included,
            // enables the check.
            if (triggerRules.runtimeLimit > TimeSpan.MinValue)
            {
                abortConditionMonitor.Add(new RuntimeLimitAbortConditionMonitor(triggerRules.runtimeLimit, TimeSpan.FromMilliseconds(100)));
            }
            #endregion runtimeLimit
            #region noRespondingGui
            // The GUI monitor gets the shared provider, while the runtime monitor above gets none.
            if (triggerRules.noRespondingGuiTimespan > TimeSpan.MinValue)
            {
                abortConditionMonitor.Add(new NoRespondingGuiAbortConditionMonitor(processStateProvider, triggerRules.noRespondingGuiTimespan, TimeSpan.FromMilliseconds(100)));
            }
            #endregion noRespondingGui
            #region CpuUsageChecks

            #region low 
            // A threshold of -1 or below disables the check, and 0 still enables it. For example,
            // LowPercent.units = 5 adds a monitor whose per-sample condition is "CPU below 5%".
            if (triggerRules.CpuUsage.LowPercent.units > -1)
            {
                abortConditionMonitor.Add(new CpuUsageAbsoluteAbortConditionMonitor(processStateProvider, CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.lowerThen, triggerRules.CpuUsage.LowPercent.units, triggerRules.CpuUsage.LowPercent.timespan, triggerRules.CpuUsage.LowPercent.averagingTimespan));
            }
            #endregion low

            #region high
            // Same pattern as the low check, with the comparison reversed to "CPU above units".
            if (triggerRules.CpuUsage.HighPercent.units > -1)
            {
                abortConditionMonitor.Add(new CpuUsageAbsoluteAbortConditionMonitor(processStateProvider, CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen, triggerRules.CpuUsage.HighPercent.units, triggerRules.CpuUsage.HighPercent.timespan, triggerRules.CpuUsage.HighPercent.averagingTimespan));
            }
            #endregion high

            #region static
            // In percentWindow mode the units are the half-width of a band around a reference
            // sample, not an absolute level.
            if (triggerRules.CpuUsage.StaticPercentOffset.units > -1)
            {
                abortConditionMonitor.Add(new CpuUsageAbsoluteAbortConditionMonitor(processStateProvider, CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.percentWindow, triggerRules.CpuUsage.StaticPercentOffset.units, triggerRules.CpuUsage.StaticPercentOffset.timespan, triggerRules.CpuUsage.StaticPercentOffset.averagingTimespan));
            }
            #endregion static

            #region threadCpuCore
            if (triggerRules.CpuUsage.ThreadCpuCoreHighPercent.units > -1)
            {
                // This monitor takes no measure mode, only the threshold, the hold time and the
                // averaging timespan.
                abortConditionMonitor.Add(new ThreadCpuCoreUsageAbortConditionMonitor(processStateProvider, triggerRules.CpuUsage.ThreadCpuCoreHighPercent.units, triggerRules.CpuUsage.ThreadCpuCoreHighPercent.timespan, triggerRules.CpuUsage.ThreadCpuCoreHighPercent.averagingTimespan));
            }
            #endregion threadCpu

            #endregion CpuUsageChecks

            #region MemoryUsageChecks

            // The default is the total working set. UsePrivateWorkingSet switches all three memory
            // checks below at once, because they share this one value.
            MemoryUsageAbsoluteAbortConditionMonitor.MemorySet memorySetToMonitor = MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.totalWorkingSet;
            if(triggerRules.MemoryUsage.UsePrivateWorkingSet)
            {
                memorySetToMonitor = MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.privateWorkingSet;
            }
            
            #region low
            // Thresholds here are in MB, and -1 disables the check just as it does for CPU.
            if (triggerRules.MemoryUsage.LowMb.units > -1)
            {
                abortConditionMonitor.Add(new MemoryUsageAbsoluteAbortConditionMonitor(processStateProvider, MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.lowerThen, memorySetToMonitor, triggerRules.MemoryUsage.LowMb.units, triggerRules.MemoryUsage.LowMb.timespan, triggerRules.MemoryUsage.LowMb.averagingTimespan));
            }
            #endregion low

            #region high
            if (triggerRules.MemoryUsage.HighMb.units > -1)
            {
                abortConditionMonitor.Add(new MemoryUsageAbsoluteAbortConditionMonitor(processStateProvider, MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen, memorySetToMonitor, triggerRules.MemoryUsage.HighMb.units, triggerRules.MemoryUsage.HighMb.timespan, triggerRules.MemoryUsage.HighMb.averagingTimespan));
            }
            #endregion high

            #region static
            // The static MB offset reuses percentWindow mode, so the band around the reference
            // sample is measured in MB.
            if (triggerRules.MemoryUsage.StaticMbOffset.units > -1)
            {
                abortConditionMonitor.Add(new MemoryUsageAbsoluteAbortConditionMonitor(processStateProvider, MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.percentWindow, memorySetToMonitor, triggerRules.MemoryUsage.StaticMbOffset.units, triggerRules.MemoryUsage.StaticMbOffset.timespan, triggerRules.MemoryUsage.StaticMbOffset.averagingTimespan));
            }
            #endregion static

            #endregion MemoryUsageChecks

            #region fileMonitoring
            // The file monitors watch a directory on their own thread and take no process state
            // provider. IncludingExistingFiles applies to both file rules.
            if (triggerRules.FileMonitoring.LastModifiedDateChanges.Directory != null)
            {
                abortConditionMonitor.Add(new FileLastWriteTimeAbortConditionMonitor(triggerRules.FileMonitoring.LastModifiedDateChanges.Directory, triggerRules.FileMonitoring.LastModifiedDateChanges.FileMask, triggerRules.FileMonitoring.IncludingExistingFiles, triggerRules.FileMonitoring.LastModifiedDateChanges.TriggerData));
            }
            if (triggerRules.FileMonitoring.ContainingText.Directory != null)
            {
                abortConditionMonitor.Add(new FileContentAbortConditionMonitor(triggerRules.FileMonitoring.ContainingText.Directory, triggerRules.FileMonitoring.ContainingText.FileMask, triggerRules.FileMonitoring.IncludingExistingFiles, triggerRules.FileMonitoring.ContainingText.TriggerData));
            }
            #endregion fileMonitoring

            // If no rule was enabled, the group is empty. It then reports IsRunning false,
            // AbortConditionTriggered false and AbortReason "none".
            return abortConditionMonitor;
        }
    }
}
