namespace VALSALOR.Tools.ProcessMonitoring
{
	/// <summary>
	/// The start of the process monitor program (C# allows no method Main in class Main).
	/// </summary>
	public static class ProcessMonitorProgram
	{
		public static int Main(string[] args)
		{
			return new Main().Run(args);
		}
	}
}
