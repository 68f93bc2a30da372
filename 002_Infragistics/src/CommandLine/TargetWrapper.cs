namespace CommandLine {
	/// <summary>
	/// Takes the tokens that are no options for the options object. No attribute here marks a
	/// field as the value list, so no object has one and such tokens are left out.
	/// </summary>
	internal sealed class TargetWrapper {
		public TargetWrapper (object target) {
		}

		public bool IsValueListDefined {
			get {
				return false;
			}
		}

		public bool AddValueItemIfAllowed (string item) {
			return false;
		}
	}
}
