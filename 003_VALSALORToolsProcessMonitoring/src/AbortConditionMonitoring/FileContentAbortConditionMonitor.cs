using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    /// <summary>
    /// abort condition monitor, raiseCondition if some content is starting to occur in at least one of the monitored files
    /// </summary>
    public class FileContentAbortConditionMonitor: FileAbortConditionMonitorBase
    {
        /// <summary>
        /// dictionary to store the individual read content and read position for each monitored file
        /// </summary>
        private readonly Dictionary<string, FileContent> fileContentDictionary;
        /// <summary>
        /// remember the surprisalAbortReason found in method GetCurrentMonitorAbortConditionState for FriendlyName
        /// </summary>
        private string abortReason_lp;
        /// <summary>
        /// the strings to search for in the monitored files
        /// </summary>
        private readonly IEnumerable<string> contentToSearchFor;

        /// <summary>
        /// if the content of one of the monitored files (matching the filemask in filemaskForFilestobeMonitored)
        /// contains any of the strings in contentToSearchFor then abortCondition becomes raised
        /// </summary>
        /// <param name="directoryWithFilesToBeMonitored"></param>
        /// <param name="filemaskForFilesToBeMonitored"></param>
        /// <param name="includeExistingFiles"></param>
        /// <param name="contentToSearchFor"></param>
        public FileContentAbortConditionMonitor(DirectoryInfo directoryWithFilesToBeMonitored, 
            string filemaskForFilesToBeMonitored, bool includeExistingFiles,
            IEnumerable<string> contentToSearchFor)
            : base(directoryWithFilesToBeMonitored, filemaskForFilesToBeMonitored, includeExistingFiles)
        {
            this.contentToSearchFor = contentToSearchFor;
            fileContentDictionary = new Dictionary<string, FileContent>();
            abortReason_lp = "no abort triggered";
        }

        #region implementation of abstract methods
        protected override string GetFriendlyName()
        {
            return "FileContent";
        }

        protected override string GetParamsString()
        {
            return "matching file contains abort rule string";
        }

        protected override bool GetCurrentMonitorAbortConditionState()
        {
            // With no matching files yet, there is nothing to read, so the condition stays lowered
            // instead of failing.
            if (FilesToMonitorCollection.Count == 0)
            {
                log.Trace("No file to monitor found, ignoring trigger");
                return false;
            }

            // Stops at the first file with a hit, so AbortReason names only that file and later
            // files are not read in this call.
            foreach (string fileToMonitor in FilesToMonitorCollection)
            {
                var foundContent = FileContains(fileToMonitor, contentToSearchFor);
                // FileContains signals "no hit" with an empty string, so any non-empty result is
                // the matched search string.
                if (string.CompareOrdinal(foundContent,string.Empty) != 0)
                {
                    // Kept in a field because AbortReason is read after this method has returned
                    // true.
                    abortReason_lp = string.Format("file {0} contains the string \"{1}\"",
                        fileToMonitor, foundContent);
                    log.Debug(abortReason_lp);
                    return true;
                }
            }

            log.Debug("no monitored file contains any of the abort rule strings");
            return false;
        }

        public override List<string> GetMonitorConditionsInfo()
        {
            List<string> resultingLst = new List<string>
            {
                string.Format(
                    " - File Content      : no file has to contain any of the given strings")
            };
            // One line per search string, indented under the header line, before the base class
            // adds its own lines.
            foreach (string contentSearchString in contentToSearchFor)
            {
                resultingLst.Add(string.Format(
                    "               string: {0}", contentSearchString));
            }
            resultingLst.AddRange(base.GetMonitorConditionsInfo());

            return resultingLst;
        }

        #endregion

        #region implementation of object's virtual methods
        public override string AbortReason
        {
            get { return abortReason_lp; }
        }
        #endregion

        #region helper classes


        /// <summary>
        /// to store the read content and the read position of a monitored file
        /// </summary>
        private class FileContent
        {
            /// <summary>
            /// text content of the monitored file
            /// </summary>
            public StringBuilder content;
            /// <summary>
            /// last postion inside the monitored file, for next reading
            /// </summary>
            public long nextReadPosition;
            /// <summary>
            /// last time the monitored file was last written to
            /// </summary>
            public DateTime lastFileWriteTime;
            /// <summary>
            /// length of the monitored file at the last check
            /// </summary>
            public long lastFileLength;

            public FileContent()
            {
                content = new StringBuilder();
                nextReadPosition = 0;
                lastFileWriteTime = DateTime.MinValue;
            }

            public override string ToString()
            {
                return content.ToString();
            }
        }

        #endregion

        /// <summary>
        /// read next portion of monitored file and return the content if it contains one of the search strings
        /// </summary>
        /// <param name="fileDPNE"></param>
        /// <param name="contentToSearchFor"></param>
        /// <returns>the string founnd if in contentToSearchFor</returns>
        private string FileContains(string fileDPNE, IEnumerable<string> contentToSearchFor)
        {
            // A file is first seen here when it is first checked, so its entry starts at read
            // position zero and the whole file is read on that first pass.
            if (!fileContentDictionary.ContainsKey(fileDPNE))
            {
                // in the case of a fiel that is already in the monitored diectory when
                // starting the programm but first needed to be written to before we have a problem
                fileContentDictionary.Add(fileDPNE, new FileContent());
            }
            // The entry persists between calls, so content keeps growing and a search string split
            // across two reads is still found.
            var fileContent = fileContentDictionary[fileDPNE];

            // if the file has not been written to nothing has to be checked
            var fi = new FileInfo(fileDPNE);
            // Both write time and length must match to skip, so a write that keeps the timestamp
            // but changes the size is still read. Example: same time, length 100 to 120, file is
            // read from the stored position.
            if (DateTime.Compare(fi.LastWriteTimeUtc, fileContent.lastFileWriteTime ) == 0 & fi.Length == fileContent.lastFileLength)
                return string.Empty;
            // otherwise update the fileContent properties
            fileContent.lastFileWriteTime = fi.LastWriteTimeUtc;
            // Updated before the read; if the read then throws, the stored write time is cleared
            // so the same file is read again on the next call.
            fileContent.lastFileLength = fi.Length;
            try
            {
                using (FileStream fs = File.OpenRead(fileDPNE))
                {
                    // With a stream that cannot seek, nothing is appended and the search runs on
                    // the content already stored.
                    if (fs.CanSeek)
                    {
                        // Resumes where the last read ended, so only new bytes are decoded and
                        // appended.
                        if (fileContent.nextReadPosition > fs.Length)
                            fileContent.nextReadPosition = 0;
                        fs.Seek(fileContent.nextReadPosition, SeekOrigin.Begin);
                        using (TextReader reader = new StreamReader(fs))
                        {
                            fileContent.content.Append(reader.ReadToEnd());
                            // The stream position is taken after ReadToEnd, so it marks the end of
                            // what was appended and the next read starts there.
                            fileContent.nextReadPosition = fs.Position;
                        }
                    }
                }
                // The search covers the whole accumulated content, not only the new portion, so a
                // string seen once keeps matching on every later change.
                var contentStr = fileContent.ToString();
                log.Info("File Content of {0}:", fileDPNE);
                // CR and LF are spelled out so the whole content stays on one log line.
                log.Info(contentStr.Replace("\r","CR").Replace("\n","LF")) ;
                foreach (var contentStringToSearchFor in contentToSearchFor)
                {
                    // Case-sensitive ordinal match; the first search string in enumeration order
                    // that is found is returned.
                    if (contentStr.Contains(contentStringToSearchFor))
                    {
                        return contentStringToSearchFor;
                    }
                }
            }
            catch (Exception)
            {
                // omit any exceptions, we can not guess what they would mean.
                fileContent.lastFileWriteTime = DateTime.MinValue;
            }

            // Reached when nothing matched or when an exception was swallowed; both read as "no
            // abort".
            return string.Empty;
        }
    }
}
