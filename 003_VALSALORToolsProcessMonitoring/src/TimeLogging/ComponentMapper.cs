/*
 * Builds the dependency-injection container the application resolves its loggers, performance
 * source, program and user interface from. Each interface is mapped to one concrete class, and
 * Unity's default lifetime for these registrations creates a new instance on every resolve.
 */
using Unity;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public static class ComponentMapper
    {
		public static IUnityContainer Map()
		{
			UnityContainer container = new UnityContainer();

			container.RegisterType<IProcessTimeLogger, ProcessTimeLogger>();
			container.RegisterType<IProcessLogger, ProcessLogger>();
			container.RegisterType<IProcessLoggerGroup, ProcessLoggerGroup>();
			container.RegisterType<ISystemPerformance, SystemPerformance>();

			container.RegisterType<IProgram, UI.GUI.Program>();
			container.RegisterType<TimeLogging.UI.IMainView, MainForm>();
			container.RegisterType<TimeLogging.UI.IUiDialogs, UiDialogs>();

			return container;
		}
    }
}
