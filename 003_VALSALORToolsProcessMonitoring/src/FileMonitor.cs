/*
 * Follows one text file, or the first file matching a wildcard pattern, and reports text appended
 * to it as arrays of lines through FileMonitoringEvent. StartMonitoring resolves the path, then
 * either waits on the directory for the file to be created or records a starting offset and
 * attaches a FileSystemWatcher plus an optional repeating timer. Change events and timer ticks
 * both lead to TailFileChanges, which under TailLock reads from LastReadPosition to the end of the
 * file and advances it. Deletion, renaming or a watcher error reports a message and calls
 * StopMonitoring, which detaches the watchers and the timer; Dispose calls StopMonitoring once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Timers;

namespace VALSALOR.Tools.ProcessMonitoring
{

    public class FileMonitor : IFileMonitor
    {

        /// <summary>
        /// Path being followed; it may hold a wildcard pattern until a concrete file is found,
        /// after which StartMonitoring or FileCreatedHandler replaces it with the matched full
        /// path.
        /// </summary>
        private string _File_DPNE;
        private string File_DPNE
        {
            get
            {
                return _File_DPNE;
            }
            set
            {
                _File_DPNE = value;
            }
        }

        /// <summary>
        /// Byte offset of the next unread byte. StartMonitoring sets it before the watcher and
        /// timer exist; after that it changes only inside TailFileChangesImplementation, which runs
        /// under TailLock.
        /// </summary>
        private long LastReadPosition = 0;
        private FileSystemWatcher FileWatcher = null;
        /// <summary>
        /// Directory watcher used only while the file does not exist yet; FileCreatedHandler
        /// releases it once a matching file appears.
        /// </summary>
        private FileSystemWatcher FileWaitWatcher = null;
        /// <summary>
        /// Repeating timer that tails the file even without change events; it stays null when
        /// StartMonitoring gets a non-positive tailForceSeconds.
        /// </summary>
        private System.Timers.Timer ForceTailTimer = null;
        /// <summary>
        /// Delegate field behind FileMonitoringEvent; every raise site uses ?.Invoke, so raising
        /// with no subscribers does nothing.
        /// </summary>
        private IFileMonitor.FileMonitoringEventEventHandler FileMonitoringEventEvent;
        /// <summary>
        /// Serializes reads, because the watcher's Changed events and the timer's Elapsed events
        /// can run on different thread-pool threads at the same time.
        /// </summary>
        private readonly object TailLock = new object();
        protected static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        #region "Constructor"

        public FileMonitor(string fileDPNE_p)
        {
            File_DPNE = fileDPNE_p;
        }

        #endregion
       
        /// <summary>
        /// With tailFromBeginning true the whole existing content is reported first; with false
        /// reading starts after the current end, so only later appends are reported.
        /// tailForceSeconds is the timer period, so 5 gives 5000 ms.
        /// </summary>
        public void StartMonitoring(bool tailFromBeginning = false, int tailForceSeconds = 5)
        {
            // With no path, an error message event is raised and nothing is started.
            if (string.IsNullOrEmpty(File_DPNE))
            {
                FileMonitoringEventArgs args = new FileMonitoringEventArgs(File_DPNE, "Cannot monitor file, FilePath property is null or empty.");
                FileMonitoringEventEvent?.Invoke(this, args);
                return;
            }

            // if File_DPNE is a wildcard name, search for the correct file first and then use the first match
            if (ContainsWildcards(File_DPNE) && WildcardFileExists(File_DPNE))
            {
                // GetFirstMatchingFile also searches subdirectories, so the chosen file may lie
                // below the pattern's directory. If nothing matches, the pattern stays in
                // File_DPNE and the existence check below sends it to WaitForFile.
                File_DPNE = GetFirstMatchingFile(File_DPNE);
            }

            // A missing file or an unmatched pattern is waited for instead; monitoring then
            // restarts from FileCreatedHandler.
            if (!System.IO.File.Exists(File_DPNE))
            {
                WaitForFile();
                return;
            }

            FileInfo fileInfo = new FileInfo(File_DPNE);

            // The read from the start happens before the watcher is enabled, so the existing
            // content arrives as one event ahead of any change events.
            if (tailFromBeginning)
                TailFileChanges();
            else
                LastReadPosition = fileInfo.Length;

            // The watcher filters on the exact file name in its directory, so it raises events
            // only for this file.
            FileWatcher = new FileSystemWatcher(fileInfo.DirectoryName, fileInfo.Name);
            FileWatcher.Changed += this.FileChangedHandler;
            FileWatcher.Deleted += this.FileDeletedHandler;
            FileWatcher.Renamed += this.FileRenamedHandler;
            FileWatcher.Error += this.FileErrorHandler;

            FileWatcher.EnableRaisingEvents = true;

            // Zero or a negative value leaves ForceTailTimer null, and the monitor then relies on
            // change events alone.
            if (tailForceSeconds > 0)
            {
                ForceTailTimer = new System.Timers.Timer(tailForceSeconds * 1000);
                ForceTailTimer.Elapsed += this.ForceTailTimerElapsedHandler;
                ForceTailTimer.AutoReset = true;
                ForceTailTimer.Start();
            }

            // Monitored is raised last, once the watcher and timer are running.
            FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, FileMonitoringEventKind.Monitored));

        }

        /// <summary>
        /// Watches the directory with the default filter rather than the file's name, since that
        /// name may be a pattern; every creation there reaches FileCreatedHandler, which does the
        /// matching.
        /// </summary>
        private void WaitForFile()
        {
            string fileDirectory = Path.GetDirectoryName(File_DPNE);
            FileWaitWatcher = new FileSystemWatcher(fileDirectory);
            FileWaitWatcher.Created += this.FileCreatedHandler;
            FileWaitWatcher.Error += this.FileErrorHandler;
            FileWaitWatcher.EnableRaisingEvents = true;

            // Raise an event to notify others that the file is being waited for
            FileMonitoringEventEvent?.Invoke(this,
                                                   new FileMonitoringEventArgs(File_DPNE, FileMonitoringEventKind.Waiting));
        }

        /// <summary>
        /// Accepts a created file when its name matches the stored name: by Like pattern when the
        /// name has * or ?, otherwise by exact ordinal comparison. Other creations are ignored. On
        /// a match, the wait watcher is detached and disposed before StartMonitoring(true) runs, so
        /// the new file is reported from its first byte and the timer uses the default 5 seconds.
        /// Example: the stored pattern app*.log and a created file app1.log match, and File_DPNE
        /// becomes that file's full path.
        /// </summary>
        private void FileCreatedHandler(System.Object sender, FileSystemEventArgs e)
        {
            string fileName = Path.GetFileName(File_DPNE);

            // does filename contain wildcard?
            if (ContainsWildcards(fileName))
            {
                // perform wildcard check
                if (Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(e.Name, fileName, Microsoft.VisualBasic.CompareMethod.Binary))
                {
                    File_DPNE = e.FullPath;
                    FileWaitWatcher.EnableRaisingEvents = false;
                    FileWaitWatcher.Error -= FileErrorHandler;
                    FileWaitWatcher.Created -= FileCreatedHandler;
                    FileWaitWatcher.Dispose();
                    FileWaitWatcher = null;
                    StartMonitoring(true);

                }
            }
            // no wildcard: file needs to exist in the specified directory path
            else if (string.CompareOrdinal(e.Name, fileName) == 0)
            {
                File_DPNE = e.FullPath;
                FileWaitWatcher.EnableRaisingEvents = false;
                FileWaitWatcher.Error -= FileErrorHandler;
                FileWaitWatcher.Created -= FileCreatedHandler;
                FileWaitWatcher.Dispose();
                FileWaitWatcher = null;
                StartMonitoring(true);
            }
        }

        /// <summary>
        /// Tears down whichever of the wait watcher, the file watcher and the timer exist, raising
        /// MonitoringStopped for the first and MonitoredFileStopped for the second. It is called
        /// from the delete, rename and error handlers as well as from Dispose.
        /// </summary>
        public void StopMonitoring()
        {
            // deinitialize waiting for the file
            if (FileWaitWatcher != null)
            {
                FileWaitWatcher.EnableRaisingEvents = false;
                FileWaitWatcher.Created -= this.FileCreatedHandler;
                FileWaitWatcher.Dispose();
                FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, FileMonitoringEventKind.MonitoringStopped));
            }

            // deinitialize watching the file
            if (FileWatcher != null)
            {
                FileWatcher.EnableRaisingEvents = false;
                FileWatcher.Changed -= this.FileChangedHandler;
                FileWatcher.Deleted -= this.FileDeletedHandler;
                FileWatcher.Renamed -= this.FileRenamedHandler;
                FileWatcher.Error -= this.FileErrorHandler;
                FileWatcher.Dispose();
                FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, FileMonitoringEventKind.MonitoredFileStopped));
            }

            // deinitialize force tail timer
            if (ForceTailTimer != null)
            {
                ForceTailTimer.Enabled = false;
                ForceTailTimer.Elapsed -= this.ForceTailTimerElapsedHandler;
                ForceTailTimer.Dispose();
            }
        }

        private bool ContainsWildcards(string path)
        {
            // The non-short-circuit | evaluates both tests; the result is the same as with ||.
            return path.Contains("*") | path.Contains("?");
        }

        /// <summary>
        /// Returns the first path Directory.GetFiles yields for the file-name pattern, searching
        /// the directory and all of its subdirectories. A missing directory, no match or any
        /// exception gives null.
        /// </summary>
        private string GetFirstMatchingFile(string File_DPNE_p)
        {
            string dirPath = Path.GetDirectoryName(File_DPNE_p);
            string pattern = Path.GetFileName(File_DPNE_p);

            try
            {
                if (Directory.Exists(dirPath))
                {
                    var files = Directory.GetFiles(dirPath, pattern, SearchOption.AllDirectories);
                    if (files.Length > 0)
                        return files[0];
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Runs the full search; StartMonitoring then runs it a second time to get the path.
        /// </summary>
        private bool WildcardFileExists(string path)
        {
            return !string.IsNullOrEmpty(GetFirstMatchingFile(path));
        }

        // thread safe sync method
        private void TailFileChanges()
        {
            lock (TailLock)
            {
                TailFileChangesImplementation();
            }
        }

        /// <summary>
        /// Reads everything from LastReadPosition to the current end, decodes it with the encoding
        /// detected from the start of the file, and raises one event carrying the new lines. IO
        /// failures are reported as message events instead of being thrown, so timer and watcher
        /// threads keep running.
        /// </summary>
        private void TailFileChangesImplementation()
        {
            StringBuilder textBuilder = new StringBuilder();
            try
            {
                // FileShare.ReadWrite lets the file be opened while another process still has it
                // open for writing.
                using (FileStream fileStream = File.Open(File_DPNE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // If the file has been truncated below the saved position, reading starts again
                    // from the beginning.
                    if (fileStream.Length < LastReadPosition)
                        LastReadPosition = 0;
                    // If nothing was appended, no bytes are read, the builder stays empty and no
                    // event is raised.
                    if (fileStream.Length > LastReadPosition)
                    {
                        // Detection reads the first four bytes of the file on every call and so
                        // moves the stream position, which is why the Seek below is needed.
                        Encoding fileEncoding = DetectFileEncoding(fileStream);
                        byte[] buf = new byte[10240];
                        fileStream.Seek(LastReadPosition, SeekOrigin.Begin);
                        int buflen;
                        // Reads 10240-byte chunks until one comes back short. Example: 25000 new
                        // bytes give reads of 10240, 10240 and 4520, raising LastReadPosition by
                        // 25000; with exactly 20480 new bytes, a third read returns 0 and ends the
                        // loop.
                        do
                        {
                            buflen = fileStream.Read(buf, 0, 10240);
                            LastReadPosition += buflen;
                            textBuilder.Append(fileEncoding.GetString(buf, 0, buflen));
                        }
                        while (buflen == 10240);
                    }
                }
                // normalize line breaks
                textBuilder.Replace("\r\n", "\n");
                // After both replacements, every line break is a single \n. Example: a\r\nb\rc\n
                // becomes a\nb\nc\n.
                textBuilder.Replace('\r', '\n');
                if (textBuilder.Length > 0)
                {
                    // A trailing break is dropped so that Split does not produce an empty last
                    // element; a\nb\nc\n gives the three lines a, b and c.
                    if (textBuilder[textBuilder.Length - 1] == '\n')
                        textBuilder.Length -= 1;
                    string[] fileContentLines = textBuilder.ToString().Split('\n');
                    FileMonitoringEventEvent?.Invoke(this,
                                                           new FileMonitoringEventArgs(File_DPNE, fileContentLines));
                }
            }
            catch (IOException ex)
            {
                FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, "An IO Exception occoured: " + ex.Message));
            }
            catch (Exception ex)
            {
                FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, "An error occoured: " + ex.Message));
            }
        }

        /// <summary>
        /// Chooses an encoding from the byte order mark. With no known mark, UTF-8 is used.
        /// </summary>
        private Encoding DetectFileEncoding(FileStream fs)
        {
            byte[] bom = new byte[4];
            fs.Read(bom, 0, 4);

            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76)
            {
                return Encoding.UTF7;
            }
            else if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf)
            {
                return Encoding.UTF8;
            }
            else if (bom[0] == 0xff && bom[1] == 0xfe)
            {
                return Encoding.Unicode;
            }
            else if (bom[0] == 0xfe && bom[1] == 0xff)
            {
                return Encoding.BigEndianUnicode;
            }
            else if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff)
            {
                return Encoding.UTF32;
            }

            return Encoding.UTF8;
        }

        /// <summary>
        /// Subscription changes lock on this instance through MethodImplOptions.Synchronized, so
        /// concurrent add and remove calls do not lose handlers.
        /// </summary>
        public event IFileMonitor.FileMonitoringEventEventHandler FileMonitoringEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                FileMonitoringEventEvent = (IFileMonitor.FileMonitoringEventEventHandler)System.Delegate.Combine(FileMonitoringEventEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                FileMonitoringEventEvent = (IFileMonitor.FileMonitoringEventEventHandler)System.Delegate.Remove(FileMonitoringEventEvent, value);
            }
        }
       
        #region "Events"

        /// <summary>
        /// Periodic tail, so appends are still reported when the watcher raises no Changed event.
        /// </summary>
        private void ForceTailTimerElapsedHandler(object sender, ElapsedEventArgs e)
        {
            TailFileChanges();
        }

        /// <summary>
        /// Stopping and restarting the timer around the read restarts its interval, so a forced
        /// tail only happens after a full period without change events.
        /// </summary>
        private void FileChangedHandler(System.Object sender, FileSystemEventArgs e)
        {
            if (ForceTailTimer != null)
                ForceTailTimer.Stop();
            TailFileChanges();
            if (ForceTailTimer != null)
                ForceTailTimer.Start();
        }

        /// <summary>
        /// The message event is raised before StopMonitoring, so subscribers see the reason before
        /// the stop events.
        /// </summary>
        private void FileDeletedHandler(object sender, FileSystemEventArgs e)
        {
            FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, "The file was deleted."));
            StopMonitoring();
        }

        /// <summary>
        /// Same order as for deletion: the reason first, then the stop events; the file is not
        /// followed under its new name.
        /// </summary>
        private void FileRenamedHandler(object sender, RenamedEventArgs e)
        {
            FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, "The file was renamed."));
            StopMonitoring();
        }
       
        /// <summary>
        /// Used by both watchers. A buffer overflow is only logged, and monitoring continues; any
        /// other error is reported with its message, or with a fixed text when no exception object
        /// exists, and stops all monitoring.
        /// </summary>
        private void FileErrorHandler(object sender, ErrorEventArgs e)
        {
            var exception = e.GetException();
            if (exception != null && exception.GetType() == typeof(InternalBufferOverflowException))
            {
                // see http://stackoverflow.com/questions/750280/why-would-i-receive-a-internalbufferoverflowexception-while-using-a-filesystemwa
                // This exception can be somewhat complicated to understand, but you can think of the OnError event handler as an indicator that
                // you need to completely rescan the directory (or subdirectory) for any changes. I can understand Microsoft's nomenclature for
                // the exception being an InternalBufferOverflowException (the implementation is using an internal buffer that has overflowed),
                // but the documentation for it is definitely poor.
                // - So, we will ignore this exception totally because we do not care about all the files inside of a directory which is being watched.
                log.Warn("Skipping InternalBufferOverflowException ({0}) because this is irrelevant for the file monitoring functionality.", exception.Message);
                return;
            }
            var exceptionMessage = exception != null ? exception.Message : "No exception object available.";
            FileMonitoringEventEvent?.Invoke(this, new FileMonitoringEventArgs(File_DPNE, "An error occoured: " + exceptionMessage));
            StopMonitoring();
        }
      
        #endregion

        #region "IDisposable"

        #region "IDisposable Support"

        // To detect redundant calls
        private bool disposedValue = false; 

        // IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does any work; later calls find disposedValue set and return.
            if (!this.disposedValue)
            {
                // StopMonitoring runs only on the disposing path, because it touches other managed
                // objects.
                if (disposing)
                {
                    StopMonitoring();
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion


    }

}
