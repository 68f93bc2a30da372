/*
 * Base for monitors that watch files rather than the process. One background thread polls the top
 * level of a directory for files matching a mask, keeps a running list of matches, and asks the
 * subclass once per pass whether the abort condition holds. Files present at construction can be
 * put on an ignore list so that only files appearing later are watched. When the subclass reports
 * true, the triggered flag is set, the triggered event is raised once on the worker thread, and
 * the thread ends. StartMonitoringAsync creates the thread only when none exists, and
 * StopMonitoring sets a stop flag and joins it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Diagnostics;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public abstract class FileAbortConditionMonitorBase : IAbortConditionMonitor
    {
        /// <summary>
        /// The logger is static, so every subclass instance writes through this one logger.
        /// </summary>
        protected static readonly Logger log = LogManager.GetCurrentClassLogger();

        #region IObserver event handling
        /// <summary>
        /// Raised from the worker thread once it has started, not from the caller of
        /// StartMonitoringAsync.
        /// </summary>
        public event IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;

        // forwarding of process monitor triggered event
        public event IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;
        #endregion IObserver event handling

        #region baseClass
        public FileAbortConditionMonitorBase(DirectoryInfo directoryWithFilesToBeMonitored, string filemaskForFilesToBeMonitored, bool includeExistingFiles)
        {
            directoryWithFilesToBeMonitored_lp = directoryWithFilesToBeMonitored;
            filemaskForFilesToBeMonitored_lp = filemaskForFilesToBeMonitored;

            // The ignore list is a snapshot of full paths taken here. A file deleted and later
            // recreated under the same path stays ignored, because matching is by path only.
            if(!includeExistingFiles)
            {
                filesToIgnore_lp = GetCurrentExistingFiles();
                foreach (string file in filesToIgnore_lp)
                {
                    log.Debug("ignoring previously existing file {0}", file);
                }
            }
        }

        /// <summary>
        /// Returns the live list the worker thread edits, not a copy.
        /// </summary>
        protected ICollection<string> FilesToMonitorCollection
        {
            get
            {
                return filesToMonitor_lp;
            }
        }

        protected abstract string GetFriendlyName();
        protected abstract string GetParamsString();
        /// <summary>
        /// Called once per poll on the worker thread, after the file list has been refreshed.
        /// Returning true ends monitoring for good.
        /// </summary>
        protected abstract bool GetCurrentMonitorAbortConditionState();
        #endregion baseClass


        #region start/stop monitoring
        public void StartMonitoringAsync()
        {
            // A second call while a thread exists only logs a warning and starts nothing.
            if (monitoringThread == null)
            {
                log.Debug("starting monitoring thread now");
                // create new worker thread
                monitoringThread = new Thread(new ThreadStart(StartMonitoring));

                // start worker thread
                monitoringThread.Start();
            }
            else
            {
                log.Warn("cannot start Monitoring, the thread exists");
            }

        }

        public void StopMonitoring()
        {
            if (monitoringThread != null)
            {
                log.Debug("stopping monitoring thread...");
                // The worker checks this flag between 10 ms sleeps, so Join normally returns
                // within about 10 ms plus the time of one pass.
                StopMonitoringRequested = true;
                // wait for worker thread to join
                monitoringThread.Join();
                // If the condition already triggered, the thread has ended by itself and Join
                // returns at once.
                monitoringThread = null;
                log.Info("monitoring thread stopped!");
            }
            else
            {
                log.Warn("cannot stop monitoring, no thread exists");
            }
        }

        #endregion start/stop monitoring

        private void StartMonitoring()
        {
            List<string> currentFiles = GetCurrentExistingFiles();
            // IsRunning is set before the started event is raised, so handlers that read IsRunning
            // see true.
            isRunning_lp = true;
            // raise monitoring started event
            IAbortConditionMonitor.ProcessMonitoringStartedEventHandler handlerStarted = ProcessMonitoringStarted;
            if (handlerStarted != null)
            {
                handlerStarted(this, new ProcessMonitoringStartedEventArgs());
            }

            // figure out if content of the files has been modified

            while (!StopMonitoringRequested)
            {
                // update files to monitor list; a directory that is gone or unreadable holds no
                // files until it can be read again
                try
                {
                    currentFiles = GetCurrentExistingFiles();
                }
                catch (Exception ex)
                {
                    log.Warn("cannot search [{0}]: {1}", directoryWithFilesToBeMonitored_lp.FullName, ex.Message);
                    currentFiles = new List<string>();
                }
                // The loop walks a copy because calling Remove on a list being enumerated throws
                // InvalidOperationException.
                List<string> filesToMonitorCopy = new List<string>(filesToMonitor_lp);
                foreach (string file in filesToMonitorCopy)
                {
                    // Removal runs before addition, so a file that vanished and came back between
                    // two polls stays on the list without being logged.
                    if (!currentFiles.Contains(file))
                    {
                        log.Info("Removing no longer existing file [{0}] from content check.", file);
                        filesToMonitor_lp.Remove(file);
                    }
                }
                // New matches are appended in the order GetFiles returns them.
                foreach (string file in currentFiles)
                {
                    if (!filesToMonitor_lp.Contains(file))
                    {
                        log.Info("Including file [{0}] to content check.", file);
                        filesToMonitor_lp.Add(file);
                    }
                }

                //check if content has changed
                if (GetCurrentMonitorAbortConditionState())
                {
                    // The flag is set before the event so that handlers reading
                    // AbortConditionTriggered already see true.
                    abortConditionTriggered_lp = true;
                    // raise process monitor triggered event
                    IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler handlerTriggered = AbortConditionMonitorTriggered;
                    if (handlerTriggered != null)
                    {
                        handlerTriggered(this, new AbortConditionMonitorTriggeredEventArgs(true, GetFriendlyName(), GetParamsString()));
                    }

                    // terminate loop, this is the end of the monitoring thread
                    break;
                }

                // check every 10ms if stop of monitoring is requested
                for (int i = 1; i <= 100; i++)
                {
                    // The 100 sleeps of 10 ms give roughly one second between passes, while a stop
                    // request is still noticed within about 10 ms.
                    if (StopMonitoringRequested)
                        break;

                    Thread.Sleep(10);
                }
            }

            // Cleared on both exits from the loop, a stop request and a trigger.
            isRunning_lp = false;
        }

        /// <summary>
        /// Returns full paths of top-level matches, with ignored paths left out.
        /// </summary>
        private List<string> GetCurrentExistingFiles()
        {
            List<string> existingFiles = new List<string>();

            log.Trace("Searching all files within [{0}] matching filemask [{1}].", directoryWithFilesToBeMonitored_lp.FullName, filemaskForFilesToBeMonitored_lp);

            // Only the top directory is searched. GetFiles throws if the directory does not exist;
            // the monitoring loop catches this, the constructor and the thread's first search don't.
            FileInfo[] files = directoryWithFilesToBeMonitored_lp.GetFiles(filemaskForFilesToBeMonitored_lp);
            foreach (FileInfo file in files)
            {
                // Uses default string equality, so the path must match exactly, including case.
                if (!filesToIgnore_lp.Contains(file.FullName))
                {
                    log.Trace("Adding currently existing file [{0}] to monitoring files for filemask [{1}].", file.FullName, filemaskForFilesToBeMonitored_lp);
                    existingFiles.Add(file.FullName);
                }
                else
                {
                    log.Trace("Skipping currently existing file [{0}] for filemask [{1}] because it is contained within the ignore list.", file.FullName, filemaskForFilesToBeMonitored_lp);
                }
            }
            return existingFiles;
        }

        #region getters
        public bool IsRunning
        {
            get
            {
                return isRunning_lp;
            }
        }

        public bool AbortConditionTriggered
        {
            get
            {
                return abortConditionTriggered_lp;
            }
        }

        /// <summary>
        /// Each subclass supplies its own reason text.
        /// </summary>
        public abstract string AbortReason
        {
            get;
        }

        /// <summary>
        /// The padded labels line up the values. Only file names are listed, not full paths, and an
        /// empty list prints "none". Subclasses may override this to add lines.
        /// </summary>
        public virtual List<string> GetMonitorConditionsInfo()
        {
            List<string> info = new List<string>();
            info.Add(string.Format("            directory: {0}", this.directoryWithFilesToBeMonitored_lp.FullName));
            info.Add(string.Format("             filemask: {0}", this.filemaskForFilesToBeMonitored_lp));
            ICollection<string> filesToMonitor = this.FilesToMonitorCollection;
            if (filesToMonitor.Count == 0)
            {
                info.Add(string.Format("      monitoring file: none"));
            }
            else
            {
                foreach (string fileToMonitor in filesToMonitor)
                {
                    info.Add(string.Format("      monitoring file: {0}", Path.GetFileName(fileToMonitor)));
                }
            }
            return info;
        }

        #endregion getters

        #region IDisposable Members

        /// <summary>
        /// If monitoring never started, this only logs the "no thread" warning.
        /// </summary>
        public void Dispose()
        {
            StopMonitoring();
        }

        #endregion IDisposable Members

        private DirectoryInfo directoryWithFilesToBeMonitored_lp;
        private string filemaskForFilesToBeMonitored_lp;
        /// <summary>
        /// The field initializer runs before the constructor body, so the constructor's own call to
        /// GetCurrentExistingFiles finds this empty list. The list also stays empty when existing
        /// files are included.
        /// </summary>
        private List<string> filesToIgnore_lp = new List<string>();
        private List<string> filesToMonitor_lp = new List<string>();

        private Thread monitoringThread = null;

        /// <summary>
        /// A plain bool written by the caller's thread and read by the worker thread.
        /// </summary>
        private bool StopMonitoringRequested = false;
        private bool isRunning_lp = false;

        private bool abortConditionTriggered_lp = false;
    }
}
