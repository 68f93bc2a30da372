using System.IO;

namespace CommandLine {
	/// <summary>
	/// Settings of a <see cref="CommandLineParser"/>.
	/// </summary>
	public sealed class CommandLineParserSettings {
		/// <summary>
		/// Case sensitive names, not mutually exclusive, no help writer.
		/// </summary>
		public CommandLineParserSettings ()
			: this (true) {
		}

		public CommandLineParserSettings (bool caseSensitive)
			: this (caseSensitive, false) {
		}

		public CommandLineParserSettings (bool caseSensitive, bool mutuallyExclusive) {
			CaseSensitive = caseSensitive;
			MutuallyExclusive = mutuallyExclusive;
		}

		/// <summary>
		/// Gets or sets whether option names must match in case.
		/// </summary>
		public bool CaseSensitive {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether options exclude each other. No option attribute here names an
		/// exclusive set, so the parser does not read it.
		/// </summary>
		public bool MutuallyExclusive {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the writer that receives the help text; null writes none.
		/// </summary>
		public TextWriter HelpWriter {
			get;
			set;
		}
	}
}
