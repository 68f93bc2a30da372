/*
 * Static helpers that compare, estimate, format and truncate DateTime values. The class has no
 * fields and every method is static, so calls share no state. The comparison methods either test
 * nullable values against a tolerance or check whether one point falls inside a forward window
 * that starts at another. DurationOfTimeSpann_toStr is the common span-to-text routine, and both
 * the progress estimator and DurationTimeResultToMinMilliseconds pass their spans through it.
 * DateTimeF builds fixed day.month.year strings from the date parts, and DateTimeParse drops every
 * component finer than the precision it is asked for.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VALSALOR.Tools;
using Microsoft.VisualBasic;

namespace VALSALOR.Tools
{
    /// <summary>
    /// VALSALOR Time Class
    /// </summary>
    public class JF_Time_cls
    {
        /// <summary>
        /// Holds no state; every member is static, so callers never need an instance.
        /// </summary>
        public JF_Time_cls()
        {
        }

        /// <summary>
        /// Selectors for DateTimeF. The values are distinct powers of two, but DateTimeF matches
        /// exactly one value per call, so a sum of two flags falls to its default branch.
        /// </summary>
        public enum DateTimeF_enum
        {
            dd_MM_yy = 2, dd_MM_yyyy = 4, dd_MM_yy_hh_mm = 8, dd_MM_yy_hh_mm_ss = 16, dd_MM_yyyy_hh_mm = 32,
            dd_MM_yyyy_hh_mm_ss = 64, hh_mm_ss = 128, hh_mm = 256
        }

        /// <summary>
        /// Millisecond overload that builds a TimeSpan and delegates; for example, 500 becomes a
        /// 0.5 s tolerance.
        /// </summary>
        public static bool DateTimeDiffers(DateTime? DateTime1_p, DateTime? DateTime2_p, int DateTimeMax_msec)
        {
            return DateTimeDiffers(DateTime1_p, DateTime2_p, System.TimeSpan.FromMilliseconds(DateTimeMax_msec));
        }

        /// <summary>
        /// Two nulls count as equal and exactly one null counts as different. Otherwise the
        /// absolute tick gap is compared inclusively, so a gap equal to the tolerance is still "not
        /// different". Example: values 800 ms apart with a 1000 ms tolerance give 8,000,000 ticks
        /// against 10,000,000, so the result is false.
        /// </summary>
        public static bool DateTimeDiffers(DateTime? DateTime1_p, DateTime? DateTime2_p, System.TimeSpan DateSpanMax_p)
        {
            var DateTimeDiffers_r = true;

            if (DateTime1_p == null && DateTime2_p == null)
            {
                DateTimeDiffers_r = false;
            }
            else if (DateTime1_p == null & DateTime2_p != null)
            {
                DateTimeDiffers_r = true;
            }
            else if (DateTime1_p != null & DateTime2_p == null)
            {
                DateTimeDiffers_r = true;
            }
            else
            {
                DateTime DT1 = (DateTime) DateTime1_p;
                DateTime DT2 = (DateTime) DateTime2_p;
                System.TimeSpan DateSpan = DT1.Subtract(DT2);
                // Abs makes the order of the arguments irrelevant. A negative tolerance makes
                // every non-null pair count as different, because an absolute value is never below
                // it.
                if (Math.Abs(DateSpan.Ticks) <= DateSpanMax_p.Ticks)
                {
                    DateTimeDiffers_r = false;
                }
                else
                {
                    DateTimeDiffers_r = true;
                }
            }

            return DateTimeDiffers_r;
        }

        /// <summary>
        /// Estimates when a counted job will finish, assuming a constant rate since StartTime_p.
        /// The ratio EntireN_p/CurrentN_p scales the elapsed time (CompareTime_p minus start) up to
        /// a projected total duration. Example: 25 of 100 done after 10 minutes gives ratio 4, a
        /// 40-minute total, an end 40 minutes after start, and PercentDone_r 0.25. Any exception
        /// switches the text to a fixed notice, sets PercentDone_r to -1 and sets DoRunOk_r to
        /// false.
        /// </summary>
        public static string TimeCalcEstimation_AsString(long EntireN_p, long CurrentN_p, DateTime StartTime_p,
            DateTime CompareTime_p, [Optional, DefaultParameterValue(-1d)] ref double PercentDone_r, [Optional, DefaultParameterValue(true)] ref bool DoRunOk_r)
        {
            string TimeCalcEstimation_AsString_r = "";
            DateTime EndTime = Convert.ToDateTime("1.1.1900");
            // Set before the try so callers see success unless the catch runs.
            DoRunOk_r = true;

            try
            {
                // With CurrentN_p at 0 this ratio is infinity, or NaN when EntireN_p is also 0.
                // Converting the scaled product to Int64 then throws, which sends control to the
                // catch.
                double ProzentageDone = EntireN_p / (double) CurrentN_p;
                var DateDiff = CompareTime_p.Subtract(StartTime_p);
                var DateDiffCalc = new System.TimeSpan(Convert.ToInt64(Math.Round(ProzentageDone * DateDiff.Ticks)));
                EndTime = StartTime_p + DateDiffCalc;
                PercentDone_r = CurrentN_p / (double) EntireN_p;
                // The current count is left-padded to the digit width of the total so successive
                // lines align, for example "  7" against 100. The percent field is six wide with
                // one decimal, and the projected duration is printed with width 6 and the format
                // "0.0".
                TimeCalcEstimation_AsString_r =
                    string.Format(
                        "[{0}/of:{1}({2,6:P1})] Start Time:[{3:g}] etim.End:[~{4:g}] etim.duration:[~{5}]",
                        CurrentN_p.ToString().PadLeft(EntireN_p.ToString().Length), EntireN_p, PercentDone_r,
                        StartTime_p, EndTime, DurationOfTimeSpann_toStr(DateDiffCalc, 6, "0.0", "(", ")"));
            }
            catch (Exception exc)
            {
                TimeCalcEstimation_AsString_r = "Estimation-time not calulated";
                PercentDone_r = -1;
                DoRunOk_r = false;
            }

            return TimeCalcEstimation_AsString_r;
        }

        /// <summary>
        /// Compare if Date/Time Points are within defined Timespan. 
        /// Timespan Critiria is only set for Time and not for Date. 
        /// </summary>
        public static bool DateTimeCompareByHourMin(DateTime DateTimePoint, DateTime DateTimeCompare)
        {
            // Compares only hour and minute. Date, seconds and smaller parts are ignored, so
            // 08:15:59 on one day matches 08:15:00 on any other day.
            return DateTimePoint.Hour == DateTimeCompare.Hour &
                   DateTimePoint.Minute == DateTimeCompare.Minute;
        }
        /// <summary>
        /// Window test on time of day only: true when DateTimeComp is at or after DateTimePoint and
        /// at most TimeDifMax later. The window does not wrap past midnight: a point of 23:59 and a
        /// comp of 00:01 give -23:58, so the result is false.
        /// </summary>
        public static bool DateTimeCompareByHourMin(DateTime DateTimePoint, DateTime DateTimeComp, System.TimeSpan TimeDifMax)
        {
            System.TimeSpan TimeDif = DateTimeComp.TimeOfDay - DateTimePoint.TimeOfDay;
            return TimeDif.Ticks >= 0 & TimeDif.Ticks <= TimeDifMax.Ticks;
        }

        /// <summary>
        /// Compare if Date/Time Points are within defined Timespan.
        /// </summary>
        public static bool DateTimeCompareByDateHourMin(DateTime DateTimePoint, DateTime DateTimeComp)
        {
            // Needs the same calendar date and then the same hour and minute; seconds still do not
            // matter.
            return DateTime.Compare(DateTimePoint.Date, DateTimeComp.Date) == 0 & DateTimeCompareByHourMin(DateTimePoint, DateTimeComp);
        }
        /// <summary>
        /// Subtracts the full values rather than the time of day, so the window can span midnight.
        /// For example, 23:59 and 00:01 on the next day are 2 minutes apart and pass with a
        /// 5-minute TimeDifMax.
        /// </summary>
        public static bool DateTimeCompareByDateHourMin(DateTime DateTimePoint, DateTime DateTimeComp, System.TimeSpan TimeDifMax)
        {
            System.TimeSpan TimeDif = DateTimeComp - DateTimePoint;
            return TimeDif.Ticks >= 0 & TimeDif.Ticks <= TimeDifMax.Ticks;
        }

        /// <summary>
        /// Duration of Time, Result to String
        /// </summary>
        public static string DurationTimeResultToMinMilliseconds(DateTime StartDate, DateTime EndDate, int PadLeft_with)
        {
            // Formats EndDate minus StartDate with width 3 and the default "0.00" pattern. A span
            // where the end comes before the start is negative and takes the ticks branch.
            return DurationOfTimeSpann_toStr(EndDate.Subtract(StartDate), 3);
        }

        /// <summary>
        /// Compare if Date/Time Points are within defined Timespan.
        /// </summary>
        public static bool DateTimeCompareIsInTimeSpan(DateTime LeftDTP, System.TimeSpan LeftDTPSpan, DateTime NowDTP,
            DateTime RightRefDTP)
        {
            // True when NowDTP lies in the closed range from LeftDTP to LeftDTP plus LeftDTPSpan.
            System.TimeSpan TimeDif = NowDTP - LeftDTP;
            return TimeDif.Ticks >= 0 & TimeDif.Ticks <= LeftDTPSpan.Ticks;
        }

        /// <summary>
        /// Durartion of TimeSpan convert to string
        /// </summary>
        public static string DurationOfTimeSpann_toStr(System.TimeSpan TimeSpann_p, int PadLeft_with_p = 3, string ResultPrintFormat_p = "0.00", string UnitCharLeft = "(", string UnitCharRight = ")")
        {
            string RetDurationOfTimeSpann_toStr = "";

            // Picks the largest unit whose total is strictly above 1, so exactly 60 s prints as
            // seconds, not "1.00(min)"; the milliseconds branch uses >= 1. Example with the
            // defaults: 90 s has TotalMinutes 1.5, which prints as "1.50(min)", with the decimal
            // separator taken from the current culture.
            if (TimeSpann_p.TotalMinutes > 1)
            {
                RetDurationOfTimeSpann_toStr = (Strings.Format(TimeSpann_p.TotalMinutes, ResultPrintFormat_p).PadLeft(PadLeft_with_p) + UnitCharLeft + "min" + UnitCharRight);
            }
            else if (TimeSpann_p.TotalSeconds > 1)
            {
                RetDurationOfTimeSpann_toStr = (Strings.Format(TimeSpann_p.TotalSeconds, ResultPrintFormat_p).PadLeft(PadLeft_with_p) + UnitCharLeft + "sec" + UnitCharRight);
            }
            else if (TimeSpann_p.TotalMilliseconds >= 1)
            {
                RetDurationOfTimeSpann_toStr = (Strings.Format(TimeSpann_p.TotalMilliseconds, ResultPrintFormat_p).PadLeft(PadLeft_with_p) + UnitCharLeft + "msec" + UnitCharRight);
            }
            else
            {
                // Spans under one millisecond, zero spans and all negative spans end here and
                // print raw ticks, without the number format.
                RetDurationOfTimeSpann_toStr = (TimeSpann_p.Ticks.ToString().PadLeft(PadLeft_with_p) + UnitCharLeft + "ticks" + UnitCharRight);
            }

            return RetDurationOfTimeSpann_toStr;
        }

        /// <summary>
        /// Date Time F
        /// based on Enum. Convert Date Time to String
        /// </summary>
        /// <param name="DateTime_p">Takes in only ne Date Time</param>
        /// <param name="DateTimeFormat_enum_p">Define Date Time String format.</param>
        /// <param name="toLocalTime">Conver Time to Local Format?</param>
        /// <returns>String of Definted Date Time format</returns>
        public static string DateTimeF(DateTime DateTime_p, JF_Time_cls.DateTimeF_enum DateTimeFormat_enum_p = JF_Time_cls.DateTimeF_enum.dd_MM_yy_hh_mm, bool toLocalTime = false)
        {
            // ToLocalTime treats a value whose Kind is Unspecified as UTC and shifts it, and it
            // converts a Utc value; a value already marked Local is returned unchanged.
            if (toLocalTime == true)
            {
                DateTime_p = DateTime_p.ToLocalTime();
            }

            string DD = DateTime_p.Day.ToString("00");
            string MM = DateTime_p.Month.ToString("00");
            // The year is padded to four digits first, so Substring(2) always gives the last two
            // digits; year 5 becomes "0005" and then "05".
            string YY = DateTime_p.Year.ToString("0000").Substring(2);
            string YYYY = DateTime_p.Year.ToString("0000");
            // Hour is the 0–23 value, so every format here is 24-hour.
            string hh = DateTime_p.Hour.ToString("00");
            string mm = DateTime_p.Minute.ToString("00");
            string ss = DateTime_p.Second.ToString("00");

            string DateTimeF_r = null;
            switch (DateTimeFormat_enum_p)
            {
                case JF_Time_cls.DateTimeF_enum.dd_MM_yy:
                    DateTimeF_r = DD + "." + MM + "." + YY;
                    break;
                case JF_Time_cls.DateTimeF_enum.dd_MM_yyyy:
                    DateTimeF_r = DD + "." + MM + "." + YYYY;
                    break;
                case JF_Time_cls.DateTimeF_enum.dd_MM_yy_hh_mm:
                    DateTimeF_r = DD + "." + MM + "." + YY + " " + hh + ":" + mm;
                    break;
                case JF_Time_cls.DateTimeF_enum.dd_MM_yy_hh_mm_ss:
                    DateTimeF_r = DD + "." + MM + "." + YY + " " + hh + ":" + mm + ":" + ss;
                    break;
                case JF_Time_cls.DateTimeF_enum.dd_MM_yyyy_hh_mm:
                    DateTimeF_r = DD + "." + MM + "." + YYYY + " " + hh + ":" + mm;
                    break;
                case JF_Time_cls.DateTimeF_enum.dd_MM_yyyy_hh_mm_ss:
                    DateTimeF_r = DD + "." + MM + "." + YYYY + " " + hh + ":" + mm + ":" + ss;
                    break;
                case JF_Time_cls.DateTimeF_enum.hh_mm_ss:
                    DateTimeF_r = hh + ":" + mm + ":" + ss;
                    break;
                case JF_Time_cls.DateTimeF_enum.hh_mm:
                    DateTimeF_r = hh + ":" + mm;
                    break;
                default:
                    // Reached only for values outside the enum, such as two flags added together.
                    // This branch converts to local time whatever toLocalTime says, and prints
                    // with the culture's default pattern.
                    DateTimeF_r = DateTime_p.ToLocalTime().ToString();
                    break;
            }

            return DateTimeF_r;
        }

        /// <summary>
        /// converts date time to time [s]
        /// </summary>
        public static long Time_ToSeconds(DateTime DateTime_p)
        {
            // Ticks count 100 ns intervals from DateTime.MinValue, so this returns seconds since
            // then. Math.Round rounds midpoints to even, and Kind plays no part.
            System.TimeSpan TT = new System.TimeSpan(DateTime_p.Ticks);
            return Convert.ToInt64(Math.Round(TT.TotalSeconds));
        }

        /// <summary>
        /// Time difference in seconds. Tolerant to crossing year 
        /// </summary>
        public static long TimeDif_Seconds(DateTime DateTime1_p, DateTime DateTime2_p)
        {
            // Each side is rounded on its own, so the result can be one second off. Points 0.4 s
            // and 0.6 s past the same second round to 0 and 1, giving 1 although they are 0.2 s
            // apart. The argument order does not matter.
            return Math.Abs(Time_ToSeconds(DateTime1_p) - Time_ToSeconds(DateTime2_p));
        }

        /// <summary>
        /// Date Time Parse:  Take only Date Element
        /// Input: 2010.01.02 01:02:03:0004
        /// </summary>
        /// <param name="DateTime_p">Date Time [2010.01.02 01:02:03:0004]</param>
        /// <returns>Date Time [Date Time [2010.01.02 00:00:00:0000]</returns>
        public static DateTime DateTimeParse(DateTime DateTime_p, JF_ToolsFile.DateTimeFormat2_enum DateTimeFormat2_p)
        {
            // Each case rebuilds the value from the date alone and adds back only the wanted
            // parts, so anything finer is dropped; even DDMMYYHMSMS loses sub-millisecond ticks.
            // The rebuilt value has Kind Unspecified, while the default branch returns the input
            // unchanged with its original Kind.
            DateTime DateTimeParse_r;
            switch (DateTimeFormat2_p)
            {
                case JF_ToolsFile.DateTimeFormat2_enum.DDMMYY:
                    DateTimeParse_r = new DateTime(DateTime_p.Year, DateTime_p.Month, DateTime_p.Day);
                    break;
                //Take Date + Hours: Input: 2010.01.02 01:02:03:0004 -> Output: Date Time [2010.01.02 01:00:00:0000]
                case JF_ToolsFile.DateTimeFormat2_enum.DDMMYYH:
                    DateTimeParse_r = new DateTime(DateTime_p.Year, DateTime_p.Month, DateTime_p.Day);
                    DateTimeParse_r = DateTimeParse_r.AddHours(DateTime_p.Hour);
                    break;
                //Take Date + Hours + Minutes: 
                case JF_ToolsFile.DateTimeFormat2_enum.DDMMYYHM:
                    var dateToMinute = new DateTime(DateTime_p.Year, DateTime_p.Month, DateTime_p.Day);
                    dateToMinute = dateToMinute.AddHours(DateTime_p.Hour);
                    DateTimeParse_r = dateToMinute.AddMinutes(DateTime_p.Minute);
                    break;
                //Take Date + Hours + Minutes + Seconds: 
                case JF_ToolsFile.DateTimeFormat2_enum.DDMMYYHMS:
                    var dateToSecond = new DateTime(DateTime_p.Year, DateTime_p.Month, DateTime_p.Day);
                    dateToSecond = dateToSecond.AddHours(DateTime_p.Hour);
                    dateToSecond = dateToSecond.AddMinutes(DateTime_p.Minute);
                    DateTimeParse_r = dateToSecond.AddSeconds(DateTime_p.Second);
                    break;
                //Take Date + Hours + Minutes + Seconds + Miliseconds: 2010.01.02 01:02:03:0004 -> Output: Date Time [2010.01.02 01:02:03:0004]] 
                case JF_ToolsFile.DateTimeFormat2_enum.DDMMYYHMSMS:
                    var dateToMillisecond = new DateTime(DateTime_p.Year, DateTime_p.Month, DateTime_p.Day);
                    dateToMillisecond = dateToMillisecond.AddHours(DateTime_p.Hour);
                    dateToMillisecond = dateToMillisecond.AddMinutes(DateTime_p.Minute);
                    dateToMillisecond = dateToMillisecond.AddSeconds(DateTime_p.Second);
                    DateTimeParse_r = dateToMillisecond.AddMilliseconds(DateTime_p.Millisecond);
                    break;
                default:
                    DateTimeParse_r = DateTime_p;
                    break;
            }

            return DateTimeParse_r;
        }
    }
}
