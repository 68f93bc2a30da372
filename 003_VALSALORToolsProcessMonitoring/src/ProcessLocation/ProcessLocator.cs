/*
 * Finds a running process that satisfies an IProcessSpecification by scanning the snapshot from
 * Process.GetProcesses and taking the first match in that order. One overload scans once. The
 * other rescans every 10 ms until a match appears or the wait span has passed. Both log the
 * outcome through NLog and raise ProcessLocated only when a process was found. The timed overload
 * first raises WaitingForUpcomingProcess with the wait span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using NLog;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
    #region ProcessLocator

    public class ProcessLocator : IProcessLocator
    {

        public event IProcessLocator.WaitingForUpcomingProcessEventHandler WaitingForUpcomingProcess;
        public event IProcessLocator.ProcessLocatedEventHandler ProcessLocated;

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        //--------------puiblic methods---------------
		public ProcessLocator()
		{
	}

		/// <summary>
		/// Scans a single snapshot and returns the first matching process, or null when none
		/// matches; there is no retry, so a process started a moment later is missed.
		/// </summary>
		public Process FindProcess(IProcessSpecification processSpecification)
		{

			Process result = null;
			Process[] allProcesses = Process.GetProcesses();
			foreach (Process proc in allProcesses)
			{
				if (processSpecification.Matches(proc) == true)
				{
					result = proc;
					break;
				}
			}

			if ((result != null))
			{
				log.Debug("found Process {0}:{1} by specification {2}", result.ProcessName, result.Id, processSpecification);
				// The handler is copied to a local before the null check, so an unsubscribe on
				// another thread cannot leave a null delegate to call.
				IProcessLocator.ProcessLocatedEventHandler evt = ProcessLocated;
				if ((evt != null))
				{
					evt(this, new ProcessLocatedEventArgs(result));
				}
			}
			else
			{
				log.Debug("no process found matching specification {0}", processSpecification);
			}
			return result;
        }
        
		public Process FindProcess(IProcessSpecification processSpecification, TimeSpan waitForProcess)
		{

			Process result = null;

			List<ProcessExtensions.ProcessNameAndId> processesToIgnore;
			processesToIgnore = new List<ProcessExtensions.ProcessNameAndId>();
			IProcessLocator.WaitingForUpcomingProcessEventHandler evt = WaitingForUpcomingProcess;

			if ((evt != null))
			{
				evt(this, new WaitingForUpcomingProcessEventArgs(waitForProcess));
			}
			// The deadline is fixed from local clock time at entry, and the do-while scans before
			// testing it, so a zero span still gives one full search.
			DateTime starting = DateTime.Now;
			DateTime endTime = starting.Add(waitForProcess);

			// look as fast as possible...
			do
			{
				Process[] allProcesses = Process.GetProcesses();
				foreach (Process proc in allProcesses)
				{
					if ((processesToIgnore.Contains(ProcessExtensions.GetProcessNameAndId(proc)) == false) && (processSpecification.Matches(proc) == true))
					{

						result = proc;
						break;
					}
				}

				if (result != null)
				{
					break;
				}

				// With a 2 second span this gives at most about 200 rounds, fewer when a snapshot
				// scan itself takes time.
				System.Threading.Thread.Sleep(10);
			} while (!(DateTime.Compare(DateTime.Now, endTime) > 0));

			if (result != null)
			{
				log.Debug("found Process {0}:{1} by specification {2} after waiting {3}ms for it", result.ProcessName, result.Id, processSpecification, DateTime.Now.Subtract(starting).TotalMilliseconds);
				IProcessLocator.ProcessLocatedEventHandler locatedHandler = ProcessLocated;

				if ((locatedHandler != null))
				{
					locatedHandler(this, new ProcessLocatedEventArgs(result));
				}
			}
			else
			{
				log.Debug("no process found matching specification {0} while waiting {1}ms for it", processSpecification, waitForProcess.TotalMilliseconds);
			}
			return result;

		}




	#endregion

	}
}
