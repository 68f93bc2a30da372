/*
 * Watches a set of processes as one unit by creating one ProcessLogger per given name and
 * combining their readings. Each logger's CPU and memory MinMaxAverageCurrent raises
 * PropertyChanged for Current. The handler stores that value in the logger's slot of
 * currentCpuAndMemoryUsage and calls CheckCpuAndMemoryUsage. Once every logger not reported as
 * exited holds both values, their sums are added to the group's own CpuUsage and MemoryUsage, and
 * all slots are cleared for the next round. TimerElapsed forwards ticks to every logger,
 * ProcessFound re-raises their discoveries, and Dispose disposes them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class ProcessLoggerGroup : IProcessLoggerGroup, IProcessMeasureValues, IDisposable
    {
        /// <summary>
        /// Static, so one logger instance is shared by every group.
        /// </summary>
        private static readonly IDebugLogger log = new DebugLogger("ProcessLoggerGroup");
        /// <summary>
        /// Latest unsummed readings per logger; a null value means that logger has not reported
        /// since the last sum was saved. It is filled only in the constructor, so its keys match
        /// ProcessLoggers.
        /// </summary>
        private readonly IDictionary<IProcessLogger, CpuAndMemoryUsage> currentCpuAndMemoryUsage;

        #region Public Properties
        /// <summary>
        /// Receives one value per completed round: the sum of the CPU readings of the loggers that
        /// had not exited. MemoryUsage below is built the same way from memory readings.
        /// </summary>
        public MinMaxAverageCurrent CpuUsage { get; private set; }
        public MinMaxAverageCurrent MemoryUsage { get; private set; }

     

        #endregion Public Properties

        #region Private Classes

        /// <summary>
        /// Mutable slot shared by reference between one logger's two PropertyChanged handlers and
        /// CheckCpuAndMemoryUsage.
        /// </summary>
        private class CpuAndMemoryUsage
        {
            public long? CpuUsage { get; set; }
            public long? MemoryUsage { get; set; }
        }

        #endregion Private Classes

        /// <summary>
        ///   Initializes a new instance of the <see cref="ProcessLoggerGroup" /> class.
        /// </summary>
        /// <param name="processNames">The process names.</param>
        public ProcessLoggerGroup(IEnumerable<string> processNames)
        {
            currentCpuAndMemoryUsage = new Dictionary<IProcessLogger, CpuAndMemoryUsage>();
            CpuUsage = new MinMaxAverageCurrent();
            MemoryUsage = new MinMaxAverageCurrent();

            var processLoggers = new List<IProcessLogger>();

            // A null name list yields an empty group; each name, repeated or not, gets its own
            // logger.
            foreach (var name in processNames ?? new string[0])
            {
                var processLogger = new ProcessLogger(name);
                processLoggers.Add(processLogger);

                var cpuAndMemoryUsage = new CpuAndMemoryUsage();
                currentCpuAndMemoryUsage.Add(processLogger, cpuAndMemoryUsage);

                // Re-raised through OnProcessFound, so subscribers of this group see the group as
                // the sender.
                processLogger.ProcessFound += (s, e) => this.OnProcessFound(e);

                processLogger.CpuUsage.PropertyChanged += (s, e) =>
                {
                    // Only changes of Current carry a new reading; other property changes are
                    // ignored.
                    if (e.PropertyName != "Current")
                    {
                        return;
                    }

                    var minMaxAverageCurrent = (MinMaxAverageCurrent) s;
                    // A null Current leaves the slot as it was, but the check below still runs.
                    if (minMaxAverageCurrent.Current != null)
                    {
                        cpuAndMemoryUsage.CpuUsage = minMaxAverageCurrent.Current.Value;
                    }

                    this.CheckCpuAndMemoryUsage();
                };

                processLogger.MemoryUsage.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName != "Current")
                    {
                        return;
                    }

                    var minMaxAverageCurrent = (MinMaxAverageCurrent) s;
                    if (minMaxAverageCurrent.Current != null)
                    {
                        cpuAndMemoryUsage.MemoryUsage = minMaxAverageCurrent.Current.Value;
                    }

                    this.CheckCpuAndMemoryUsage();
                };
            }

            this.ProcessLoggers = processLoggers;
        }


        /// <summary>
        /// Completes a round only when every logger whose HasExited equals false has both a CPU and
        /// a memory value; otherwise it returns early and keeps the partial values. Example: A
        /// holds 10 and 100 and B holds 5 and 50, so 15 and 150 are added and all slots reset. If B
        /// still lacks memory, nothing is added until B reports it. With no running loggers the
        /// sums are 0 and are still added.
        /// </summary>
        private void CheckCpuAndMemoryUsage()
        {
            long sumCpuUsage = 0;
            long sumMemoryUsage = 0;
            foreach (var currentUsagePair in this.currentCpuAndMemoryUsage)
            {
                // HasExited is nullable, so a null result is treated like an exited process and
                // skipped.
                if (currentUsagePair.Key.HasExited == false)
                {
                    log.Info("CpuUsage.HasValue: {0}; MemoryUsage.HasValue: {1}", currentUsagePair.Value.CpuUsage.HasValue, currentUsagePair.Value.MemoryUsage.HasValue);
                    if (currentUsagePair.Value.CpuUsage != null && currentUsagePair.Value.MemoryUsage != null)
                    {
                        log.Info("Sum values for process {0}", currentUsagePair.Key.ProcessName);
                        sumCpuUsage += currentUsagePair.Value.CpuUsage.Value;
                        sumMemoryUsage += currentUsagePair.Value.MemoryUsage.Value;
                    }
                    else
                    {
                        log.Info("cancel summation...");
                        return;
                    }
                }
                else
                {
                    log.Info("Process {0} has exited.", currentUsagePair.Key.ProcessName);
                }
            }

            log.Info("Saving sums of values");
            this.CpuUsage.AddValue(sumCpuUsage);
            this.MemoryUsage.AddValue(sumMemoryUsage);

            // Clearing every slot, exited ones too, forces fresh readings from each running logger
            // before the next sum.
            foreach (var currentUsagePair in this.currentCpuAndMemoryUsage)
            {
                currentUsagePair.Value.CpuUsage = null;
                currentUsagePair.Value.MemoryUsage = null;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this <see cref="ProcessLoggerGroup" /> is responding.
        /// </summary>
        /// <value> <c>true</c> if responding; otherwise, <c>false</c>. </value>
        /// <returns> <code>true</code> if all processes are responding </returns>
        public bool? IsResponding
        {
            get
            {
                // A logger reporting null is ignored, and a single false makes the group false. An
                // empty group or all-null loggers give true, so null is never returned.
                foreach (var processLogger in this.ProcessLoggers)
                {
                    if (processLogger.IsResponding != null)
                    {
                        if (processLogger.IsResponding == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        ///   Gets a value indicating whether this instance has exited.
        /// </summary>
        /// <value> <c>true</c> if this instance has exited; otherwise, <c>false</c>. </value>
        public bool? HasExited
        {
            get
            {
                // Same rule as IsResponding: false as soon as one logger reports it has not
                // exited, true otherwise, including for an empty group.
                foreach (var processLogger in this.ProcessLoggers)
                {
                    if (processLogger.HasExited != null)
                    {
                        if (processLogger.HasExited == false)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }


        /// <summary>
        ///   Gets the process logs.
        /// </summary>
        /// <value> The process logs. </value>
        public IEnumerable<IProcessLogger> ProcessLoggers { get; private set; }

        /// <summary>
        ///   Schedule for each process logger the Console and Performance Logging
        /// </summary>
        /// <param name="sender">
        ///   The sender.
        /// </param>
        /// <param name="e">
        ///   The <see cref="System.Timers.ElapsedEventArgs" /> instance containing the event data.
        /// </param>
        public void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Loggers are ticked in construction order; any new Current values they publish reach
            // CheckCpuAndMemoryUsage through the handlers attached in the constructor.
            foreach (var processLogger in ProcessLoggers)
            {
                processLogger.TimerElapsed(sender, e);
            }
        }

        public event EventHandler<ProcessFoundEventArgs> ProcessFound;

        protected void OnProcessFound(Process process)
        {
            this.OnProcessFound(new ProcessFoundEventArgs(process));
        }

        protected void OnProcessFound(ProcessFoundEventArgs processFoundEventArgs)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // subscriber list even if a handler is removed in between.
            var handler = this.ProcessFound;
            if (handler != null)
            {
                handler(this, processFoundEventArgs);
            }
        }

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (this.ProcessLoggers != null)
            {
                // Each non-null logger is disposed in the order of ProcessLoggers.
                foreach (var processLogger in this.ProcessLoggers)
                {
                    if (processLogger != null)
                    {
                        processLogger.Dispose();
                    }
                }
            }
        }
    }
}
