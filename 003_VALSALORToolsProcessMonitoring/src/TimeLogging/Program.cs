using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.CLI;
using Microsoft.Practices.Unity;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	class Program
    {
		static void Main(string[] args)
        {
            // Resolving IProgram also builds every dependency it needs from the registrations in
            // ComponentMapper.Map.
            var container = ComponentMapper.Map();
            var program = container.Resolve<IProgram>();
            program.Run(args);
        }
    }
}
