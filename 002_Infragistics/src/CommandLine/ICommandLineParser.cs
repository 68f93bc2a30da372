using System.IO;

namespace CommandLine {
	/// <summary>
	/// Parses command line arguments into the option fields of an object.
	/// </summary>
	public interface ICommandLineParser {
		/// <summary>
		/// Binds the arguments to the option fields of <paramref name="options"/>.
		/// </summary>
		bool ParseArguments (string[] args, object options);

		/// <summary>
		/// Binds the arguments to the option fields of <paramref name="options"/>, writing the help
		/// text to <paramref name="helpWriter"/> when help is asked for or parsing fails.
		/// </summary>
		bool ParseArguments (string[] args, object options, TextWriter helpWriter);
	}
}
