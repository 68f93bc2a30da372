/*
 * Entry point. It builds the container, hands it to ServiceLocator, and then resolves and runs
 * IProgram with the command-line arguments.
 */
using System;
using Unity;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	class Program
    {
		[STAThread]
		static void Main(string[] args)
        {
            var container = ComponentMapper.Map();
            // ProcessTimeLoggerSettings resolves its dialogs through the service locator.
            ServiceLocator.SetDiContainer(container);
            // This must come after SetDiContainer, or service-locator lookups made while building
            // or running the program would get default values.
            var program = container.Resolve<IProgram>();
            program.Run(args);
        }
    }
}
