/*
 * Walks a string array by index from before its first element, so MoveNext must run once before
 * Current yields a value.
 */
namespace CommandLine {
	/// <summary>
	/// An <see cref="IArgumentEnumerator"/> over a string array.
	/// </summary>
	internal sealed class StringArrayEnumerator : IArgumentEnumerator {
		private readonly string[] _data;
		private int _index = -1;

		public StringArrayEnumerator (string[] value) {
			_data = value;
		}

		public string Current {
			get {
				return _index >= 0 && _index < _data.Length ? _data[_index] : null;
			}
		}

		public string Next {
			get {
				return _index + 1 < _data.Length ? _data[_index + 1] : null;
			}
		}

		public bool MoveNext () {
			// The index stops at the array length, so later calls keep returning false.
			if (_index < _data.Length) {
				_index++;
			}
			return _index < _data.Length;
		}
	}
}
