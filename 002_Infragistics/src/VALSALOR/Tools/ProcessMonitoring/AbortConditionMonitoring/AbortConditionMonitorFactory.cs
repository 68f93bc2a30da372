/*
 * Builds one combined abort-condition monitor for a process from a TerminationTriggerRules
 * configuration. A single ProcessStateProvider is created and initialized with the process and the
 * configured core count. It is then shared by the GUI, CPU and memory monitors, while the runtime
 * and file monitors are built without it. Each rule is switched on by its own sentinel test, and
 * every enabled monitor is appended to an AbortConditionMonitorGroup, which is returned without
 * StartMonitoringAsync being called here. The group reports the reason of the first triggered
 * monitor in the order they were added, so the order of the checks below decides which reason wins
 * when several fire.
 */
using System;
using System.Diagnostics;
using VALSALOR.Tools.ProcessMonitoring.Configuration;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class AbortConditionMonitorFactory : IAbortConditionMonitorFactory
    {
        public IAbortConditionMonitor GetAbortConditionMonitor(
            Process process,
            TerminationTriggerRules triggerRules)
        {
            var abortConditionMonitorGroup = new AbortConditionMonitorGroup();
            IProcessStateProvider processStateProvider = new ProcessStateProvider();
            // The provider is initialized before any monitor receives it, using
            // triggerRules.CpuUsage.Cores. CpuUsage must therefore be non-null even when no CPU
            // rule is enabled.
            processStateProvider.Initialize(process, triggerRules.CpuUsage.Cores);
            // A runtime limit left at TimeSpan.MinValue disables this monitor. Any larger value,
            // even TimeSpan.Zero, adds it with a fixed 100 ms second argument.
            if (triggerRules.runtimeLimit > TimeSpan.MinValue)
                abortConditionMonitorGroup.Add(
                    new RuntimeLimitAbortConditionMonitor(
                        triggerRules.runtimeLimit, TimeSpan.FromMilliseconds(100)));
            // Uses the same MinValue sentinel as the runtime limit, but this monitor also receives
            // the shared state provider.
            if (triggerRules.noRespondingGuiTimespan > TimeSpan.MinValue)
                abortConditionMonitorGroup.Add(
                    new NoRespondingGuiAbortConditionMonitor(
                        processStateProvider,
                        triggerRules.noRespondingGuiTimespan,
                        TimeSpan.FromMilliseconds(100)));
            

            // CPU and memory thresholds use -1 as the off value. Units must be strictly greater
            // than -1, so 0 enables a rule while -1 or anything lower skips it. Each threshold's
            // units, timespan and averagingTimespan are passed straight through with the matching
            // MeasureMode.
            if (triggerRules.CpuUsage.LowPercent.units > -1d)
                abortConditionMonitorGroup.Add(
                    new CpuUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.lowerThen,
                        triggerRules.CpuUsage.LowPercent.units,
                        triggerRules.CpuUsage.LowPercent.timespan,
                        triggerRules.CpuUsage.LowPercent.averagingTimespan));
            if (triggerRules.CpuUsage.HighPercent.units > -1d)
                abortConditionMonitorGroup.Add(
                    new CpuUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen,
                        triggerRules.CpuUsage.HighPercent.units,
                        triggerRules.CpuUsage.HighPercent.timespan,
                        triggerRules.CpuUsage.HighPercent.averagingTimespan));
            // StaticPercentOffset is handled by the same absolute CPU monitor class, in
            // percentWindow mode.
            if (triggerRules.CpuUsage.StaticPercentOffset.units > -1d)
                abortConditionMonitorGroup.Add(
                    new CpuUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        CpuUsageAbsoluteAbortConditionMonitor.MeasureMode.percentWindow,
                        triggerRules.CpuUsage.StaticPercentOffset.units,
                        triggerRules.CpuUsage.StaticPercentOffset.timespan,
                        triggerRules.CpuUsage.StaticPercentOffset.averagingTimespan));
            // Per-thread core usage has its own monitor type, which takes no MeasureMode.
            if (triggerRules.CpuUsage.ThreadCpuCoreHighPercent.units > -1d)
                abortConditionMonitorGroup.Add(
                    new ThreadCpuCoreUsageAbortConditionMonitor(
                        processStateProvider,
                        triggerRules.CpuUsage.ThreadCpuCoreHighPercent.units,
                        triggerRules.CpuUsage.ThreadCpuCoreHighPercent.timespan,
                        triggerRules.CpuUsage.ThreadCpuCoreHighPercent.averagingTimespan));

            // All three memory rules share one choice of working set: total by default, private
            // when UsePrivateWorkingSet is true.
            var memorySet =
                MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.totalWorkingSet;
            if (triggerRules.MemoryUsage.UsePrivateWorkingSet)
                memorySet =
                    MemoryUsageAbsoluteAbortConditionMonitor.MemorySet.privateWorkingSet;
            if (triggerRules.MemoryUsage.LowMb.units > -1d)
                abortConditionMonitorGroup.Add(
                    new MemoryUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.lowerThen,
                        memorySet, 
                        triggerRules.MemoryUsage.LowMb.units,
                        triggerRules.MemoryUsage.LowMb.timespan,
                        triggerRules.MemoryUsage.LowMb.averagingTimespan));
            if (triggerRules.MemoryUsage.HighMb.units > -1d)
                abortConditionMonitorGroup.Add(
                    new MemoryUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.higherThen,
                        memorySet,
                        triggerRules.MemoryUsage.HighMb.units,
                        triggerRules.MemoryUsage.HighMb.timespan,
                        triggerRules.MemoryUsage.HighMb.averagingTimespan));
            // StaticMbOffset uses percentWindow mode, the same mode name used by the CPU offset
            // rule.
            if (triggerRules.MemoryUsage.StaticMbOffset.units > -1d)
                abortConditionMonitorGroup.Add(
                    new MemoryUsageAbsoluteAbortConditionMonitor(
                        processStateProvider,
                        MemoryUsageAbsoluteAbortConditionMonitor.MeasureMode.percentWindow,
                        memorySet,
                        triggerRules.MemoryUsage.StaticMbOffset.units,
                        triggerRules.MemoryUsage.StaticMbOffset.timespan,
                        triggerRules.MemoryUsage.StaticMbOffset.averagingTimespan));

            // File rules are enabled by a non-null Directory rather than a numeric sentinel.
            // IncludingExistingFiles comes from the shared FileMonitoring section, so it applies
            // alike to this monitor and the content monitor.
            if (triggerRules.FileMonitoring.LastModifiedDateChanges.Directory != null)
                abortConditionMonitorGroup.Add(
                    new FileLastWriteTimeAbortConditionMonitor(
                        triggerRules.FileMonitoring.LastModifiedDateChanges.pathWithFileMask,
                        triggerRules.FileMonitoring.LastModifiedDateChanges.Directory,
                        triggerRules.FileMonitoring.LastModifiedDateChanges.FileMask,
                        triggerRules.FileMonitoring.IncludingExistingFiles,
                        triggerRules.FileMonitoring.LastModifiedDateChanges.TriggerData));

            if (triggerRules.FileMonitoring.ContainingText.Directory != null)
                abortConditionMonitorGroup.Add(
                    new FileContentAbortConditionMonitor(
                        triggerRules.FileMonitoring.ContainingText.pathWithFileMask,
                        triggerRules.FileMonitoring.ContainingText.Directory,
                        triggerRules.FileMonitoring.ContainingText.FileMask,
                        triggerRules.FileMonitoring.IncludingExistingFiles,
                        triggerRules.FileMonitoring.ContainingText.TriggerData));

            // The group is empty if no rule is enabled. It then reports not running, not
            // triggered, and the reason "none".
            return abortConditionMonitorGroup;
        }
    }
}
