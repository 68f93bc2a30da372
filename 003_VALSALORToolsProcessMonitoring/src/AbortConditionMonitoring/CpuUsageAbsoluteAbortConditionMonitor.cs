/*
 * Checks one CPU threshold per instance. It supplies the per-sample condition, name, parameter
 * text and abort reason that ProcessAbortConditionMonitorBase consumes. Each sample reads the
 * current CPU percent from the shared process state provider. The sample is judged in one of three
 * modes: below a level, above a level, or staying inside a band around a reference value.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class CpuUsageAbsoluteAbortConditionMonitor : ProcessAbortConditionMonitorBase
    {
        public enum MeasureMode
        {
            lowerThen = 0,
            higherThen,
            percentWindow,
        }

        /// <summary>
        /// Fixed at construction, so the mode does not change during the monitor's lifetime.
        /// </summary>
        private MeasureMode measureMode_lp;
        private double usagePercent_lp;
        /// <summary>
        /// NaN means no reference value yet. In window mode the first sample after a reset becomes
        /// the centre of the band.
        /// </summary>
        private double staticWindowOffset = double.NaN;

        public CpuUsageAbsoluteAbortConditionMonitor(IProcessStateProvider processToMonitor, MeasureMode measureMode, double usagePercent, TimeSpan maximumTimespan, TimeSpan averagingTimespan)
            : base(processToMonitor, maximumTimespan, averagingTimespan)
        {
            measureMode_lp = measureMode;
            usagePercent_lp = usagePercent;
        }

        protected override string GetFriendlyName()
        {
            return "CPU Usage";
        }

        protected override string GetParamsString()
        {
            return string.Format("{0} {1}%", measureMode_lp, usagePercent_lp);
        }

        protected override bool GetCurrentMonitorAbortConditionState()
        {
            // The provider call takes no averaging argument, unlike the memory monitor, which
            // passes its averaging timespan on every read.
            double processCpuUsageNow = processToMonitor.GetCpuUsagePercent();
            switch (measureMode_lp)
            {
                case MeasureMode.lowerThen:
                    {
                        return processCpuUsageNow < usagePercent_lp;
                    }
                case MeasureMode.higherThen:
                    {
                        return processCpuUsageNow > usagePercent_lp;
                    }
                case MeasureMode.percentWindow:
                    {
                        // Worked example with usagePercent 5: a first sample of 40 sets the band
                        // to 35..45, and both bounds are inclusive. A later 43 returns true, while
                        // 47 returns false and clears the reference, so the sample after that
                        // becomes the new centre.
                        if (double.IsNaN(staticWindowOffset))
                        {
                            staticWindowOffset = processCpuUsageNow;
                        }
                        if(processCpuUsageNow >= (staticWindowOffset - usagePercent_lp) && processCpuUsageNow <= (staticWindowOffset + usagePercent_lp))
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
                    // so the message reports the configured hold time.
                    return string.Format("process cpu usage was lower then {0}% for more then {1} seconds", this.usagePercent_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                case MeasureMode.higherThen:
                    return string.Format("process cpu usage was higher then {0}% for more then {1} seconds", this.usagePercent_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                case MeasureMode.percentWindow:
                    return string.Format("process cpu usage was within a static percentage window of +/- {0}% for more then {1} seconds", this.usagePercent_lp, GetAbortConditionTrueTimespan().TotalSeconds);
                default:
                    return "unknown cpuUsage compare mode";
            }
        }
    }
}
