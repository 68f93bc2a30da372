namespace CommandLine {
	/// <summary>
	/// Walks the arguments, with a look at the one after the current.
	/// </summary>
	internal interface IArgumentEnumerator {
		string Current {
			get;
		}

		/// <summary>
		/// The argument after the current one, or null at the end.
		/// </summary>
		string Next {
			get;
		}

		bool MoveNext ();
	}
}
