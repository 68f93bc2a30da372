/*
 * Watches every thread of a process for excessive CPU use. A background loop runs about once a
 * second: it drops monitors for threads that have ended, and it creates and starts a per-thread
 * monitor for each thread ID it has not seen yet. Those child monitors share the process provider
 * and do the actual measuring. Their events are re-raised from here, and the triggered state and
 * abort reason are taken from them. StopMonitoring ends the loop; Dispose stops the loop and then
 * disposes the children.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   public sealed class ThreadCpuCoreUsageAbortConditionMonitor : IAbortConditionMonitor 
   {
      private static readonly Logger log = LogManager.GetCurrentClassLogger();

      public event IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;
      public event IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;

      private IProcessStateProvider processToMonitor;
      /// <summary>
      /// Keyed by OS thread ID. The loop adds and removes entries under a lock on this dictionary,
      /// and the public getters read it under the same lock.
      /// </summary>
      private Dictionary<Int32, SingleThreadCpuCoreUsageAbortConditionMonitor> SingleThreadMonitors = new Dictionary<int, SingleThreadCpuCoreUsageAbortConditionMonitor>();
      private double usagePercent_lp;
      private TimeSpan maximumTimespan;
      private TimeSpan averagingTimespan;
      private Thread monitoringThread = null;
      /// <summary>
      /// Checked by the loop every 10 ms. It is not reset after a stop.
      /// </summary>
      private bool stopMonitoringRequested_lp = false;
      private bool isRunning_lp = false;

      public ThreadCpuCoreUsageAbortConditionMonitor(IProcessStateProvider processToMonitor, double usagePercent, TimeSpan maximumTimespan, TimeSpan averagingTimespan)
      {
         this.processToMonitor = processToMonitor;
         this.usagePercent_lp = usagePercent;
         this.maximumTimespan = maximumTimespan;
         this.averagingTimespan = averagingTimespan;
      }

      /// <summary>
      /// Only one loop thread may exist at a time. A second call while one exists only logs a
      /// warning.
      /// </summary>
      public void StartMonitoringAsync()
      {
         if (this.monitoringThread == null)
         {
            log.Debug("starting monitoring thread now");
            this.monitoringThread = new Thread(StartMonitorProcessThreads);
            this.monitoringThread.Start();
         }
         else
         {
            log.Warn("cannot start Monitoring, the thread exists");
         }
      }

      /// <summary>
      /// Blocks until the loop sees the flag. This takes at most one 10 ms sleep plus whatever pass
      /// is in progress.
      /// </summary>
      public void StopMonitoring()
      {
         if (this.monitoringThread != null)
         {
            log.Debug("stopping monitoring thread...");
            this.StopMonitoringRequested = true;
            this.monitoringThread.Join();
            this.monitoringThread = null;
            log.Info("monitoring thread stopped!");
         }
         else
         {
            log.Warn("cannot stop monitoring, no thread exists");
         }
      }

      public bool StopMonitoringRequested
      {
         get { return stopMonitoringRequested_lp; }
         set {stopMonitoringRequested_lp = value;}
      }

      /// <summary>
      /// Body of the monitoring thread. Each pass removes exited threads first and then adds new
      /// ones, so an ID that was removed can be given a fresh monitor in the same pass.
      /// </summary>
      private void StartMonitorProcessThreads()
      {
         isRunning_lp = true;
         while (!this.StopMonitoringRequested)
         {
            #region Remove Monitors for Threads which have exited
            
            // Exited monitors are first collected into a list, because removing entries while
            // enumerating a Dictionary throws.
            List<SingleThreadCpuCoreUsageAbortConditionMonitor> monitorsToRemove= new List<SingleThreadCpuCoreUsageAbortConditionMonitor>();
            foreach (SingleThreadCpuCoreUsageAbortConditionMonitor threadMonitor in this.SingleThreadMonitors.Values)
            {
               if (threadMonitor.MonitoredThread.HasExited)
               {
                  log.Debug("the thread #{0} has exited, the corresponding monitor will be stopped", threadMonitor.MonitoredThread.ThreadId);
                  monitorsToRemove.Add(threadMonitor);
               }
            }

            foreach (SingleThreadCpuCoreUsageAbortConditionMonitor threadMonitor in monitorsToRemove)
            {
               log.Debug("removing monitor for thread #{0}", threadMonitor.MonitoredThread.ThreadId);
               lock (this.SingleThreadMonitors) this.SingleThreadMonitors.Remove(threadMonitor.MonitoredThread.ThreadId);
               // Disposing the child also releases its use of the shared process provider.
               threadMonitor.Dispose();
            }

            #endregion

            #region Add Monitors for new Threads
            
            foreach (ProcessThread thread in this.processToMonitor.GetProcessThreads())
            {
               // Thread IDs that already have a monitor are skipped, so each live thread gets
               // exactly one child.
               if (!this.SingleThreadMonitors.ContainsKey(thread.Id))
               {
                  ProcessThreadStateProvider threadToMonitor = new ProcessThreadStateProvider();
                  threadToMonitor.Initialize(thread, this.processToMonitor);
                  // Every per-thread monitor receives the same process provider; its Run does
                  // nothing after the first call but count one more user, and sampling stops when
                  // the last of them is disposed.
                  var threadMonitor = new SingleThreadCpuCoreUsageAbortConditionMonitor(this.processToMonitor, threadToMonitor, this.usagePercent_lp,
                                          this.maximumTimespan, this.averagingTimespan);
                  lock (this.SingleThreadMonitors) this.SingleThreadMonitors.Add(thread.Id, threadMonitor);
                  
                  // Each child runs its own base-class monitoring; this loop only keeps the set of
                  // children in line with the process's threads.
                  threadMonitor.StartMonitoringAsync();

                  // The child is passed through as sender, so subscribers can tell which thread
                  // fired.
                  threadMonitor.ProcessMonitoringStarted += SingleThreadMonitorProcessMonitoringStarted;
                  threadMonitor.AbortConditionMonitorTriggered += SingleThreadMonitorAbortConditionMonitorTriggered;
               }
            }

            #endregion

            // Sleeps about 1 s in total, but in 100 steps of 10 ms so that a stop request is
            // noticed quickly.
            for (int i = 1; i <= 100; i++ )
            {
               Thread.Sleep(10);
               if (this.StopMonitoringRequested)
                  break;
            }
         }

         isRunning_lp = false;
      }

      /// <summary>
      /// Copies the delegate to a local before the null check, so a concurrent unsubscribe cannot
      /// null it between the check and the call.
      /// </summary>
      private void SingleThreadMonitorProcessMonitoringStarted(object sender, ProcessMonitoringStartedEventArgs e)
      {
         IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ev = ProcessMonitoringStarted;
         if (ev != null) ev(sender, e);
      }

      private void SingleThreadMonitorAbortConditionMonitorTriggered(object sender, AbortConditionMonitorTriggeredEventArgs e)
      {
         IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler ev = AbortConditionMonitorTriggered;
         if (ev != null) ev(sender, e);
      }

      public bool IsRunning 
      {
         get { return isRunning_lp; }
      }

      /// <summary>
      /// True as soon as any thread's monitor has triggered.
      /// </summary>
      public bool AbortConditionTriggered
      {
         get
         {
            lock (this.SingleThreadMonitors)
            foreach (SingleThreadCpuCoreUsageAbortConditionMonitor monitor in this.SingleThreadMonitors.Values)
            {
               if (monitor.AbortConditionTriggered)
                  return true;
            }  
            return false;
         }
      }

      public string AbortReason
      {
         get
         {
            // Returns the reason of the first triggered child in dictionary enumeration order. If
            // no child has triggered, it returns a fixed text.
            lock (this.SingleThreadMonitors)
            foreach (SingleThreadCpuCoreUsageAbortConditionMonitor monitor in this.SingleThreadMonitors.Values)
            {
               if (monitor.AbortConditionTriggered)
                  return monitor.AbortReason;
            }
            return "no abort reason set";
         }
      }
      
      /// <summary>
      /// Describes the configured threshold and time limit once, however many threads are being
      /// watched.
      /// </summary>
      public List<String> GetMonitorConditionsInfo()
      {
         List<string> conditionInfo = new List<string>();
         conditionInfo.Add(string.Format(" - Thread Core Usage.: is higher then {0}%  max. {1} Seconds", this.usagePercent_lp, this.maximumTimespan.TotalSeconds));
         return conditionInfo;
      }

      public void Dispose()
      {
         // The loop is stopped before the child monitors are disposed, so it no longer uses them.
         StopMonitoring();
         // Children are enumerated without the lock, which is safe here only because the loop has
         // already stopped.
         foreach(SingleThreadCpuCoreUsageAbortConditionMonitor monitor in this.SingleThreadMonitors.Values)
            monitor.Dispose();
      }
   }
}
