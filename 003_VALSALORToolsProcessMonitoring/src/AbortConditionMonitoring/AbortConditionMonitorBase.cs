/*
 * Runs one abort rule as a background poll. StartMonitoringAsync starts a thread in
 * MonitorCondition, which raises ProcessMonitoringStarted and then reads the subclass's
 * GetCurrentMonitorAbortConditionState once per averagingTimespan. A run of consecutive true
 * readings is timed from its first poll to its latest poll, and any false reading resets it. When
 * the run reaches maximumTimespan, the monitor sets AbortConditionTriggered, raises
 * AbortConditionMonitorTriggered and its thread ends. StopMonitoring sets a flag that the loop
 * checks between polls and every 10 ms while waiting, then joins the thread; subclasses supply the
 * reading and the texts for logs and events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
   /// <summary>
   /// Polls one condition every averagingTimespan on a thread of its own. Once the condition has
   /// been true without a break for maximumTimespan, the monitor triggers and its thread ends.
   /// </summary>
   public abstract class AbortConditionMonitorBase : IAbortConditionMonitor
   {
      private static readonly Logger log = LogManager.GetCurrentClassLogger();

      public event IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;
      public event IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;

      private readonly TimeSpan maximumTimespan;
      private readonly TimeSpan averagingTimespan;
      /// <summary>
      /// Stays set from StartMonitoringAsync until StopMonitoring, even after the thread has ended
      /// on a trigger, so a second start only works after a stop.
      /// </summary>
      private Thread monitoringThread = null;
      private volatile bool stopMonitoringRequested = false;
      /// <summary>
      /// The volatile flags are written by the monitoring thread and read by other threads through
      /// IsRunning and AbortConditionTriggered.
      /// </summary>
      private volatile bool isRunning_lp = false;
      private volatile bool abortConditionTriggered_lp = false;
      /// <summary>
      /// First and latest poll of the current unbroken run of true readings; null while the
      /// condition is false.
      /// </summary>
      private DateTime? conditionTrueSince = null;
      private DateTime conditionTrueLastSeen;

      protected AbortConditionMonitorBase(TimeSpan maximumTimespan, TimeSpan averagingTimespan)
      {
         this.maximumTimespan = maximumTimespan;
         this.averagingTimespan = averagingTimespan;
      }

      protected abstract string GetFriendlyName();
      protected abstract string GetParamsString();
      protected abstract string GetAbortReason();
      /// <summary>
      /// Called once per poll on the monitoring thread; its own run time adds to the gap between
      /// polls.
      /// </summary>
      protected abstract bool GetCurrentMonitorAbortConditionState();

      /// <summary>
      /// How long the condition has been true without a break, up to the latest poll.
      /// </summary>
      protected TimeSpan GetAbortConditionTrueTimespan()
      {
         DateTime? since = conditionTrueSince;
         return since == null ? TimeSpan.Zero : conditionTrueLastSeen.Subtract(since.Value);
      }

      public void StartMonitoringAsync()
      {
         if (monitoringThread == null)
         {
            log.Debug("starting monitoring thread now");
            monitoringThread = new Thread(MonitorCondition);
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
            stopMonitoringRequested = true;
            // Join waits for the current poll and at most one 10 ms sleep slice. Both events run
            // on the monitoring thread, so calling this from their handlers would make the thread
            // wait for itself.
            monitoringThread.Join();
            monitoringThread = null;
            log.Info("monitoring thread stopped!");
         }
         else
         {
            log.Warn("cannot stop monitoring, no thread exists");
         }
      }

      private void MonitorCondition()
      {
         isRunning_lp = true;
         // The handler is copied to a local so a subscriber removed between the null check and the
         // call cannot turn it into a null call.
         IAbortConditionMonitor.ProcessMonitoringStartedEventHandler handlerStarted = ProcessMonitoringStarted;
         if (handlerStarted != null)
         {
            handlerStarted(this, new ProcessMonitoringStartedEventArgs());
         }

         while (!stopMonitoringRequested)
         {
            bool conditionIsTrue = GetCurrentMonitorAbortConditionState();
            DateTime now = DateTime.Now;
            if (conditionIsTrue)
            {
               conditionTrueLastSeen = now;
               if (conditionTrueSince == null)
               {
                  conditionTrueSince = now;
               }

               // Example with averagingTimespan 1 s and maximumTimespan 5 s: since is set at the
               // first true poll t0, and each gap is at least 1 s, so the span reaches 5 s by the
               // sixth consecutive true poll at the latest. A maximumTimespan of zero triggers on
               // the first true reading.
               if (GetAbortConditionTrueTimespan() >= maximumTimespan)
               {
                  abortConditionTriggered_lp = true;
                  log.Info("abort condition triggered: {0}", GetAbortReason());
                  IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler handlerTriggered = AbortConditionMonitorTriggered;
                  if (handlerTriggered != null)
                  {
                     handlerTriggered(this, new AbortConditionMonitorTriggeredEventArgs(true, GetFriendlyName(), GetParamsString()));
                  }
                  // Leaving the loop ends the thread, so no further polls happen after a trigger.
                  break;
               }
            }
            else
            {
               // A single false reading discards the run, and the next true reading starts timing
               // again from zero.
               conditionTrueSince = null;
            }

            // waits one polling interval, in 10 ms slices so a stop request is noticed quickly
            Stopwatch waited = Stopwatch.StartNew();
            do
            {
               Thread.Sleep(10);
            }
            while (!stopMonitoringRequested && waited.Elapsed < averagingTimespan);
         }

         // Set here inside the thread, so IsRunning can still read false just after
         // StartMonitoringAsync returns.
         isRunning_lp = false;
      }

      public bool IsRunning
      {
         get { return isRunning_lp; }
      }

      public bool AbortConditionTriggered
      {
         get { return abortConditionTriggered_lp; }
      }

      public string AbortReason
      {
         get { return GetAbortReason(); }
      }

      public List<string> GetMonitorConditionsInfo()
      {
         List<string> conditionInfo = new List<string>();
         // Builds a single line with the name left-aligned in 18 characters, e.g. a 90 s maximum
         // ends in "max. 90 Seconds".
         conditionInfo.Add(string.Format(" - {0,-18}: {1}  max. {2} Seconds", GetFriendlyName(), GetParamsString(), maximumTimespan.TotalSeconds));
         return conditionInfo;
      }

      /// <summary>
      /// Disposing a monitor that was never started only logs the warning from StopMonitoring.
      /// </summary>
      public virtual void Dispose()
      {
         StopMonitoring();
      }
   }
}
