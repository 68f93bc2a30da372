using System.Diagnostics;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
	/// <summary>
	/// a rule a process has to match
	/// </summary>
	public interface IProcessSpecification
	{
		bool Matches(Process process);
	}
}
