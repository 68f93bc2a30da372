/*
 * Composite monitor that passes start, stop and dispose on to its child monitors and merges their
 * state into one answer. Add subscribes the group to each child's started and triggered events. A
 * triggered event is raised again with the group as sender and the child's original event args.
 * State queries check the children in the order they were added, and the first triggered child
 * supplies the abort reason. The group raises its own started event after starting all children
 * and pausing briefly, without waiting for the children's own started events.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace VALSALOR.Tools.ProcessMonitoring.AbortConditionMonitoring
{
    public class AbortConditionMonitorGroup : IAbortConditionMonitor
    {
        public AbortConditionMonitorGroup()
        {
            abortConditionMonitors = new List<IAbortConditionMonitor>();
        }

        public void Add(IAbortConditionMonitor abortConditionMonitor)
        {
            // Subscribing before the list add pairs each stored child with its handlers. Dispose
            // removes them with new delegates on the same target and method, which compare equal,
            // so the removal matches.
            abortConditionMonitor.ProcessMonitoringStarted += new IAbortConditionMonitor.ProcessMonitoringStartedEventHandler(AbortConditionMonitorProcessMonitoringStarted);
            abortConditionMonitor.AbortConditionMonitorTriggered += new IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler(AbortConditionMonitorTriggeredForward);
            abortConditionMonitors.Add(abortConditionMonitor);
        }

        #region start/stop monitoring
        public void StartMonitoringAsync()
        {
            // start all contained monitors
            foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
            {
                // File-based children start a worker thread and return at once, so children do not
                // wait for one another here.
                monitor.StartMonitoringAsync();
            }

            // let all monitors have a chance to start their monitoring thread
            Thread.Sleep(20);

            // raise monitoring started event
            IAbortConditionMonitor.ProcessMonitoringStartedEventHandler handlerStarted = ProcessMonitoringStarted;
            // No child IsRunning check happens before this event, so a child still starting its
            // thread may not be running yet when subscribers receive it.
            if (handlerStarted != null)
            {
                handlerStarted(this, new ProcessMonitoringStartedEventArgs());
            }
        }

        void AbortConditionMonitorProcessMonitoringStarted(object sender, ProcessMonitoringStartedEventArgs e)
        {
            foreach (IAbortConditionMonitor abortConditionMonitor in abortConditionMonitors)
            {
                // if any monitor hasn't been started
                if (!abortConditionMonitor.IsRunning)
                    return;
            }
        }

        /// <summary>
        /// Children stop one after another. A child that blocks, such as a file monitor joining its
        /// thread, delays the stop of the next one.
        /// </summary>
        public void StopMonitoring()
        {
            foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
            {
                monitor.StopMonitoring();
            }
        }
        #endregion start/stop monitoring

        #region getters
        /// <summary>
        /// True while at least one child runs, and false for an empty group.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
                {
                    if (monitor.IsRunning)
                        return true;
                }
                return false;
            }
        }

        public bool AbortConditionTriggered
        {
            get
            {
                foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
                {
                    if (monitor.AbortConditionTriggered)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The first triggered child in Add order wins. The factory adds the runtime monitor before
        /// the CPU monitors, so if both have triggered, the runtime reason is reported.
        /// </summary>
        public string AbortReason
        {
            get
            {
                foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
                {
                    if (monitor.AbortConditionTriggered)
                        return monitor.AbortReason;
                }
                return "none";
            }
        }

        /// <summary>
        /// Lines from all children are concatenated in Add order, with no separator or header per
        /// child.
        /// </summary>
        public List<string> GetMonitorConditionsInfo()
        {
            List<string> info = new List<string>();
            foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
            {
                info.AddRange(monitor.GetMonitorConditionsInfo());
            }
            return info;
        }
        #endregion getters

        #region IObserver event handling
        public event IAbortConditionMonitor.ProcessMonitoringStartedEventHandler ProcessMonitoringStarted;

        // forwarding of process monitor triggered event
        public event IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler AbortConditionMonitorTriggered;
        /// <summary>
        /// Copying the delegate to a local keeps it from turning null between the check and the
        /// call. The event is raised on whatever thread the child raised it from, for file monitors
        /// their worker thread.
        /// </summary>
        void AbortConditionMonitorTriggeredForward(object sender, AbortConditionMonitorTriggeredEventArgs e)
        {
            IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler handler = AbortConditionMonitorTriggered;
            if(handler != null)
                handler(this, e);
        }
        #endregion IObserver event handling

        #region IDisposable Members

        /// <summary>
        /// Handlers are removed before each child is disposed, so events a child raises while
        /// stopping no longer reach the group.
        /// </summary>
        public void Dispose()
        {
            foreach (IAbortConditionMonitor monitor in abortConditionMonitors)
            {
                monitor.ProcessMonitoringStarted -= new IAbortConditionMonitor.ProcessMonitoringStartedEventHandler(AbortConditionMonitorProcessMonitoringStarted);
                monitor.AbortConditionMonitorTriggered -= new IAbortConditionMonitor.AbortConditionMonitorTriggeredEventHandler(AbortConditionMonitorTriggeredForward);
                monitor.Dispose();
            }
        }

        #endregion IDisposable Members

        private List<IAbortConditionMonitor> abortConditionMonitors;
    }
}
