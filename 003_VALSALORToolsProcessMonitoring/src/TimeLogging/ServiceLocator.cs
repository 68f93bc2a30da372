/*
 * Static holder for the application's container. Resolve returns default(T), which is null for
 * reference types, until SetDiContainer has been called.
 */
using Unity;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class ServiceLocator
	{
		private static IUnityContainer container;

		public static void SetDiContainer(IUnityContainer unityContainer) 
		{
			container = unityContainer;
		}

		public static T Resolve<T>()
		{
			if (container == null)
			{
				return default(T);
			}

			return container.Resolve<T>();
		}
	}
}
