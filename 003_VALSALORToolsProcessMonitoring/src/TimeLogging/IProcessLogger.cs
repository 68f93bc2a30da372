using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public interface IProcessMeasureValues
	{
		MinMaxAverageCurrent CpuUsage { get; }
		MinMaxAverageCurrent MemoryUsage { get; }
	}

	/// <summary>
	/// finds one process and samples its figures on each timer tick
	/// </summary>
	public interface IProcessLogger : IDisposable
	{
		Process Process { get; }
		MinMaxAverageCurrent CpuUsage { get; }
		MinMaxAverageCurrent MemoryUsage { get; }
		bool? IsResponding { get; }
		bool? HasExited { get; }
		string ProcessName { get; }

		void TimerElapsed(object sender, ElapsedEventArgs e);
		bool MatchesTriggerConditions(TriggerConditions triggerConditions);

		event EventHandler<ProcessFoundEventArgs> ProcessFound;
	}

	/// <summary>
	/// samples several processes and sums their figures
	/// </summary>
	public interface IProcessLoggerGroup : IDisposable
	{
		MinMaxAverageCurrent CpuUsage { get; }
		MinMaxAverageCurrent MemoryUsage { get; }
		IEnumerable<IProcessLogger> ProcessLoggers { get; }

		void TimerElapsed(object sender, ElapsedEventArgs e);

		event EventHandler<ProcessFoundEventArgs> ProcessFound;
	}

	/// <summary>
	/// samples the figures of the whole machine
	/// </summary>
	public interface ISystemPerformance : IDisposable
	{
		MinMaxAverageCurrent CpuUsage { get; }
		MinMaxAverageCurrent MemoryFreeKBytes { get; }

		void TimerElapsed(object sender, ElapsedEventArgs e);
	}
}
