/*
 * Decides whether a scheduled job may run at a given moment by parsing a schedule string of
 * bracketed segments made of KEY=value tokens (TS time window, TP time point, DA date or date
 * range, WD weekday range, REBOOT window, plus TRW, TWW, JOBSMAX and REDO settings).
 * ScheduleString_Valid_by_Time walks the segments in order, with REBOOT segments moved to the
 * front. It resets the result fields for each segment and stops at the first segment that
 * evaluates as valid. Its flags, parsed bounds and the JobClientControl_cls object stay on the
 * instance afterwards, so ToString, Time_Valid_by_ReferenzDateTime and callers read them from the
 * last call. ScheduleString_is_AtEndOfTime works on its own over the stored TimeScheduleString and
 * reports whether the compare time has passed the latest date and time any segment names.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.ComponentModel;

 namespace VALSALOR.Tools
{

/// <summary>
/// Holds parse settings and results as mutable instance state, so one instance evaluates one
/// schedule at a time and each evaluation overwrites the previous results.
/// </summary>
public class TimeScheduler_cls
{
        /// <summary>
        /// Receives the per-segment action results (RebootDo, JobExecuteMax, RedoIntervall).
        /// ResetToDefaultValues resets it before each segment is analysed.
        /// </summary>
        private JobClientControl_cls _JobClientControl_Obj;
        /// <summary>
        /// Length of the run window used for a TP point when no following TP segment gives an end.
        /// It is also passed to JF_Time_cls.DateTimeCompareByDateHourMin in
        /// Time_Valid_by_ReferenzDateTime.
        /// </summary>
        private TimeSpan _TimePointTimeSpann;
        /// <summary>
        /// Starts at 4 from the constructor and is replaced only by a TRW token (note the key
        /// spelling) or the three-argument constructor.
        /// </summary>
        private int _TWR;
        /// <summary>
        /// Starts at 30 from the constructor and is replaced only by a TWW token or the
        /// three-argument constructor.
        /// </summary>
        private int _TWW;
        /// <summary>
        /// The uppercased segment text currently or last examined; ToStringShort2 reports it, so
        /// after a search it names the segment that matched or the last one tried.
        /// </summary>
        private string _TimeScheduleSegmentLastAnalysed;
        /// <summary>
        /// The segment after the current one, or the current one again when it is the last; TP
        /// evaluation reads the end of its window from here.
        /// </summary>
        private string _TimeScheduleSegmentNext;
        /// <summary>
        /// Lines are appended after each search, and nothing in this class clears it, so repeated
        /// calls on one instance accumulate messages.
        /// </summary>
        private System.Text.StringBuilder _ResultScheduleAnalyseComment;
        private bool _ResultIsDateSpan;
        private bool _ResultIsDatePoint;
        private bool _ResultIsTimeSpan;
        /// <summary>
        /// Left bound of the last TS window parsed; the REDO interval calculation measures elapsed
        /// seconds from this value.
        /// </summary>
        private DateTime _TS_TimeL_DT;
        private DateTime _TS_TimeR_DT;
        private bool _ResultIsTimePoint;
        /// <summary>
        /// Set only when a TP point matched, to that point on its resolved date; ToString shows "-
        /// -" while it is the default value.
        /// </summary>
        private DateTime _ResultSchedulerTimePoint;
        private bool _ResultIsDateDependent;
        /// <summary>
        /// Final verdict of the last segment examined; ScheduleString_Valid_by_Time returns it.
        /// </summary>
        private bool _ResultScheduldeDateTimeIsValid;
        /// <summary>
        /// Segment validity needs ResultTimeOk, ResultWeekDayOk and ResultDateOk all true unless a
        /// reboot window matched.
        /// </summary>
        public bool ResultTimeOk = false;
        public bool ResultWeekDayOk = false;
        public bool ResultDateOk = false;
        /// <summary>
        /// Parsed DA dates; unlike the flags, ResetToDefaultValues does not clear them, so they
        /// keep the last DA values seen.
        /// </summary>
        public DateTime ResultDatumsDay1 = new DateTime();
        public DateTime ResultDatumsDay2 = new DateTime();
        /// <summary>
        /// The moment being judged, stored by ScheduleString_Valid_by_Time and compared by
        /// ScheduleString_is_AtEndOfTime; it stays the default value until one of them is given a
        /// time.
        /// </summary>
        public DateTime DateTimeCompare_p;
        /// <summary>
        /// Start of the previous run as passed in; the default value means no previous run and is
        /// shown as "- -".
        /// </summary>
        public DateTime ProcessLastRunStart_DateTime;
        /// <summary>
        /// Kept in its original case for display and for ScheduleString_is_AtEndOfTime; the
        /// validity check works on an uppercased local copy.
        /// </summary>
        public string TimeScheduleString;
        public string TimeScheduleDescripton_p;
 

        /// <summary>
        /// The builder and the JobClientControl_cls object must exist before ResetToDefaultValues
        /// runs, because that method calls into JobClientControl_Obj.
        /// </summary>
        public TimeScheduler_cls(string TimeScheduleDescripton_p)
        {
            // Must come before the ResetToDefaultValues call below, or the reset would dereference
            // a null object.
            JobClientControl_Obj = new JobClientControl_cls();
            ResultScheduleAnalyseComment = new System.Text.StringBuilder();
            this.TimeScheduleDescripton_p = "";
            TWR = 4;
            TWW = 30;
            TimeScheduleSegmentLastAnalysed = "";
            TimeScheduleString = "";
            DateTimeCompare_p = new DateTime();
            // Replaces the empty string set above with the caller's description, which
            // ToStringShort1 prints.
            this.TimeScheduleDescripton_p = TimeScheduleDescripton_p;
            this.ResetToDefaultValues();
        }
        /// <summary>
        /// Runs the one-argument constructor first, so its defaults of 4 and 30 are overwritten
        /// here by the caller's TWR and TWW.
        /// </summary>
        public TimeScheduler_cls(string TimeScheduleDescripton_p, int TWR_p, int TWW_p)
            : this(TimeScheduleDescripton_p)
        {
            this.TWR = TWR_p;
            this.TWW = TWW_p;
        }
        /// <summary>
        /// Called once per segment so that each segment is judged from the same starting state. It
        /// does not touch TWR, TWW, ResultIsTimePoint, the DA dates or the comment builder.
        /// </summary>
        public void ResetToDefaultValues()
        {
            ResultIsDateSpan = false;
            ResultIsDatePoint = false;
            ResultIsTimeSpan = false;
            ResultIsDatePoint = false;
            ResultIsDateDependent = false;
            ResultScheduldeDateTimeIsValid = false;
            ResultSchedulerTimePoint = new DateTime();
            TS_TimeL_DT = new DateTime();
            TS_TimeR_DT = new DateTime();
            ResultTimeOk = false;
            ResultWeekDayOk = false;
            ResultDateOk = false;
            // Also clears the reboot, job-limit and redo settings, so a JOBSMAX or REDO value
            // applies only to the segment that contains it.
            JobClientControl_Obj.ResetToDefaultValue();
        }


        
        public JobClientControl_cls JobClientControl_Obj
        { get { return _JobClientControl_Obj; } set { _JobClientControl_Obj = value; } }
        private TimeSpan TimePointTimeSpann
        { get { return _TimePointTimeSpann; } set { _TimePointTimeSpann = value; } }
        public int TWR
        { get { return _TWR; } set { _TWR = value; } }
        public int TWW
        { get { return _TWW; } set { _TWW = value; } }
        public string TimeScheduleSegmentLastAnalysed
        { get { return _TimeScheduleSegmentLastAnalysed; } set { _TimeScheduleSegmentLastAnalysed = value; } }
        public string TimeScheduleSegmentNext
        { get { return _TimeScheduleSegmentNext; } set { _TimeScheduleSegmentNext = value; } }
        public System.Text.StringBuilder ResultScheduleAnalyseComment
        { get { return _ResultScheduleAnalyseComment; } set { _ResultScheduleAnalyseComment = value; } }
        public bool ResultIsDateSpan
        { get { return _ResultIsDateSpan; } set { _ResultIsDateSpan = value; } }
        public bool ResultIsDatePoint
        { get { return _ResultIsDatePoint; } set { _ResultIsDatePoint = value; } }
        public bool ResultIsTimeSpan
        { get { return _ResultIsTimeSpan; } set { _ResultIsTimeSpan = value; } }
        public DateTime TS_TimeL_DT
        { get { return _TS_TimeL_DT; } set { _TS_TimeL_DT = value; } }
        public DateTime TS_TimeR_DT
        { get { return _TS_TimeR_DT; } set { _TS_TimeR_DT = value; } }
        public bool ResultIsTimePoint
        { get { return _ResultIsTimePoint; } set { _ResultIsTimePoint = value; } }
        public DateTime ResultSchedulerTimePoint
        { get { return _ResultSchedulerTimePoint; } set { _ResultSchedulerTimePoint = value; } }
        public bool ResultIsDateDependent
        { get { return _ResultIsDateDependent; } set { _ResultIsDateDependent = value; } }
        public bool ResultScheduldeDateTimeIsValid
        { get { return _ResultScheduldeDateTimeIsValid; } set { _ResultScheduldeDateTimeIsValid = value; } }
        /// <summary>
        /// Finds the latest moment any segment refers to and returns true once DateTimeCompare_p is
        /// at or after it. For each segment, the latest DA date is joined with the latest TS or TP
        /// time of day, and the maximum over all segments wins. An empty or unparsable string
        /// leaves the maximum at the default value, which any non-default compare time passes.
        /// </summary>
        public bool ScheduleString_is_AtEndOfTime()
        {
            DateTime DA_Datum_Max = new DateTime();
            DateTime TS_TimeMax = new DateTime();
            //Wenn ein TimePoint gefunden wird, dann muss dieser incl. Datum berechnet werden
            DateTime TP_TimePointMax = new DateTime();
            DateTime TP_TimePointFinish = new DateTime();
            DateTime DefaultDateTime;

            string[] TimeSchedule_strArray_FirstSplit;
            string[] TimeSchedule_strArray_Item_SecondSplit;
            string TimeSchedule_strArray_Item_Type_str;
            string TimeSchedule_strArray_Item_Value_str;
            string[] TimeSchedule_strArray_Item_Value_Array;

            // Uses the stored original-case string; the bracket split yields one element per
            // segment, and empty pieces between brackets are dropped.
            TimeSchedule_strArray_FirstSplit = TimeScheduleString.Trim().Split(new string[] { "[", "]" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string TimeSchedule_strArray_Item_FirstSplit in TimeSchedule_strArray_FirstSplit)
            {
                // Per-segment maxima restart here, so a DA in one segment never pairs with a TS
                // from another.
                TP_TimePointFinish = new DateTime();
                DA_Datum_Max = new DateTime();
                TS_TimeMax = new DateTime();

                if (TimeSchedule_strArray_Item_FirstSplit.Trim() != "")
                {
                    // Tokens are separated by semicolons or spaces, so "TS=06:00-13:00;DA=x"
                    // yields two tokens.
                    TimeSchedule_strArray_Item_SecondSplit = TimeSchedule_strArray_Item_FirstSplit.Trim().Split(new string[] { ";", " " }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string TimeSchedule_strArray_Item_SecondSplit_Item in TimeSchedule_strArray_Item_SecondSplit)
                    {
                        TimeSchedule_strArray_Item_Value_Array = TimeSchedule_strArray_Item_SecondSplit_Item.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                        // Upper bound 1 means exactly two non-empty parts, so a token such as
                        // "A=B=C" or "A=" is ignored.
                        if (TimeSchedule_strArray_Item_Value_Array.GetUpperBound(0) == 1)
                        {
                            TimeSchedule_strArray_Item_Type_str = TimeSchedule_strArray_Item_Value_Array[0];
                            TimeSchedule_strArray_Item_Value_str = TimeSchedule_strArray_Item_Value_Array[1];

                            if (TimeSchedule_strArray_Item_Type_str.Trim() != "" & TimeSchedule_strArray_Item_Value_str.Trim() != "")
                            {
                                // Keys are uppercased here, but values are used as written.
                                switch (TimeSchedule_strArray_Item_Type_str.ToUpper())
                                {
                                    case "TS":
                                        string[] timeSpanBounds = TimeSchedule_strArray_Item_Value_str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                        DefaultDateTime = new DateTime();
                                        // Only the time of day counts for TS, so for "06:00-13:00"
                                        // both bounds are offered and 13:00 becomes the segment's
                                        // time maximum.
                                        TS_TimeMax = TimeGetMax(TS_TimeMax, JF_Tools.CTypeTryDefault<DateTime>(timeSpanBounds[0], ref DefaultDateTime));
                                        if (timeSpanBounds.Length > 1)
                                        {
                                            DefaultDateTime = new DateTime();
                                            TS_TimeMax = TimeGetMax(TS_TimeMax, JF_Tools.CTypeTryDefault<DateTime>(timeSpanBounds[1], ref DefaultDateTime));
                                        }
                                        break;

                                    case "TP":
                                        DefaultDateTime = new DateTime();
                                        // A TP point competes with TS bounds for the same time
                                        // maximum, so a segment with TP=09:00 and TS=06:00-13:00
                                        // ends up with 13:00.
                                        TS_TimeMax = TimeGetMax(TS_TimeMax, JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_str, ref DefaultDateTime));
                                        break;

                                    case "DA":
                                        // Splitting on "-" separates a range; one part is a single
                                        // date, and two or more parts use the first two as the
                                        // range ends.
                                        string[] TimeSchedule_strArray_Item_Value_Array_02 = TimeSchedule_strArray_Item_Value_str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                        //1 oder zwei Datumsangaben
                                        switch (TimeSchedule_strArray_Item_Value_Array_02.Length)
                                        {
                                            case 0:
                                                break;

                                            case 1:
                                                DefaultDateTime = new DateTime();
                                                // With a single part, the whole value string is
                                                // parsed, which is the same text as that part.
                                                DA_Datum_Max = DateTimeGetMax(DA_Datum_Max, JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_str, ref DefaultDateTime));
                                                break;

                                            default:
                                                DefaultDateTime = new DateTime();
                                                // Both range ends are fed through DateTimeGetMax, so
                                                // the later of the two becomes the segment's date
                                                // whatever order they were written in.
                                                DA_Datum_Max = DateTimeGetMax(DA_Datum_Max, JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array_02[0], ref DefaultDateTime));
                                                DefaultDateTime = new DateTime();
                                                DA_Datum_Max = DateTimeGetMax(DA_Datum_Max, JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array_02[1], ref DefaultDateTime));
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    //DA und TS werden zusammengeführt
                    TimeSpan timeOfDay = TS_TimeMax.TimeOfDay;
                    // The date part comes from DA_Datum_Max and the time from TS_TimeMax; with no
                    // DA in the segment the date stays at the default, so a time-only segment
                    // contributes a moment on the minimum date.
                    TP_TimePointFinish = DA_Datum_Max.AddTicks(timeOfDay.Ticks);

                    //TimePointMax-Finish-Liste
                    TP_TimePointMax = this.DateTimeGetMax(TP_TimePointMax, TP_TimePointFinish);
                }
            }

            // Returns true when the compare time equals or passes the latest finish.
            return DateTime.Compare(DateTimeCompare_p, TP_TimePointMax) >= 0;
        }

        /// <summary>
        /// Returns the later of two DateTime values, except that a default (unset) new value is
        /// ignored and the current maximum is kept.
        /// </summary>
        private DateTime DateTimeGetMax(DateTime DateTimeMaxCurr, DateTime DateTimeNew)
        {
            DateTime functionReturnValue;
            if (DateTime.Compare(DateTimeNew, new DateTime()) != 0 & DateTime.Compare(DateTimeNew, DateTimeMaxCurr) > 0)
            {
                functionReturnValue = DateTimeNew;
            }
            else
            {
                functionReturnValue = DateTimeMaxCurr;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Like DateTimeGetMax but compares only the time of day and returns the whole winning
        /// value; a default new value is ignored.
        /// </summary>
        private DateTime TimeGetMax(DateTime DateTimeMaxCurr, DateTime DateTimeNew)
        {
            DateTime functionReturnValue;
            if (DateTime.Compare(DateTimeNew, new DateTime()) != 0 & DateTimeNew.TimeOfDay > DateTimeMaxCurr.TimeOfDay)
            {
                functionReturnValue = DateTimeNew;
            }
            else
            {
                functionReturnValue = DateTimeMaxCurr;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Moves every segment whose uppercased text contains ItemName to the front by shifting the
        /// earlier elements down one place. ItemName must itself be uppercase to match.
        /// </summary>
        private void TimeSchedule_strArray_Item_MoveToTop(ref string[] TimeSchedule_strArray, string ItemName)
        {
            //'Prozess Restart REBOOT wird dadurch zuerst abgearbeitet.
            int x = 0;
            int scanIndex = 0;
            int limit = TimeSchedule_strArray.Length - 1;
            // Matches are moved in scan order, so later matches end up ahead of earlier ones:
            // [A,R1,B,R2] becomes [R1,A,B,R2] and then [R2,R1,A,B].
            for (x = 0; x <= limit; x++)
            {
                if (TimeSchedule_strArray[x].ToUpper().Contains(ItemName))
                {
                    string save_NewFirst = TimeSchedule_strArray[x];

                    // Shifts elements 0 to x-1 one place right to open slot 0; the array length
                    // never changes.
                    for (scanIndex = x; scanIndex >= 1; scanIndex += -1)
                    {
                        TimeSchedule_strArray[scanIndex] = TimeSchedule_strArray[scanIndex - 1];
                    }

                    TimeSchedule_strArray[0] = save_NewFirst;
                }
            }
        }

        /// <summary>
        /// Builds a multi-line diagnostic report of the inputs and every result flag; the values
        /// reflect whatever the last evaluation left on the instance.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringShort1()
                + "\r\n" + this.ToStringShort2()
                + "\r\n" + string.Format("- Has:TimeSpan............: {0}", ResultIsTimeSpan)
                + "\r\n" + string.Format("- Has:DateSpan............: {0}", ResultIsDateSpan)
                + "\r\n" + string.Format("- Has:TimePoint...........: {0}", ResultIsTimePoint)
                + "\r\n" + string.Format("- Has:DateDependent.......: {0}", ResultIsDateDependent)
                + "\r\n" + string.Format("- Has:DatePoint...........: {0}", ResultIsDatePoint)
                + "\r\n" + string.Format("- Has:SchedulerTimePoint..: {0}", Microsoft.VisualBasic.Interaction.IIf(DateTime.Compare(ResultSchedulerTimePoint, new DateTime()) != 0, ResultSchedulerTimePoint.ToString(), "- -").ToString())
                + "\r\n" + string.Format("- Res:Action.DoReboot.....: {0}", JobClientControl_Obj.RebootDo)
                + "\r\n" + string.Format("- Res:Action.JobExecuteMax: {0}", JobClientControl_Obj.JobExecuteMax)
                + "\r\n" + string.Format("- Res:TWR.Time.Wait.Run...: {0}", TWR)
                + "\r\n" + string.Format("- Res:TWW.Time.Wait.Wait..: {0}", TWW)
                + "\r\n" + string.Format("- Res:DateOk..............: {0}", ResultDateOk)
                + "\r\n" + string.Format("- Res:WeekDayOk...........: {0}", ResultWeekDayOk)
                + "\r\n" + string.Format("- Res:TimeOk..............: {0}", ResultTimeOk)
                + "\r\n" + string.Format("- Res:IsAllVaild..........: {0}", ResultScheduldeDateTimeIsValid);
        }

        public string ToStringShort1()
        {
            return string.Format("- Par:Descripton..........: {0}", this.TimeScheduleDescripton_p);
        }
        public string ToStringShort2()
        {
            // Continuation lines of a multi-line schedule string are indented by 28 spaces, the
            // width of the "- Par:TimeScheduleString..: " label, so they line up under the first
            // line.
            return string.Format("- Par:TimeScheduleString..: {0}", TimeScheduleString.Trim().TrimEnd('\r').TrimEnd('\n')).Replace("\r\n", "\r\n" + Microsoft.VisualBasic.Strings.StrDup(28, " ")) + "\r\n" + string.Format("- Par:DateTimeCompare.....: {0}", this.DateTimeCompare_p)
                + "\r\n" + string.Format("- Par:DateTimePointLastRun: {0}", Microsoft.VisualBasic.Interaction.IIf(DateTime.Compare(ProcessLastRunStart_DateTime, new DateTime()) != 0, ProcessLastRunStart_DateTime.ToString(), "- -").ToString())
                + "\r\n" + string.Format("- Res:LastAnalysedSegment.: {0}", this.TimeScheduleSegmentLastAnalysed);
        }


        # region "           ScheduleString_Valid_by_Time -> (REGION)"

        /// <summary>
        /// Evaluates the schedule for TimePointCompare_p and returns whether the job may run. An
        /// empty schedule allows it without touching the result fields. Otherwise segments are
        /// examined one by one, and the first that evaluates as valid ends the search. The results
        /// for that segment, or for the last segment tried when none matches, stay on the instance
        /// for ToString and Time_Valid_by_ReferenzDateTime.
        /// </summary>
        public bool ScheduleString_Valid_by_Time(DateTime TimePointCompare_p,
                                                 DateTime ProcessLastRunStart_DateTime_p,
                                                 string TimeScheduleString_p,
                                                 TimeSpan TimePointTimeSpann_p,
                                                 int TRW_WaitTimeForNextServerConnection_DefaultValue_p,
                                                 int TWW_WaitWaitTime_DefaultValue_p)
        {
            this.TimePointTimeSpann = TimePointTimeSpann_p;
            // The caller's original text is stored before the parameter is uppercased, so the
            // display keeps the original case while all key matching below works on uppercase.
            this.TimeScheduleString = TimeScheduleString_p;
            TimeScheduleString_p = TimeScheduleString_p.Trim().ToUpper();
            this.DateTimeCompare_p = TimePointCompare_p;
            this.ProcessLastRunStart_DateTime = ProcessLastRunStart_DateTime_p;
            bool functionReturnValue;
            // A blank schedule means no restriction: true is returned and the flags from any
            // earlier call are left as they were.
            if (TimeScheduleString_p.Trim() == "")
            {
                functionReturnValue = true;
            }
            else
            {
                // Removing line breaks and double spaces and joining "] [" lets a schedule written
                // over several lines split into the same segments as one written on a single line.
                // REBOOT segments are then moved ahead of the others.
                string[] TimeSchedule_strArray_FirstSplit = TimeScheduleString_p.Replace("\r\n", "").Replace("  ", "").Replace("] [", "][").Trim().Split(new string[] { "[", "]" }, StringSplitOptions.RemoveEmptyEntries);
                //'Prozess Restart REBOOT wird dadurch zuerst abgearbeitet.
                TimeSchedule_strArray_Item_MoveToTop(ref TimeSchedule_strArray_FirstSplit, "REBOOT");
                DateTime DefaultDateTime;
                // Set when a valid segment is found, so the inner break can also end the outer
                // segment loop.
                bool ScheduleSearchFinished = false;
                int limit = TimeSchedule_strArray_FirstSplit.Length - 1;
                for (int i = 0; i <= limit; i++)
                {
                    TimeScheduleSegmentLastAnalysed = TimeSchedule_strArray_FirstSplit[i];
                    // Math.Min keeps the index in range; for the last segment the next segment is
                    // the segment itself.
                    TimeScheduleSegmentNext = TimeSchedule_strArray_FirstSplit[Math.Min(TimeSchedule_strArray_FirstSplit.Length - 1,
                        i + 1)];
                    if (TimeScheduleSegmentLastAnalysed.Trim() != "")
                    {
                        //'Zeitfenstersegment simulieren
                        this.ResetToDefaultValues();

                        //'"DateDependentTimeSchedul-Check"
                        if (TimeScheduleSegmentLastAnalysed.Contains("DA="))
                        {
                            //'Wenn Datum vorhanden ist daher immer erst auf "False" setzen.
                            this.ResultDateOk = false;
                            // While a DA token is present, the date check starts failed, so the
                            // segment cannot pass until that token has been read and matched.
                            this.ResultIsDateDependent = true;
                        }
                        else
                        {
                            //'Wenn kein Datum vorhanden ist daher immer erst auf "True" setzen.
                            this.ResultDateOk = true;
                            this.ResultIsDateDependent = false;
                        }
                        //'Immer zuerst "False" dadurch sind alle "Zeitfenster"-Zeilen gleich, also vergleichbar.
                        this.ResultTimeOk = false;
                        //Auch falls kein Weekday eingetragen
                        if (Microsoft.VisualBasic.Strings.InStr(TimeScheduleSegmentLastAnalysed, "WD=") <= 0)
                        {
                            // With no WD token the weekday check passes; with one, it starts
                            // failed until the token is read, for the same reason as the date
                            // check.
                            this.ResultWeekDayOk = true;
                        }
                        else
                        {
                            this.ResultWeekDayOk = false;
                        }

                        // JOBSMAX and REDO are found by a text search over the whole segment
                        // before any token is walked, so they apply wherever they appear in it.
                        // The fallbacks are 1 job and an interval of 0.
                        if (Microsoft.VisualBasic.Strings.InStr(TimeScheduleSegmentLastAnalysed, "JOBSMAX=") > 0)
                        {
                            int JobsMax_Default = 1;
                            JobClientControl_Obj.JobExecuteMax = JF_Tools.CTypeTryDefault<int>(JF_ToolsString.StringFindNextWordBetweenWord(TimeScheduleSegmentLastAnalysed, "JOBSMAX=", "", 1, 0), ref JobsMax_Default);
                        }
                        if (Microsoft.VisualBasic.Strings.InStr(TimeScheduleSegmentLastAnalysed, "REDO=") > 0)
                        {
                            int Redo_Default = 0;
                            JobClientControl_Obj.RedoIntervall = JF_Tools.CTypeTryDefault<int>(JF_ToolsString.StringFindNextWordBetweenWord(TimeScheduleSegmentLastAnalysed, "REDO=", "", 1, 0), ref Redo_Default);
                        }

                        // Tokens are walked in written order, and validity is re-evaluated after
                        // each one, so their order within a segment affects the outcome.
                        string[] TimeSchedule_strArray_Item2_SecondSplit = TimeScheduleSegmentLastAnalysed.Trim().Split(new string[] { ";", " " }, StringSplitOptions.RemoveEmptyEntries);
                        for (int ii = 0; ii < TimeSchedule_strArray_Item2_SecondSplit.Length; ii++)
                        {
                            string[] TimeSchedule_strArray_Item_Value_Array = TimeSchedule_strArray_Item2_SecondSplit[ii].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                            if (TimeSchedule_strArray_Item_Value_Array.GetUpperBound(0) == 1)
                            {
                                string TimeSchedule_strArray_Item_Type_str = TimeSchedule_strArray_Item_Value_Array[0];
                                string TimeSchedule_strArray_Item_Value_str = TimeSchedule_strArray_Item_Value_Array[1];
                                if (TimeSchedule_strArray_Item_Type_str.Trim() != "" & TimeSchedule_strArray_Item_Value_str.Trim() != "")
                                {
                                    // The match is case-sensitive, which works because the whole
                                    // schedule was uppercased earlier.
                                    switch (TimeSchedule_strArray_Item_Type_str)
                                    {
                                        case "TRW":
                                            // The key read is "TRW", which sets the property named
                                            // TWR.
                                            this.TWR = JF_Tools.CTypeTryDefault<int>(TimeSchedule_strArray_Item_Value_str, ref TRW_WaitTimeForNextServerConnection_DefaultValue_p);
                                            break;
                                        //Zeit zu warten im Falle auf der Zeitlinie
                                        //nicht zur richtigen Zeit vorgefunden wurde
                                        //"Next Run-Time" not found

                                        case "TWW":
                                            this.TWW = JF_Tools.CTypeTryDefault<int>(TimeSchedule_strArray_Item_Value_str, ref TWW_WaitWaitTime_DefaultValue_p);
                                            break;

                                        // "*" accepts any weekday.
                                        case "WD":
                                            if (TimeSchedule_strArray_Item_Value_str == "*")
                                            {
                                                //'Kein eintrag bedeutet gleiches "valid" = True
                                                this.ResultWeekDayOk = true;
                                            }
                                            else
                                            {
                                                int WD_StartIndex = -1;
                                                int WD_StartStop = -1;
                                                int WD_Default;
                                                string[] TimeSchedule_strArray_Item_Value_Array_02 = TimeSchedule_strArray_Item_Value_str.Split(new char[] { '-' });
                                                if (TimeSchedule_strArray_Item_Value_Array_02.Length > 0)
                                                {
                                                    WD_Default = -1;
                                                    // Only the first character of each part is read, so
                                                    // "1-5" gives 1 and 5. A part that does not parse
                                                    // falls back to -1, which fails the 1 to 7 check
                                                    // below.
                                                    WD_StartIndex = JF_Tools.CTypeTryDefault<int>(TimeSchedule_strArray_Item_Value_Array_02[0].Substring(0, 1), ref WD_Default);
                                                    if (TimeSchedule_strArray_Item_Value_Array_02.Length > 1)
                                                        if (TimeSchedule_strArray_Item_Value_Array_02[1].Length > 0)
                                                        {
                                                            WD_Default = -1;
                                                            WD_StartStop = JF_Tools.CTypeTryDefault<int>(TimeSchedule_strArray_Item_Value_Array_02[1].Substring(0, 1), ref WD_Default);
                                                        }
                                                }
                                                int WD_TimeCompare_Num;
                                                //'Sonntag ist Tag 7
                                                if (TimePointCompare_p.DayOfWeek == System.DayOfWeek.Sunday)
                                                {
                                                    WD_TimeCompare_Num = 7;
                                                }
                                                else
                                                {
                                                    // Numbers days Monday 1 through Saturday 6 and
                                                    // Sunday 7, by taking the DayOfWeek value and
                                                    // mapping Sunday from 0 to 7.
                                                    WD_TimeCompare_Num = (int)TimePointCompare_p.DayOfWeek;
                                                }
                                                //'Anfang Stop Range oder StartStop Range
                                                if (WD_StartIndex >= 1 && (WD_StartIndex <= 7))
                                                {
                                                    //'Anfang
                                                    if (WD_TimeCompare_Num == WD_StartIndex)
                                                    {
                                                        // A single day such as WD=3 matches only that day;
                                                        // with a range this line also covers the start day.
                                                        this.ResultWeekDayOk = true;
                                                    }
                                                    //'Stop
                                                    if (WD_StartStop > -1)
                                                    {
                                                        //'Simple = 1-5  
                                                        //' Case 1-2, to => If: TimeSchedule (WD=2) >= 1 And TimeSchedule (WD=2) <= 2 ->      True
                                                        if (WD_StartStop > WD_StartIndex)
                                                        {
                                                            // A normal range is inclusive at both ends: WD=1-5
                                                            // accepts Monday to Friday.
                                                            if (WD_TimeCompare_Num >= WD_StartIndex && WD_TimeCompare_Num <= WD_StartStop)
                                                            {
                                                                this.ResultWeekDayOk = true;
                                                            }
                                                        }
                                                        //'Inversed          = 6-2
                                                        //' Case 6-2, to => If: TimeSchedule (WD=7) >= 6 Or TimeSchedule (WD=2) <= 2 ->      True
                                                        if (WD_StartStop < WD_StartIndex)
                                                        {
                                                            // A reversed range wraps over the week end: WD=6-2
                                                            // accepts Saturday 6, Sunday 7, Monday 1 and Tuesday
                                                            // 2. Equal start and stop take neither branch and
                                                            // match only the start day.
                                                            if (WD_TimeCompare_Num >= WD_StartIndex || WD_TimeCompare_Num <= WD_StartStop)
                                                            {
                                                                this.ResultWeekDayOk = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case "TS":
                                            //06:45:00-07:00:00  ['TS=06:00:00-13:00:00;DA=25
                                            TimeSchedule_strArray_Item_Value_Array = TimeSchedule_strArray_Item_Value_str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                            //'                          Left            |      Right
                                            //'Zeitfenster ist Simuliert" Time "Valid"  |  Time kleiner     -- TimeCheck = TimePoint >= 08:00 und TimePoint (geht nicht über Mitternacht)
                                            //'Zeitfenster ist Simuliert" Time "Valid"  |  Time größer     -- TimeCheck = TimePoint >= 08:00 Und TimePoint <= 18:00 (angereift BasisTime + 24Std) > Time Compare
                                            if (TimeSchedule_strArray_Item_Value_Array.GetUpperBound(0) == 1)
                                            {
                                                // Both bounds must split into exactly two parts; a
                                                // single time under TS leaves ResultTimeOk false.
                                                DefaultDateTime = new DateTime();
                                                this.TS_TimeL_DT = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[0], ref DefaultDateTime);
                                                DefaultDateTime = new DateTime();
                                                this.TS_TimeR_DT = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[1], ref DefaultDateTime);
                                                this.ResultIsTimeSpan = true;
                                                this.ResultIsDatePoint = false;
                                                // A bound left at the default value disables the
                                                // time check, so the segment cannot pass on time.
                                                if (DateTime.Compare(TS_TimeL_DT, new DateTime()) != 0 & DateTime.Compare(TS_TimeR_DT, new DateTime()) != 0)
                                                {
                                                    // The order test compares the whole parsed values,
                                                    // while the window test below compares only times of
                                                    // day; bounds are inclusive, so 08:00-18:00 accepts
                                                    // 08:00 and 18:00.
                                                    if (DateTime.Compare(TS_TimeL_DT, TS_TimeR_DT) < 0)
                                                    {
                                                        if (TimePointCompare_p.TimeOfDay >= TS_TimeL_DT.TimeOfDay & TimePointCompare_p.TimeOfDay <= TS_TimeR_DT.TimeOfDay)
                                                        {
                                                            this.ResultTimeOk = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //Bei Mitternachtsüberschreitung

                                                        if (TimePointCompare_p.TimeOfDay >= TS_TimeL_DT.TimeOfDay | TimePointCompare_p.TimeOfDay <= TS_TimeR_DT.TimeOfDay)
                                                        {
                                                            // A window that crosses midnight accepts times on
                                                            // either side: 22:00-02:00 accepts 23:30 and 01:00
                                                            // but not 12:00. With equal bounds one of the two
                                                            // conditions always holds, so every time passes.
                                                            this.ResultTimeOk = true;
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case "TP":
                                            //Zeitpunkt
                                            DefaultDateTime = new DateTime();
                                            // A point that stays at the default value after
                                            // parsing is ignored, and the segment then fails on
                                            // time.
                                            DateTime TP_TimePoint_Simulated_DT = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_str, ref DefaultDateTime);
                                            if (DateTime.Compare(TP_TimePoint_Simulated_DT, new DateTime()) != 0)
                                            {
                                                DateTime ResultTP_TimePoint_Calculated = new DateTime();
                                                DateTime TP_NextSegmentPoint = new DateTime();
                                                //'Ohne Datum wird der aktuelle Tag hergenommen
                                                if (TP_TimePoint_Simulated_DT.Year <= 1)
                                                {
                                                    // A time-only point is placed on today's date from
                                                    // the system clock, not on the date of
                                                    // TimePointCompare_p.
                                                    TP_TimePoint_Simulated_DT = Microsoft.VisualBasic.DateAndTime.Now.Date.AddTicks(TP_TimePoint_Simulated_DT.TimeOfDay.Ticks);
                                                }
                                                //'Bei einer 
                                                //'(TP=09:00;TA=14:00;TRW=1;TWW=1;JOBSMAX=1;REBOOT=23:00-2:00)
                                                if (TimeScheduleSegmentNext.Contains("TP="))
                                                {
                                                    //'Nächster "Zeitpunkt" wird als "BIS" hergenommen
                                                    DefaultDateTime = new DateTime();
                                                    // When the following segment has a TP, its point is
                                                    // taken as the end of this point's run window.
                                                    TP_NextSegmentPoint = JF_Tools.CTypeTryDefault<DateTime>(JF_ToolsString.StringFindNextWordBetweenWord(TimeScheduleSegmentNext.Trim(), "TP=", " "), ref DefaultDateTime);
                                                    if (TP_NextSegmentPoint.Year <= 1)
                                                    {
                                                        TP_NextSegmentPoint = Microsoft.VisualBasic.DateAndTime.Now.Date.AddTicks(TP_NextSegmentPoint.TimeOfDay.Ticks);
                                                    }
                                                }
                                                //'Ohne nächsten Zeitpunkt wird die Zeitspanne hergenommen
                                                if (DateTime.Compare(TP_NextSegmentPoint, new DateTime()) == 0 | DateTime.Compare(TP_NextSegmentPoint, TP_TimePoint_Simulated_DT) == 0)
                                                {
                                                    // With no usable next point, or when the next
                                                    // segment is this same last segment, the window ends
                                                    // at the point plus TimePointTimeSpann: TP=23:00
                                                    // with a one-hour span runs until 24:00.
                                                    TP_NextSegmentPoint = TP_TimePoint_Simulated_DT.Add(TimePointTimeSpann);
                                                }
                                                else if (TP_NextSegmentPoint.Year <= 1)
                                                {
                                                    TP_NextSegmentPoint = TP_TimePoint_Simulated_DT.Date.Add(TP_NextSegmentPoint.TimeOfDay);
                                                }
                                                ResultTP_TimePoint_Calculated = TP_NextSegmentPoint;
                                                // Passes only if the last run started before the
                                                // point and the compare time lies in [point, end).
                                                // For TP=09:00 followed by TP=14:00 and a compare
                                                // time of 10:00, a last run at 08:00 passes but a
                                                // last run at 09:05 does not.
                                                this.ResultTimeOk = DateTimeCheckIf_Run(TimePointCompare_p, ProcessLastRunStart_DateTime_p, TP_TimePoint_Simulated_DT, ResultTP_TimePoint_Calculated);
                                                if (ResultTimeOk)
                                                {
                                                    // A TP match reclassifies the segment as a point,
                                                    // which keeps the REDO interval calculation below
                                                    // from applying to it.
                                                    this.ResultIsTimeSpan = false;
                                                    this.ResultIsDatePoint = true;
                                                    this.ResultSchedulerTimePoint = TP_TimePoint_Simulated_DT;
                                                }
                                            }
                                            break;
                                        case "DA":
                                            // Resets the date check before parsing, so an
                                            // unparsable DA value leaves the segment failed on
                                            // date.
                                            this.ResultDateOk = false;
                                            TimeSchedule_strArray_Item_Value_Array = TimeSchedule_strArray_Item_Value_str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                            switch (TimeSchedule_strArray_Item_Value_Array.Length)
                                            {
                                                case 0:
                                                    break;

                                                case 1:
                                                    //'Wie TimePoint - "TP" 
                                                    DefaultDateTime = new DateTime();
                                                    this.ResultDatumsDay1 = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_str, ref DefaultDateTime);
                                                    if (DateTime.Compare(ResultDatumsDay1, new DateTime()) != 0)
                                                    {
                                                        this.ResultIsDateSpan = false;
                                                        this.ResultIsDatePoint = true;
                                                        // A single date matches on the calendar day only,
                                                        // regardless of the compare time's hour.
                                                        if (DateTime.Compare(TimePointCompare_p.Date, this.ResultDatumsDay1.Date) == 0)
                                                        {
                                                            this.ResultDateOk = true;
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    //'Zeitraumangabe -- von und bis
                                                    //'zb DA=23.03.2007-05.06.2007
                                                    //'zb DA=23.03.-05.06
                                                    //'Datum 1
                                                    DefaultDateTime = new DateTime();
                                                    // For a range such as DA=a-b, only the first two
                                                    // parts are used; both must parse to non-default
                                                    // values, or ResultDateOk stays false.
                                                    this.ResultDatumsDay1 = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[0], ref DefaultDateTime);
                                                    //Datum 2
                                                    DefaultDateTime = new DateTime();
                                                    this.ResultDatumsDay2 = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[1], ref DefaultDateTime);

                                                    if (DateTime.Compare(this.ResultDatumsDay1, new DateTime()) != 0 & DateTime.Compare(this.ResultDatumsDay2, new DateTime()) != 0)
                                                    {
                                                        ResultIsDateSpan = true;
                                                        ResultIsDatePoint = false;
                                                        // The range is inclusive: the compare date passes on
                                                        // the first day, the last day and every day between.
                                                        if (DateTime.Compare(TimePointCompare_p.Date, ResultDatumsDay1) >= 0 && DateTime.Compare(TimePointCompare_p.Date, ResultDatumsDay2) <= 0)
                                                        {
                                                            ResultDateOk = true;
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;

                                        case "REBOOT":
                                            // Cleared first, so a segment whose window does not
                                            // match never asks for a reboot.
                                            JobClientControl_Obj.RebootDo = false;
                                            TimeSchedule_strArray_Item_Value_Array = TimeSchedule_strArray_Item_Value_str.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                                            DateTime TS_Time_Start_Dat = new DateTime();
                                            DateTime TS_Time_Stop_Dat = new DateTime();

                                            // The window is parsed like TS, but a match sets
                                            // RebootDo instead of ResultTimeOk; the window bounds
                                            // are not stored.
                                            if (TimeSchedule_strArray_Item_Value_Array.GetUpperBound(0) == 1)
                                            {
                                                DefaultDateTime = new DateTime();
                                                TS_Time_Start_Dat = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[0], ref DefaultDateTime);
                                                DefaultDateTime = new DateTime();
                                                TS_Time_Stop_Dat = JF_Tools.CTypeTryDefault<DateTime>(TimeSchedule_strArray_Item_Value_Array[1], ref DefaultDateTime);
                                                this.ResultIsTimeSpan = true;
                                                this.ResultIsDatePoint = false;
                                                if (DateTime.Compare(TS_Time_Start_Dat, new DateTime()) != 0 & DateTime.Compare(TS_Time_Stop_Dat, new DateTime()) != 0)
                                                {
                                                    if (DateTime.Compare(TS_Time_Start_Dat, TS_Time_Stop_Dat) < 0)
                                                    {
                                                        // The weekday flag is read as it stands when the
                                                        // REBOOT token is reached. A WD token written after
                                                        // REBOOT in the same segment has not been applied
                                                        // yet, and the flag still holds its initial value.
                                                        if (TimePointCompare_p.TimeOfDay >= TS_Time_Start_Dat.TimeOfDay & TimePointCompare_p.TimeOfDay <= TS_Time_Stop_Dat.TimeOfDay && ResultWeekDayOk)
                                                        {
                                                            JobClientControl_Obj.RebootDo = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //'Bei Mitternachtsüberschreitung
                                                        if (TimePointCompare_p.TimeOfDay >= TS_Time_Start_Dat.TimeOfDay | TimePointCompare_p.TimeOfDay <= TS_Time_Stop_Dat.TimeOfDay && ResultWeekDayOk)
                                                        {
                                                            // Crossing midnight works as in TS: a window of
                                                            // 23:00-02:00 fires at 23:30 or 01:00 if the weekday
                                                            // check has passed.
                                                            JobClientControl_Obj.RebootDo = true;
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            // Re-evaluated after every token, which is why DA and WD start failed
                            // when present. A reboot match alone makes the segment valid even when
                            // time, weekday or date fail.
                            ResultScheduldeDateTimeIsValid = ResultTimeOk & ResultWeekDayOk & ResultDateOk || JobClientControl_Obj.RebootDo;

                            if (ResultScheduldeDateTimeIsValid)
                            {
                                //'Redo-Einstellung
                                //'Berechnung ob nocheinmal ingrerviertt werden soll?
                                //'Wann startet der letzte Prozess"
                                //'Wann ist der "Step" im "Intervall"
                                if (ResultIsTimeSpan && JobClientControl_Obj.RedoIntervall > 0)
                                {
                                    //'Sekunden-Zeit Time of Day
                                    long HourMins_Left_SecondSpan = JF_Time_cls.TimeDif_Seconds(TS_TimeL_DT, ProcessLastRunStart_DateTime_p);
                                    // Both spans are measured from the TS left bound, one to the
                                    // last run start and one to the compare time.
                                    long HourMins_Ireg_SecondSpan = JF_Time_cls.TimeDif_Seconds(TS_TimeL_DT, DateTimeCompare_p);
                                    // Rounds the compare-time span down to a multiple of the
                                    // interval; with RedoIntervall 600 and a span of 1850 seconds
                                    // this gives 1800.
                                    long HourMins_Ireg_SecondSpan_Round = (long)Math.Round(Math.Floor((double)HourMins_Ireg_SecondSpan / (double)JobClientControl_Obj.RedoIntervall) * JobClientControl_Obj.RedoIntervall);
                                    long HourMins_Ireg_SecondSpan_Neu = HourMins_Ireg_SecondSpan_Round + JobClientControl_Obj.RedoIntervall;
                                    // The run is allowed again only when that boundary lies after
                                    // the last run and has been passed. With a last-run span of
                                    // 1700, 1800 > 1700 and 1850 > 1800 allow it; a span of
                                    // exactly 1800 does not.
                                    if (HourMins_Ireg_SecondSpan_Round > HourMins_Left_SecondSpan && HourMins_Ireg_SecondSpan > HourMins_Ireg_SecondSpan_Round)
                                    {
                                        ResultScheduldeDateTimeIsValid = true;
                                    }
                                    else
                                    {
                                        ResultScheduldeDateTimeIsValid = false;
                                    }
                                }
                                //Das erste gültige Zeitfenster beendet die Suche
                                ScheduleSearchFinished = true;
                                // Leaves the token loop at the first valid point, so any later
                                // tokens in this segment, such as TRW or TWW, are not read.
                                break;
                            }
                        }
                        if (ScheduleSearchFinished)
                        {
                            break;
                        }
                    }
                }
                // A failed search forces the job limit to 0 and records the reason in the comment
                // builder.
                if (!ResultScheduldeDateTimeIsValid)
                {
                    JobClientControl_Obj.JobExecuteMax = 0;
                    ResultScheduleAnalyseComment.AppendLine("No valid time segment found.");
                }
                // A reboot also forces the job limit to 0, even though the result counts as valid.
                if (JobClientControl_Obj.RebootDo)
                {
                    JobClientControl_Obj.JobExecuteMax = 0;
                    ResultScheduleAnalyseComment.AppendLine("Reboot Do");
                }
                // Returns the verdict of the segment that matched, or of the last segment tried
                // when none did.
                functionReturnValue = ResultScheduldeDateTimeIsValid;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Passes the default value as the last run start, so the TP "last run before point" test
        /// always holds for any parsed point.
        /// </summary>
        public bool ScheduleString_Valid_by_Time(DateTime TimePointCompare_p, string TimeScheduleString_p, TimeSpan TimePointTimeSpann_p, int TRW_WaitTimeForNextServerConnection_DefaultValue_p,
            int TWW_WaitWaitTime_DefaultValue_p)
        {
            return ScheduleString_Valid_by_Time(TimePointCompare_p, new DateTime(), TimeScheduleString_p, TimePointTimeSpann_p,
                TRW_WaitTimeForNextServerConnection_DefaultValue_p, TWW_WaitWaitTime_DefaultValue_p);
        }

        /// <summary>
        /// Returns true only when the last run is earlier than the left bound and the compare time
        /// lies in [left, right). The left bound is inclusive and the right bound exclusive, so a
        /// compare time equal to the right bound fails.
        /// </summary>
        public bool DateTimeCheckIf_Run(DateTime DT_Comp_p, DateTime DT_RUNLast_p, DateTime DT_Left_p, DateTime DT_Right_p)
        {
            bool functionReturnValue;
            if (DateTime.Compare(DT_RUNLast_p, DT_Left_p) < 0 & DateTime.Compare(DT_Comp_p, DT_Left_p) >= 0 & DateTime.Compare(DT_Comp_p, DT_Right_p) < 0)
            {
                functionReturnValue = true;
            }
            else
            {
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
        #endregion

        /// <summary>
        /// Ich überprüfe die Zeitdifferenz,
        /// so weiß ich ob der zu kontrolierende Zeitpunkt älter ist,
        /// wobei ich standardmäßig vorher, immer schauen muss, schön der Nachfolgende 
        /// Zeitpunkt schon vorhanden ist. (Daher auch das Timespan Parameter)
        ///   Zeitpunkt 
        ///   Next Zeitpunkt
        ///   Definierte Zeitspanne
        ///   Letzte zu vergleichender Zeitpunkt
        ///   1.  Vordefinierter Zeitpunkt
        ///   2.  Vordefinierter nächster Zeitpunkt oder
        ///       Vordefinierter TimeSpan
        ///   3.  Zweiter Zeitpunkt (last)
        /// 
        ///   if (1 &lt; 3) &amp;&amp; (2 &gt; 3) &amp;&amp; (3 &gt;= 1)
        /// 
        /// </summary>
        /// <param name="ProcessLastRunStart_DateTime"></param>
        /// <param name="TimePointCompare_Now"></param>
        /// <param name="TimePointOfShedulerDef_DateTime"></param>
        /// <returns></returns>
        public bool Time_Valid_by_ReferenzDateTime(DateTime ProcessLastRunStart_DateTime, DateTime TimePointCompare_Now, DateTime TimePointOfShedulerDef_DateTime)
        {
            //TimePointCompare_Now  --> Aktueller Zeitpunkt
            //ProcessLastRunStart_DateTime --> ProcessApplication Start Zeitpunkt (Rescheduling-Zeitpunkt)
            bool functionReturnValue;            
            
            // Relies on the flags left by a previous ScheduleString_Valid_by_Time call; for a TS
            // window that call's time verdict is returned unchanged.
            if (ResultIsTimeSpan) {
                functionReturnValue = ResultTimeOk;            
            }else if(DateTime.Compare(ProcessLastRunStart_DateTime, new DateTime()) != 0){
                if (ResultIsDatePoint) {
                    // The scheduled time of day is moved onto the date of TimePointCompare_Now.
                    // For a point, one tick is added, so a last run starting exactly at the
                    // scheduled instant still counts as before it.
                    TimePointOfShedulerDef_DateTime = TimePointCompare_Now.Date.AddTicks(TimePointOfShedulerDef_DateTime.TimeOfDay.Ticks + 1);
                }
                else {
                    TimePointOfShedulerDef_DateTime = TimePointCompare_Now.Date.AddTicks(TimePointOfShedulerDef_DateTime.TimeOfDay.Ticks);
                }
                    if (DateTime.Compare(TimePointOfShedulerDef_DateTime, new DateTime()) != 0){
                        // A scheduled moment after the last run and not after now is due, and the
                        // method returns true. With a last run at 08:00, schedule 09:00 and now
                        // 09:30, it is due; with a last run at 09:10, the next branch returns
                        // false.
                        if (DateTime.Compare(TimePointOfShedulerDef_DateTime, ProcessLastRunStart_DateTime) > 0 && DateTime.Compare(TimePointOfShedulerDef_DateTime, TimePointCompare_Now) <= 0){
                                functionReturnValue = true;                            
                        }else if(DateTime.Compare(TimePointOfShedulerDef_DateTime, ProcessLastRunStart_DateTime) <= 0 && DateTime.Compare(TimePointOfShedulerDef_DateTime, TimePointCompare_Now) <= 0){
                            functionReturnValue = false;
                        }else{
                            // Reached when the scheduled moment is still ahead of now; the answer
                            // is the toggled result of JF_Time_cls.DateTimeCompareByDateHourMin on
                            // the last run and now.
                            functionReturnValue = JF_Tools.BooleanTrueFalseToggle(JF_Time_cls.DateTimeCompareByDateHourMin(ProcessLastRunStart_DateTime, TimePointCompare_Now, TimePointTimeSpann));
                        }
                }else{
                    functionReturnValue = JF_Tools.BooleanTrueFalseToggle(JF_Time_cls.DateTimeCompareByDateHourMin(ProcessLastRunStart_DateTime, TimePointCompare_Now, TimePointTimeSpann));
                }
            }else{
                // Without a recorded last run, the answer is the toggled result of comparing now
                // with the scheduled moment through the same helper and TimePointTimeSpann.
                functionReturnValue = JF_Tools.BooleanTrueFalseToggle(JF_Time_cls.DateTimeCompareByDateHourMin(TimePointCompare_Now, TimePointOfShedulerDef_DateTime, TimePointTimeSpann));
            }
                return functionReturnValue;

        }
}    
}
