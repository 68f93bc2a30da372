/*
 * Turns a configured ProcessSpecification into a group whose members must all match. A ProcessId
 * other than -1 wins and yields an id-only group. Otherwise a non-empty ProcessName adds a name
 * check plus a parent-id check. With neither set, the group stays empty.
 */
using VALSALOR.Tools.ProcessMonitoring.Configuration;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
	public class ProcessSpecificationFactory : IProcessSpecificationFactory
	{
		public ProcessSpecificationFactory()
		{
		}

		public IProcessSpecification GetProcessSpecification(VALSALOR.Tools.ProcessMonitoring.Configuration.ProcessSpecification cfg)
		{
			ProcessSpecificationGroup psgroup = new ProcessSpecificationGroup();

			if (cfg.ProcessId != -1)
			{
				psgroup.Add(new ProcessByIdSpecification(cfg.ProcessId));
			}
			else if (!string.IsNullOrEmpty(cfg.ProcessName))
			{
				psgroup.Add(new ProcessByNameSpecification(cfg.ProcessName));
				psgroup.Add(new ProcessByParentSpecification(cfg.parentProcessId));
			}

			return psgroup;
		}
	}
}
