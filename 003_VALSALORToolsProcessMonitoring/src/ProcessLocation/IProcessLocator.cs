/*
 * Searches for the first process that matches an IProcessSpecification. The second overload also
 * takes a time to wait for a matching process to start. Events report the waiting and the process
 * that was found.
 */
using System;
using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
	/// <summary>
	/// finds the first running process that matches a specification
	/// </summary>
	public interface IProcessLocator
	{
		delegate void WaitingForUpcomingProcessEventHandler(object sender, WaitingForUpcomingProcessEventArgs e);
		delegate void ProcessLocatedEventHandler(object sender, ProcessLocatedEventArgs e);

		event WaitingForUpcomingProcessEventHandler WaitingForUpcomingProcess;
		event ProcessLocatedEventHandler ProcessLocated;

		Process FindProcess(IProcessSpecification processSpecification);
		Process FindProcess(IProcessSpecification processSpecification, TimeSpan waitForProcess);
	}
}
