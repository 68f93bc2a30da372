namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	/// <summary>
	/// the steps of a measure, in the order a ProcessTimeLogger goes through them
	/// </summary>
	public enum LoggerStatus
	{
		Standby,
		WaitForStart,
		StartConditionMet,
		Active,
		StopConditionMet,
		Stopped
	}
}
