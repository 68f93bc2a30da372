using System;

namespace CommandLine {
	/// <summary>
	/// The outcome of parsing one option.
	/// </summary>
	[Flags]
	internal enum ParserState {
		Success = 0x01,
		Failure = 0x02,
		/// <summary>The option took the next token as its value.</summary>
		MoveOnNextToken = 0x04
	}
}
