/*
 * Declares a logger with two message levels, each taking extra arguments, and flag values that let
 * both levels be combined.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public interface IDebugLogger
	{
		void Info(string message, params object[] args);
		void Debug(string message, params object[] args);
	}

	[Flags]
	public enum DebugLevels
	{
		Info = 1,
		Debug = 2
	}
}
