namespace CommandLine {
	/// <summary>
	/// Two values kept together.
	/// </summary>
	internal sealed class Pair<TLeft, TRight> {
		public Pair (TLeft left, TRight right) {
			Left = left;
			Right = right;
		}

		public TLeft Left {
			get;
			private set;
		}

		public TRight Right {
			get;
			private set;
		}
	}
}
