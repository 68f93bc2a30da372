/*
 * Throws ArgumentNullException naming the parameter when the value is null; otherwise returns with
 * no effect.
 */
using System;

namespace CommandLine {
	/// <summary>
	/// Argument checks.
	/// </summary>
	internal static class Assumes {
		public static void NotNull (object value, string paramName) {
			if (value == null) {
				throw new ArgumentNullException (paramName);
			}
		}
	}
}
