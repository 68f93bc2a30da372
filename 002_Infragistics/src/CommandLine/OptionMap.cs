using System;
using System.Collections.Generic;

namespace CommandLine {
	/// <summary>
	/// Finds options by short or long name, matching case as the settings say.
	/// </summary>
	internal sealed class OptionMap {
		private readonly List<OptionInfo> _options = new List<OptionInfo> ();
		private readonly StringComparison _comparison;

		public OptionMap (CommandLineParserSettings settings) {
			_comparison = settings.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		}

		public void Add (OptionInfo option) {
			_options.Add (option);
		}

		/// <summary>
		/// Returns the option with the long name (or short name) <paramref name="name"/>, or null.
		/// </summary>
		public OptionInfo Find (string name, bool longName) {
			foreach (OptionInfo option in _options) {
				string optionName = longName ? option.Attribute.LongName : option.Attribute.ShortName;
				if (!String.IsNullOrEmpty (optionName) && String.Equals (optionName, name, _comparison)) {
					return option;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns false when a required option was not given.
		/// </summary>
		public bool EnforceRules () {
			foreach (OptionInfo option in _options) {
				if (option.Attribute.Required && !option.IsDefined) {
					return false;
				}
			}
			return true;
		}
	}
}
