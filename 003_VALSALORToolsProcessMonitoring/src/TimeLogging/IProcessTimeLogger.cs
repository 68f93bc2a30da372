/*
 * Declares a timer for a primary process that also samples additional processes and the whole
 * machine. Callers start it with start information and an optional configuration, then stop, reset
 * or save. The IsStartable, IsStoppable, IsResetable and IsSaveable flags and Status tell which of
 * those calls applies now. Property changes are announced through INotifyPropertyChanged.
 */
using System;
using System.ComponentModel;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	/// <summary>
	/// times a primary process from its start trigger to its stop trigger
	/// </summary>
	public interface IProcessTimeLogger : INotifyPropertyChanged, IDisposable
	{
		event EventHandler<ProcessFoundEventArgs> ProcessFound;
		event EventHandler Started;
		event EventHandler Stopped;

		/// <summary>
		/// configuration defaults to null, so a caller may pass only the start information.
		/// </summary>
		void Start(ProcessTimeLoggerStartInformation processTimeLoggerStartInformation, ProcessTimeLoggerConfiguration configuration = null);
		void Stop();
		void Reset();
		void SaveMeasureValues(string infoText, string group1, string group2, bool? noUserAndSystemLog);

		bool ManualStartStopMode { get; set; }
		bool IsStartable { get; }
		bool IsStoppable { get; }
		bool IsResetable { get; }
		bool IsSaveable { get; }
		LoggerStatus Status { get; }

		IProcessLogger PrimaryProcess { get; }
		IProcessLoggerGroup AdditionalProcesses { get; }
		ISystemPerformance SystemPerformance { get; }
	}
}
