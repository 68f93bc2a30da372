/*
 * Three IProcessSpecification implementations decide whether a Process belongs to a monitored set:
 * by exact id, by exact process name, or by parent process id. The id and name checks also require
 * that the process has not exited, and they turn any exception into a non-match. The parent check
 * relies on ProcessExtensions.GetParentProcess and treats -1 as any parent and 0 as the parent of
 * the current process. Each ToString describes its criterion for logs.
 */
using System;
using System.Diagnostics;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
    public class ProcessByIdSpecification : IProcessSpecification
    {
        private int processId;
        private static readonly Logger log = NLog.LogManager.GetCurrentClassLogger();

        public ProcessByIdSpecification(int processId)
        {
            this.processId = processId;
        }

        /// <summary>
        /// Checks run in the order null, id, then HasExited; only a live process with the same id
        /// returns true. Exceptions, for example from HasExited on a process that cannot be
        /// queried, give false.
        /// </summary>
        public bool Matches(Process process)
        {
            try
            {
                if (process != null)
                {
                    if (process.Id == processId)
                    {
                        if (!process.HasExited)
                        {
                            log.Debug("process with ID {0} found", processId);
                            return true;
                        }
                        else
                        {
                            log.Trace("the process with ID {0} which matched has exited previously", processId);
                        }
                    }
                    else
                    {
                        log.Trace("process with ID {0} does not match ID {1}", process.Id, processId);
                    }
                }
                else
                {
                    log.Trace("process to match with ID [{0}] is nothing", processId);
                }

                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Gives text such as ProcessID=42 for logs.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ProcessID={0}", processId);
        }
    }

    public class ProcessByNameSpecification : IProcessSpecification
    {
        private string processName;
        private static readonly Logger log = NLog.LogManager.GetCurrentClassLogger();

        public ProcessByNameSpecification(string processName)
        {
            this.processName = processName;
        }

        /// <summary>
        /// Uses a case-sensitive ordinal comparison with Process.ProcessName, which has no file
        /// extension, so notepad matches but Notepad and notepad.exe do not.
        /// </summary>
        public bool Matches(Process process)
        {
            try
            {
                if (process != null)
                {
                    if (string.CompareOrdinal(process.ProcessName, processName) == 0)
                    {
                        if (!process.HasExited)
                        {
                            log.Debug("process with ID {0} matched the name [{1}]", process.Id, processName);
                            return true;
                        }
                        else
                        {
                            log.Trace("the process with ID {0} which matched the name [{1}] has exited previously", process.Id, processName);
                        }
                    }
                    else
                    {
                        log.Trace("process named [{0}] does not match [{1}]", process.ProcessName, processName);
                    }
                }
                else
                {
                    log.Trace("process to match with name [{0}] is nothing", processName);
                }

                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Gives text such as ProcessName=[notepad] for logs.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ProcessName=[{0}]", processName);
        }
    }

    public class ProcessByParentSpecification : IProcessSpecification
    {
        /// <summary>
        /// -1 means any parent, 0 means the parent of the current process, and any other value is
        /// compared as an id.
        /// </summary>
        private int parentProcessId;
        private static readonly Logger log = NLog.LogManager.GetCurrentClassLogger();

        public ProcessByParentSpecification(int parentProcessId)
        {
            this.parentProcessId = parentProcessId;
        }

        /// <summary>
        /// The checked process's parent is looked up before the sentinel test, so even the any case
        /// performs a lookup. A parent that cannot be resolved leaves the checked id at 0. Example:
        /// with parentProcessId 0, if the current process's own parent cannot be resolved, the
        /// target id also stays 0, and every process whose parent lookup fails then matches.
        /// </summary>
        public bool Matches(Process process)
        {
            if (process != null)
            {
                var checkedParentProcessId = default(int);

                var checkedParent = ProcessExtensions.GetParentProcess(process);
                if (checkedParent != null)
                    checkedParentProcessId = checkedParent.Id;

                var matchParentProcessId = default(int);

                // producing wildcard "*" as it was used in the list file
                if (parentProcessId == -1)
                {
                    log.Trace("any process matches the any-parent-location, so Process with ID {0} does too.", process.Id);
                    return true;
                }

                // changing place holder "OwnParent" to the ID of our own parent process
                if (parentProcessId == 0)
                {
                    // Looked up on every call rather than stored, so each match repeats the query
                    // for the current process.
                    var own = ProcessExtensions.GetParentProcess(Process.GetCurrentProcess());
                    if (own != null)
                        matchParentProcessId = own.Id;
                }
                // using given ID
                else
                {
                    matchParentProcessId = parentProcessId;
                }

                if (checkedParentProcessId == matchParentProcessId)
                {
                    log.Trace("process {0} with processId {1} and parentProcessId {2} matches parentProcessId", process.ProcessName, process.Id, checkedParentProcessId);
                    return true;
                }
                else
                {
                    log.Trace("process {0} with parent ProcessId {1} does not match parentProcessId {2}", process.ProcessName, checkedParentProcessId, matchParentProcessId);
                }
            }
            else
            {
                log.Trace("process to match with parentProcessId {0} is nothing", parentProcessId);
            }

            return false;
        }

        /// <summary>
        /// Example: -1 gives ProcessParentID=any, 0 gives ProcessParentID=ownParent, and 1234 gives
        /// ProcessParentID=1234.
        /// </summary>
        public override string ToString()
        {
            string parentProcessIdString;
            if (parentProcessId == -1)
            {
                parentProcessIdString = "any";
            }
            else if (parentProcessId == 0)
            {
                parentProcessIdString = "ownParent";
            }
            else
            {
                parentProcessIdString = parentProcessId.ToString();
            }

            return string.Format("ProcessParentID={0}", parentProcessIdString);
        }
    }
}
