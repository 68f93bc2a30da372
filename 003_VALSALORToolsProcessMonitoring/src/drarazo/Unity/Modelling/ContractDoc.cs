/*
 * Declares marker attributes for component modelling. Assembly-level attributes name a component
 * contract with its category and imported components, or name the component an assembly
 * implements. Class or interface attributes mark a type as needing a mapping or as providing one
 * under an optional name and lifetime. Each attribute only stores its constructor and property
 * values for code that reads them by reflection.
 */
using System;

namespace drarazo.Unity.Modelling
{
	/// <summary>
	/// AllowMultiple on the usage lets one assembly declare several contracts.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class ComponentContractAttribute : Attribute
	{
		//--------------constructors---------------
		public ComponentContractAttribute(string componentName, params string[] importedComponentNames)
		{
			// This overload leaves Category at Undefined unless it is set as a named argument.
			// When no imported names are passed, params yields an empty array rather than null.
			this.componentName = componentName;
			this.importedComponentNames = importedComponentNames;
		}

		public ComponentContractAttribute(string componentName, ComponentCategory category, params string[] importedComponentNames)
		{
			this.componentName = componentName;
			this.category = category;
			this.importedComponentNames = importedComponentNames;
		}

		//--------------properties---------------
		private string componentName;
		public string ComponentName
		{
			get
			{
				return this.componentName;
			}
		}

		private ComponentCategory category = ComponentCategory.Undefined;
		public ComponentCategory Category
		{
			get
			{
				return this.category;
			}
			set
			{
				category = value;
			}
		}

		private bool allowMultipleImplementations = false;
		/// <summary>
		/// Unrelated to AttributeUsage.AllowMultiple: it is a stored flag, false by default,
		/// settable as a named argument.
		/// </summary>
		public bool AllowMultiple
		{
			get
			{
				return this.allowMultipleImplementations;
			}
			set
			{
				allowMultipleImplementations = value;
			}
		}

		private string[] importedComponentNames = null;
		public string[] ImportedComponentNames
		{
			get
			{
				return this.importedComponentNames;
			}
		}
	}

	/// <summary>
	/// Several of these may sit on one assembly, one per implemented component name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class ComponentImplementationAttribute : Attribute
	{
		//--------------constructors---------------
		public ComponentImplementationAttribute(string componentName)
		{
			this.componentName = componentName;
		}

		//--------------properties---------------
		private string componentName;
		public string ComponentName
		{
			get
			{
				return this.componentName;
			}
		}
	}

	/// <summary>
	/// Allowed once per class or interface. IsHomeInterface is false unless passed to the
	/// constructor or set by name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
	public class RequiresMappingAttribute : Attribute
	{
		//--------------constructors---------------
		public RequiresMappingAttribute()
		{
		}

		public RequiresMappingAttribute(bool isHomeInterface)
		{
			this.isHomeInterface = isHomeInterface;
		}

		//--------------properties---------------
		private bool isHomeInterface = false;
		public bool IsHomeInterface
		{
			get
			{
				return this.isHomeInterface;
			}
			set
			{
				isHomeInterface = value;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class ProvidesMappingAttribute : Attribute
	{
		//--------------constructors---------------
		public ProvidesMappingAttribute()
		{
		}

		/// <summary>
		/// Overloads that omit the name leave MappingName null, and overloads that omit the
		/// lifetime leave InstanceLifetime.NoControl.
		/// </summary>
		public ProvidesMappingAttribute(string mappingName)
		{
			this.mappingName = mappingName;
		}

		public ProvidesMappingAttribute(InstanceLifetime lifetime)
		{
			this.lifetime = lifetime;
		}

		public ProvidesMappingAttribute(string mappingName, InstanceLifetime lifetime)
		{
			this.mappingName = mappingName;
			this.lifetime = lifetime;
		}

		//--------------properties---------------
		private string mappingName;
		public string MappingName
		{
			get
			{
				return this.mappingName;
			}
			set
			{
				mappingName = value;
			}
		}

		private InstanceLifetime lifetime = InstanceLifetime.NoControl;
		public InstanceLifetime Lifetime
		{
			get
			{
				return this.lifetime;
			}
			set
			{
				lifetime = value;
			}
		}
	}
}
