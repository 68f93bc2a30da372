/*
 * Declares an entry point that runs with the command-line arguments.
 */
namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public interface IProgram
	{
		void Run(string[] args);
	}
}
