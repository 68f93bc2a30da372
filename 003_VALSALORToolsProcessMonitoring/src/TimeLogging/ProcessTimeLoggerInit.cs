/*
 * Describes what a time-logging session should watch and when it should start and stop.
 * ProcessTimeLoggerStartInformation names a primary process, any additional processes and an info
 * text. Its two TriggerConditions hold the rules that ProcessLogger.MatchesTriggerConditions
 * checks.
 */
using System.Collections.Generic;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class ProcessTimeLoggerStartInformation 
	{	
		public string PrimaryProcessName { get; set; }
		public IEnumerable<string> AdditionalProcessNames { get; set; }
		public string Infotext { get; set; }
		public TriggerConditions LoggingStartTriggerConditions { get; set; }
		public TriggerConditions LoggingStopTriggerConditions { get; set; }
	}

	public class TriggerConditions
	{
		public TriggerConditions()
		{
			OriginalWindowTitle = null;
		}

		/// <summary>
		/// Both CPU bounds are strict and are compared with the current CPU sample. Null means the
		/// bound is not checked.
		/// </summary>
		public int? CpuUsagePercentLowerThen { get; set; }
		public int? CpuUsagePercentHigherThen { get; set; }

        public bool IncludeAdditionalProcesses { get; set; }
		public bool? PrimaryProcessIsResponding { get; set; }

		/// <summary>
		/// When true, matching waits until the window title differs from OriginalWindowTitle.
		/// MatchesTriggerConditions sets it to null after it sees a change.
		/// </summary>
		public bool? WaitUntilWindowTitleChanges { get; set; }
		public IEnumerable<string> WaitUntilWindowTitleMatchesRegEx { get; set; }
		public IEnumerable<string> WaitWhileWindowTitleMatchesRegEx { get; set; }

		public int SecondsTheConditionsHaveToBeTrue { get; set; }

		/// <summary>
		/// Starts as null and is filled in by MatchesTriggerConditions the first time the process
		/// is ready.
		/// </summary>
		public string OriginalWindowTitle { get; set; }
	}
}
