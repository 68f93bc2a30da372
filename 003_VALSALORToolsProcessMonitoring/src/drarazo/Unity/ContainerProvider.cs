using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using drarazo.Unity.Extensions;
using System.Configuration;
//-------------------------------------------------------------------------------
namespace drarazo.Unity
{
	/// <summary>
	/// IoC container with support for named mapping to implementation base classes.
	/// </summary>
	public static class ContainerProvider
	{

		//--------------constants---------------
		private const string DEFAULT_CONTAINER_KEY = "{EE4C2636-BE97-4ac8-B557-BA9BB8972808}";



		//--------------fields---------------
		private static Dictionary<string, IUnityContainerWithMappings> containers = new Dictionary<string, IUnityContainerWithMappings>();



		//--------------puiblic methods---------------
		//--- for testing only
		/// <summary>
		/// Deletes all cached containers. Just for testing!
		/// </summary>
		public static void ClearAll()
		{
			// The field is replaced rather than cleared, so a caller already holding the old lock
			// object is not blocked by the new one.
			containers = new Dictionary<string, IUnityContainerWithMappings>();
		}


		/// <summary>
		/// Gets a cached container. If the container was never accessed before, a new one is created on the fly.
		/// Containers are identiofied using a container key which defaults to the default container key. 
		/// </summary>
		/// <returns></returns>
		public static IUnityContainerWithMappings Get()
		{
			return Get(DEFAULT_CONTAINER_KEY);
		}

		/// <summary>
		/// Gets a cached container. If the container was never accessed before, a new one is created on the fly.
		/// Containers are identiofied using a container key which defaults to the default container key. 
		/// </summary>
		public static IUnityContainerWithMappings Get(string containerKey)
		{
			// A null or empty key is mapped to the default key before lookup, so all three refer
			// to one container.
			containerKey = NormalizeContainerKey(containerKey);

			IUnityContainerWithMappings container;
			lock (containers)
			{
				bool exists = containers.TryGetValue(containerKey, out container);
				if (exists == false)
				{
					// Creation and insertion happen under the same lock, so concurrent callers get
					// one shared container per key.
					container = new UnityContainerWithMappings();
					containers.Add(containerKey, container);
				}
			}

			return container;
		}




		//--- configuring containers via code
		/// <summary>
		/// Configures a cached container. Type-mappings, renamings and lifetimes have to be configured using the returned interface.
		/// </summary>
		/// <returns></returns>
		public static IUnityContainerWithMappings Configure()
		{
			return Configure("", DEFAULT_CONTAINER_KEY);
		}

		/// <summary>
		/// Configures a cached container. Type-mappings, renamings and lifetimes have to be configured using the returned interface.
		/// </summary>
		/// <returns></returns>
		public static IUnityContainerWithMappings Configure(string containerKey)
		{
			return Configure("", containerKey);
		}

		/// <summary>
		/// Configures a cached container. Type-mappings, renamings and lifetimes have to be configured using the returned interface.
		/// With this overloaded version a container specific config file with Unity configuration information can be loaded and
		/// passed via 'configFilename'. This way it is possible to configure isolated containers with a common structure.
		/// </summary>
		/// <returns></returns>
		public static IUnityContainerWithMappings Configure(string configFilename, string containerKey)
		{
			IUnityContainerWithMappings result;

			// Get takes the same lock again; this works because Monitor locks are re-entrant on
			// the same thread.
			lock (containers)
			{
				result = Get(containerKey);

				// Passing false means that if the named file does not exist the load fails rather
				// than quietly using the app config.
				UnityConfigurationSection ucs = (UnityConfigurationSection)LoadAppConfig(configFilename, false).GetSection("unity");

				bool isDefaultContainer = (NormalizeContainerKey(containerKey) == DEFAULT_CONTAINER_KEY);
				if (isDefaultContainer == true)
				{
					ucs.Containers.Default.Configure(result);
				}
				else
				{
					// The raw key is used here, so a custom key must exactly match a container
					// name in the unity section.
					ucs.Containers[containerKey].Configure(result);
				}

			}

			return result;
		}





		/// <summary>
		/// Possibly a utility function.
		/// </summary>
		/// <returns></returns>
		public static System.Configuration.Configuration LoadAppConfig()
		{
			return LoadAppConfig(null, true);
		}

		/// <summary>
		/// Possibly a utility function.
		/// </summary>
		/// <param name="configFilename"></param>
		/// <returns></returns>
		public static System.Configuration.Configuration LoadAppConfig(string configFilename)
		{
			return LoadAppConfig(configFilename, true);
		}

		/// <summary>
		/// Possibly a utility function.
		/// </summary>
		/// <param name="configFilename"></param>
		/// <param name="fallBackOnAppConfig"></param>
		/// <returns></returns>
		public static System.Configuration.Configuration LoadAppConfig(string configFilename, bool fallBackOnAppConfig)
		{
			ExeConfigurationFileMap fileMap = null;
			// A null or empty filename leaves fileMap null, and that opens the application's own
			// config.
			if (configFilename != null && configFilename != "")
			{
				// With fallback, a missing file drops to the app config; without it, the file is
				// mapped even if absent.
				if (fallBackOnAppConfig == false || System.IO.File.Exists(configFilename) == true)
				{
					fileMap = new ExeConfigurationFileMap();
					fileMap.ExeConfigFilename = configFilename;
				}
			}

			System.Configuration.Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
			return cfg;
		}




		//--------------private methods---------------
		private static string NormalizeContainerKey(string containerKey)
		{
			//REMARK: this indirection is only needed as the string literal '' is currently not supported as attribute constructor parameter
			string result;
			if (containerKey != null && containerKey != "")
			{
				result = containerKey;
			}
			else
			{
				result = DEFAULT_CONTAINER_KEY;
			}
			return result;
		}




	}
}
