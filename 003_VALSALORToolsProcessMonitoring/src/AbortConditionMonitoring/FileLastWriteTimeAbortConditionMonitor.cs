using System;
using System.Collections.Generic;
using System.IO;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    /// <summary>
    /// abort condition monitor, raises condition when at least one of the monitored files has been written to within maximumTimespan
    /// </summary>
    public class FileLastWriteTimeAbortConditionMonitor: FileAbortConditionMonitorBase
    {
        /// <summary>
        /// the timespan within which at least one monitored file has to be written to
        /// </summary>
        private readonly TimeSpan maximumTimespan_lp;
        /// <summary>
        /// the monitor does not raise its condition before this point in time
        /// </summary>
        private readonly DateTime monitorSuspendUntilTimestamp;

        /// <summary>
        /// constructor, if one of the monitored files (matching the filemask in filemaskForFilesToBemonitored) 
        ///              is written within the maximumTimespan the monitor-abort-Condition becomes raised 
        /// </summary>
        /// <param name="directoryWithFilesToBeMonitored"></param>
        /// <param name="filemaskForFilesToBeMonitored"></param>
        /// <param name="includeExistingFiles"></param>
        /// <param name="maximumTimespan"></param>
        public FileLastWriteTimeAbortConditionMonitor(DirectoryInfo directoryWithFilesToBeMonitored, 
             string filemaskForFilesToBeMonitored, bool includeExistingFiles, TimeSpan maximumTimespan)
            : base(directoryWithFilesToBeMonitored, filemaskForFilesToBeMonitored, includeExistingFiles)
        {
            maximumTimespan_lp = maximumTimespan;
            // The first check is delayed by one full timespan from construction, so the monitored
            // process gets that long before its first write counts. Example: 30 s gives no abort
            // in the first 30 s.
            monitorSuspendUntilTimestamp = DateTime.Now.Add(maximumTimespan);
        }

        #region implementation of abstract methods and virtual methods declared in base
        protected override string GetFriendlyName()
        {
            return "FileLastWriteTime";
        }

        protected override string GetParamsString()
        {
            return "no matching file modified";
        }

        protected override bool GetCurrentMonitorAbortConditionState()
        {
            // With no matching files, the condition stays lowered, so an empty directory never
            // triggers an abort.
            if (FilesToMonitorCollection.Count == 0)
            {
                log.Trace("No file to monitor found, ignoring trigger");
                return false;
            }
            // The suspension check comes before the file loop, so no file is read during the
            // start-up delay.
            if (DateTime.Compare(DateTime.Now, monitorSuspendUntilTimestamp) < 0)
            {
                log.Trace("the monitor will not start until {0}", monitorSuspendUntilTimestamp);
                return false;
            }

            // A single file written recently is enough to keep the condition lowered; the loop
            // stops at it.
            foreach (string fileToMonitor in FilesToMonitorCollection)
            {
                // Local time, compared with DateTime.Now below, so both sides use the same clock
                // kind.
                var fileLastWriteTime = File.GetLastWriteTime(fileToMonitor);
                // Strictly newer than now minus the timespan. Example: timespan 60 s, now
                // 12:01:00, a write at 12:00:30 keeps the monitor quiet, one at 12:00:00 does not.
                if (DateTime.Compare(fileLastWriteTime, DateTime.Now.Subtract(maximumTimespan_lp)) > 0)
                {
                    log.Trace("file {0} has a lastWriteTime of {1} which is within the maxumumTimespan of {2} sec.",
                        fileToMonitor, fileLastWriteTime, maximumTimespan_lp);
                    return false;
                }
            }

            log.Debug("not one of the following monitored files was modified within the last {0} seconds!",
                maximumTimespan_lp);
            // Reached only when every monitored file is older than the timespan.
            return true;

        }
        public override List<string> GetMonitorConditionsInfo()
        {
            List<string> resultingLst = new List<string>
            {
                string.Format(
                    " - File LastWriteTime: minimum one write within {0} sec.",
                    maximumTimespan_lp.TotalSeconds)
            };
            resultingLst.AddRange(base.GetMonitorConditionsInfo());

            return resultingLst;
        }

        #endregion
        
        #region implementation of object's virtual methods
        public override string AbortReason
        {
            get { return string.Format("none of the monitored files was written to within {0} sec.",maximumTimespan_lp.TotalSeconds); }
        }
    #endregion
    }
}
