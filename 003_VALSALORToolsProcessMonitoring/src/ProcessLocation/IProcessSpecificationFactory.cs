/*
 * Turns a configured ProcessSpecification into a matcher that FindProcess accepts.
 */
namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
	public interface IProcessSpecificationFactory
	{
		IProcessSpecification GetProcessSpecification(VALSALOR.Tools.ProcessMonitoring.Configuration.ProcessSpecification cfg);
	}
}
