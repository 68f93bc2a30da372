/*
 * Checks one memory threshold per instance, with the same three modes as the CPU monitor but
 * measured in MB. It supplies the per-sample condition, name, parameters and reason that
 * ProcessAbortConditionMonitorBase consumes. The constructor binds a delegate once to either the
 * private or the total working-set reader of the shared provider. Each sample then calls that
 * delegate with the configured averaging timespan.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class MemoryUsageAbsoluteAbortConditionMonitor : ProcessAbortConditionMonitorBase
    {
        public enum MeasureMode
        {
            lowerThen = 0,
            higherThen,
            percentWindow,
        }

        public enum MemorySet
        {
            privateWorkingSet = 0,
            totalWorkingSet,
        }

        private MeasureMode measureMode_lp;
        private MemorySet memorySet_lp;
        private double usageMb_lp;
        /// <summary>
        /// NaN means no reference value. In window mode the first sample after a reset becomes the
        /// centre of the band.
        /// </summary>
        private double staticWindowOffset = double.NaN;

        public MemoryUsageAbsoluteAbortConditionMonitor(IProcessStateProvider processToMonitor, MeasureMode measureMode, MemorySet memorySet, double usageMb, TimeSpan maximumTimespan, TimeSpan averagingTimespan)
            : base(processToMonitor, maximumTimespan, averagingTimespan)
        {
            measureMode_lp = measureMode;
            memorySet_lp = memorySet;
            usageMb_lp = usageMb;
            // The averaging timespan is kept here as well so it can be handed to the provider's
            // memory reader on every sample.
            memoryUsageAveragingTimespan = averagingTimespan;

            // The set is chosen once here, so sampling never checks the set again.
            switch (memorySet)
            {
                case MemorySet.privateWorkingSet:
                    GetMemoryUsageMb = new GetMemoryUsageMbDelegate(processToMonitor.GetPrivateMemoryUsageMb);
                    break;
                case MemorySet.totalWorkingSet:
                    GetMemoryUsageMb = new GetMemoryUsageMbDelegate(processToMonitor.GetTotalMemoryUsageMb);
                    break;
            }
        }

        protected override string GetFriendlyName()
        {
            return "Memory Usage";
        }

        protected override string GetParamsString()
        {
            return string.Format("{0} {1} {2}MB", memorySet_lp, measureMode_lp, usageMb_lp);
        }

        protected override bool GetCurrentMonitorAbortConditionState()
        {
            // Worked example for window mode with usageMb 50: a first reading of 300 sets the band
            // to 250..350. A reading of 340 returns true, while 360 returns false and clears the
            // reference for the next sample.
            double processMemoryUsageMbNow = GetMemoryUsageMb(memoryUsageAveragingTimespan);
            switch (measureMode_lp)
            {
                case MeasureMode.lowerThen:
                    {
                        return processMemoryUsageMbNow < usageMb_lp;
                    }
                case MeasureMode.higherThen:
                    {
                        return processMemoryUsageMbNow > usageMb_lp;
                    }
                case MeasureMode.percentWindow:
                    {
                        if (double.IsNaN(staticWindowOffset))
                        {
                            staticWindowOffset = processMemoryUsageMbNow;
                        }
                        if (processMemoryUsageMbNow >= (staticWindowOffset - usageMb_lp) && processMemoryUsageMbNow <= (staticWindowOffset + usageMb_lp))
                        {
                            return true;
                        }
                        staticWindowOffset = double.NaN;
                        return false;
                    }
            }

            // Reached only for a mode value outside the three defined members.
            return false;
        }

        protected override string GetAbortReason()
        {
            switch (measureMode_lp)
            {
                case MeasureMode.lowerThen:
                    // The seconds value comes from the base class's GetAbortConditionTrueTimespan,
                    // not from measured time.
                    return string.Format("process memory usage was lower then {0}MB for more then {1} seconds", this.usageMb_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                case MeasureMode.higherThen:
                    return string.Format("process memory usage was higher then {0}MB for more then {1} seconds", this.usageMb_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                case MeasureMode.percentWindow:
                    return string.Format("process memory usage was within a static percentage window of +/- {0}MB for more then {1} seconds", this.usageMb_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                default:
                    return "unknown memoryUsage compare mode";
            }
        }

        // delegate declaration
        delegate double GetMemoryUsageMbDelegate(TimeSpan averagingTimespan);
        // delegate instance
        GetMemoryUsageMbDelegate GetMemoryUsageMb;

        private TimeSpan memoryUsageAveragingTimespan;
    }
}
