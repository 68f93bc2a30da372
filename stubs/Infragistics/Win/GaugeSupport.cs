// Stand-in for the control library's missing core (the preset support of Infragistics.Win that the
// gauge's Serializer uses), which no registry serves.
using System;
using System.IO;
using System.Xml;

namespace Infragistics.Win
{
	/// <summary>Names the markup prefix of the controls of an assembly's namespace.</summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class TagPrefixAttribute : Attribute
	{
		public string NamespaceName { get; private set; }

		public string TagPrefix { get; private set; }
	}

	/// <summary>A control whose presets can be filtered by a mask document.</summary>
	public interface ISupportPresetSerialization
	{
		XmlDocument FilterDocument { get; }
	}

	/// <summary>The header of a preset: its name, description, kind and file.</summary>
	public class PresetInfo
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public UltraWinGauge.PresetType PresetType { get; set; }

		public FileInfo FileInfo { get; set; }

		/// <summary>This stand-in reads no preset header: it returns null, so the preset loads as one of type All.</summary>
		public static PresetInfo LoadFromXml(Stream stream, object target)
		{
			return null;
		}

		/// <summary>This stand-in reads no preset header: it returns null, so the preset loads as one of type All.</summary>
		public static PresetInfo LoadFromXml(TextReader reader, object target)
		{
			return null;
		}
	}
}
