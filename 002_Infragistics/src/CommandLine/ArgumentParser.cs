using System;

namespace CommandLine {
	/// <summary>
	/// Parses one option token, <c>--longName</c> or <c>-s</c>, and the value after it.
	/// </summary>
	internal sealed class ArgumentParser {
		private readonly string _name;
		private readonly bool _longName;

		private ArgumentParser (string name, bool longName) {
			_name = name;
			_longName = longName;
		}

		/// <summary>
		/// Returns a parser for an option token, or null when <paramref name="argument"/> is a
		/// plain value.
		/// </summary>
		public static ArgumentParser Create (string argument) {
			if (argument.Length > 2 && argument.StartsWith ("--", StringComparison.Ordinal)) {
				return new ArgumentParser (argument.Substring (2), true);
			}
			if (argument.Length > 1 && argument[0] == '-' && argument[1] != '-') {
				return new ArgumentParser (argument.Substring (1), false);
			}
			return null;
		}

		public static bool CompareShort (string argument, string option, bool caseSensitive) {
			return String.Equals (argument, "-" + option, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
		}

		public static bool CompareLong (string argument, string option, bool caseSensitive) {
			return String.Equals (argument, "--" + option, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Sets the option named by the current token. An unknown name, a missing value (the end of
		/// the arguments or a <c>--</c> token next) or a value that does not convert fails.
		/// </summary>
		public ParserState Parse (IArgumentEnumerator argumentEnumerator, OptionMap map, object options) {
			OptionInfo option = map.Find (_name, _longName);
			if (option == null) {
				return ParserState.Failure;
			}
			if (option.IsSwitch) {
				option.SetSwitch (options);
				return ParserState.Success;
			}
			string value = argumentEnumerator.Next;
			if (value == null || value.StartsWith ("--", StringComparison.Ordinal)
				|| !option.SetValue (value, options)) {
				return ParserState.Failure;
			}
			return ParserState.Success | ParserState.MoveOnNextToken;
		}
	}
}
