using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;

namespace CommandLine {
	/// <summary>
	/// Provides methods for parsing arguments as CLR types.
	/// </summary>
	public class CommandLineParser : ICommandLineParser {
		private CommandLineParserSettings _settings;

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandLineParser"/> class.
		/// </summary>
		public CommandLineParser () {
			// Uses default settings, including their HelpWriter and case sensitivity.
			_settings = new CommandLineParserSettings ();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandLineParser"/> class
		/// with a specific <see cref="CommandLineParserSettings"/>.
		/// </summary>
		/// <param name="settings">The settings for this instance.</param>
		/// <exception cref="System.ArgumentNullException">settings is null.</exception>
		public CommandLineParser (CommandLineParserSettings settings) {
			Assumes.NotNull (settings, "settings");
			_settings = settings;
		}

		#region ICommandLineParser Members

		/// <summary>
		/// Parses the command line arguments and binds the fields in the
		/// specified object according to previously set <see cref="OptionAttribute"/>.
		/// </summary>
		/// <param name="args">The main method string arguments.</param>
		/// <param name="options">Any object with <see cref="OptionAttribute">options</see> set.</param>
		/// <returns>
		/// <c>true</c> if parsing process succeed; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if args parameter or options parameter are null.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// Thrown if args parameter contains any null item.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if class in options parameter is not eligible.
		/// </exception>
		/// <example>
		/// This sample shows how to invoke method with default argument conventions.
		/// Sample code:
		/// <code>
		/// if ((new CommandLineParser ()).ParseArguments (args, options)) {
		///     Console.WriteLine ("Import: {0}", options.Import);
		///     Console.WriteLine ("Separator: {0}", options.Separator);
		///     Console.WriteLine ("Interactive:");
		///     options.Interactive.ForEach (row => Console.Write ("{0} ", row));
		///     Console.WriteLine ();
		///     Console.WriteLine ("Verbose: {0}", options.Verbose);
		/// }
		/// else {
		///     Console.WriteLine (options.GetUsage ());
		/// }
		/// </code>
		/// Sample command line:
		/// <example>
		/// <code>
		/// program -import "file path"
		/// </code>
		/// </example>
		/// </example>
		public virtual bool ParseArguments (string[] args, object options) {
			// Uses the help writer from the settings. If it is null, help is never written and the
			// result comes from DoParseArguments alone.
			return ParseArguments (args, options, _settings.HelpWriter);
		}

		/// <summary>
		/// Parses the command line arguments and binds the fields in the
		/// specified object according to previously set <see cref="OptionAttribute"/>.
		/// </summary>
		/// <param name="args">The main method string arguments.</param>
		/// <param name="options">Any object with <see cref="OptionAttribute">options</see> set.</param>
		/// <param name="helpWriter">Returns usage build with help attributes.</param>
		/// <returns>
		/// <c>true</c> if parsing process succeed; otherwise, <c>false</c>.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if args parameter or options parameter are null.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// Thrown if args parameter contains any null item.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if class in options parameter is not eligible.
		/// </exception>
		/// <example>
		/// This sample shows how to invoke method with default argument conventions.
		/// Sample code:
		/// <code>
		/// if ((new CommandLineParser ()).ParseArguments (args, options)) {
		///     Console.WriteLine ("Import: {0}", options.Import);
		///     Console.WriteLine ("Separator: {0}", options.Separator);
		///     Console.WriteLine ("Interactive:");
		///     options.Interactive.ForEach (row => Console.Write ("{0} ", row));
		///     Console.WriteLine ();
		///     Console.WriteLine ("Verbose: {0}", options.Verbose);
		/// }
		/// else {
		///     Console.WriteLine (options.GetUsage ());
		/// }
		/// </code>
		/// Sample command line:
		/// <example>
		/// <code>
		/// program -import "file path"
		/// </code>
		/// </example>
		/// </example>
		public virtual bool ParseArguments (string[] args, object options, TextWriter helpWriter) {
			Assumes.NotNull (args, "args");
			Assumes.NotNull (options, "options");

			Pair<MethodInfo, HelpOptionAttribute> helpMethodInfo =
				ReflectionUtil.RetrieveMethod<HelpOptionAttribute> (options);

			// Help handling needs both a help method on options and a writer; otherwise the
			// arguments are only parsed.
			if (helpMethodInfo != null && helpWriter != null) {
				// The || short-circuits. When help is requested, the arguments are not parsed at
				// all and options stay unbound. A failed parse writes the help text and returns
				// false, even though some fields may already be bound.
				if (ParseHelp (args, helpMethodInfo.Right) || !DoParseArguments (args, options)) {
					string helpText;
					HelpOptionAttribute.InvokeMethod (options, helpMethodInfo, out helpText);
					helpWriter.Write (helpText);
					return false;
				}
				else {
					return true;
				}
			}
			else {
				return DoParseArguments (args, options);
			}
		}
		#endregion

		#region Non-Public Methods

		/// <summary>
		/// Actually parses arguments.
		/// </summary>
		/// <param name="args">The arguments.</param>
		/// <param name="options">The options.</param>
		/// <returns></returns>
		private bool DoParseArguments (string[] args, object options) {
			bool badDataFound = false;
			OptionMap map = OptionInfo.CreateMap (options, _settings);
			TargetWrapper targetWrapper = new TargetWrapper (options);

			IArgumentEnumerator argumentEnumerator = new StringArrayEnumerator (args);

			while (argumentEnumerator.MoveNext ()) {
				string current = argumentEnumerator.Current;

				// Null and empty arguments are skipped.
				if (current != null && current.Length > 0) {
					// Create returns null for a token that is not an option. Such tokens go to the
					// value list if one is defined and are otherwise ignored.
					ArgumentParser parser = ArgumentParser.Create (current);

					if (parser != null) {
						ParserState result = parser.Parse (argumentEnumerator, map, options);

						// A failure stops parsing at once, and the remaining arguments are not
						// read.
						if ((result & ParserState.Failure) == ParserState.Failure) {
							badDataFound = true;
							break;
						}
						else if ((result & ParserState.MoveOnNextToken) == ParserState.MoveOnNextToken) {
							// Skips the token the option consumed as its value.
							argumentEnumerator.MoveNext ();
						}
					}
					else if (targetWrapper.IsValueListDefined) {
						if (!targetWrapper.AddValueItemIfAllowed (current)) {
							badDataFound = true;
							break;
						}
					}
				}
			}
			// EnforceRules runs only when parsing has not already failed, because of the
			// short-circuit.
			badDataFound = badDataFound || !map.EnforceRules ();
			return !badDataFound;
		}


		private bool ParseHelp (string[] args, HelpOptionAttribute helpOption) {
			bool caseSensitive = _settings.CaseSensitive;
			// Any argument matching the help names counts, wherever it appears, using the case
			// sensitivity from the settings.
			for (int i = 0; i < args.Length; ++i) {
				if (!String.IsNullOrEmpty (helpOption.ShortName) &&
					ArgumentParser.CompareShort (args[i], helpOption.ShortName, caseSensitive)) {
					return true;
				}
				if (!String.IsNullOrEmpty (helpOption.LongName) &&
					ArgumentParser.CompareLong (args[i], helpOption.LongName, caseSensitive)) {
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
