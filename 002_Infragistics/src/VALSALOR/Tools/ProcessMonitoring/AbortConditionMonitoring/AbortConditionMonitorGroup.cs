/*
 * Combines several abort-condition monitors into one object that implements the same interface.
 * Add subscribes the group to each monitor's events. Starting and stopping fan out to every
 * member, and the status queries scan members in the order they were added. A trigger from any
 * member is raised again with the group as the sender, so subscribers only need to listen to the
 * group.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class AbortConditionMonitorGroup : IAbortConditionMonitor
    {
        private readonly List<IAbortConditionMonitor> abortConditionMonitors;

        public AbortConditionMonitorGroup()
        {
            abortConditionMonitors = new List<IAbortConditionMonitor>();
        }

        /// <summary>
        /// Add does not start the monitor. A member added after StartMonitoringAsync stays
        /// unstarted by the group, but its triggers are still forwarded.
        /// </summary>
        public void Add(IAbortConditionMonitor abortConditionMonitor)
        {
            abortConditionMonitor.ProcessMonitoringStarted += AbortConditionMonitorProcessMonitoringStarted;
            abortConditionMonitor.AbortConditionMonitorTriggered += AbortConditionMonitorTriggeredForward;
            abortConditionMonitors.Add(abortConditionMonitor);
        }

        public void StartMonitoringAsync()
        {
            foreach (var curAbortConditionMonitor in abortConditionMonitors)
                curAbortConditionMonitor.StartMonitoringAsync();
            // After all members have been asked to start, the group waits 20 ms on the calling
            // thread. It then raises its own ProcessMonitoringStarted once, independent of the
            // members' start events.
            Thread.Sleep(20);
            var handler = ProcessMonitoringStarted;
            if (handler != null)
                handler(this, new ProcessMonitoringStartedEventArgs());
        }

        void AbortConditionMonitorProcessMonitoringStarted(Object sender, ProcessMonitoringStartedEventArgs e)
        {
            foreach (var curAbortConditionMonitor in abortConditionMonitors)
                if (!curAbortConditionMonitor.IsRunning)
                    break;
        }
        
        public void StopMonitoring()
        {
            foreach (var curAbortConditionMonitor in abortConditionMonitors)
                curAbortConditionMonitor.StopMonitoring();
        }

        /// <summary>
        /// True while at least one member runs; an empty group reports false.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                foreach (var curAbortConditionMonitor in abortConditionMonitors)
                    if (curAbortConditionMonitor.IsRunning)
                        return true;
                return false;
            }
        }

        public bool AbortConditionTriggered
        {
            get
            {
                foreach (var curAbortConditionMonitor in abortConditionMonitors)
                    if (curAbortConditionMonitor.AbortConditionTriggered)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Returns the reason of the first triggered member in addition order. For example, if the
        /// second and fourth members both triggered, the second one's reason is returned. Returns
        /// "none" when no member has triggered.
        /// </summary>
        public string AbortReason
        {
            get
            {
                foreach (var currentMonitor in abortConditionMonitors)
                    if (currentMonitor.AbortConditionTriggered)
                        return currentMonitor.AbortReason;
                return "none";
            }
        }

        /// <summary>
        /// The members' lists are concatenated in addition order.
        /// </summary>
        public List<string> GetMonitorConditionsInfo()
        {
            var monitorInfo = new List<string>();
            foreach (var monitor in abortConditionMonitors)
                monitorInfo.AddRange(monitor.GetMonitorConditionsInfo());
            return monitorInfo;
        }
        
        public event IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;

        public event IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;

        /// <summary>
        /// The original event args are passed on unchanged; only the sender is replaced with the
        /// group.
        /// </summary>
        void AbortConditionMonitorTriggeredForward(Object sender, AbortConditionMonitorTriggeredEventArgs e)
        {
            var handler = AbortConditionMonitorTriggered;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Handlers are detached before each member is disposed. Every member must implement
        /// IDisposable, or the cast throws InvalidCastException partway through the loop.
        /// </summary>
        public void Dispose()
        {
            foreach (var monitor in abortConditionMonitors)
            {
                monitor.ProcessMonitoringStarted -= AbortConditionMonitorProcessMonitoringStarted;
                monitor.AbortConditionMonitorTriggered -= AbortConditionMonitorTriggeredForward;
                ((IDisposable)monitor).Dispose();
            }
        }
    }
}
