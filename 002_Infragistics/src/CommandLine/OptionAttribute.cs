using System;

namespace CommandLine {
	/// <summary>
	/// Marks a field as a command line option taking a value, or as a switch when the field is a
	/// <see cref="bool"/>.
	/// </summary>
	[AttributeUsage (AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class OptionAttribute : BaseOptionAttribute {
		/// <summary>
		/// Initializes a new instance of the <see cref="OptionAttribute"/> class.
		/// </summary>
		/// <param name="shortName">The one-character short name, or null.</param>
		/// <param name="longName">The long name of the option.</param>
		public OptionAttribute (string shortName, string longName) {
			this.ShortName = shortName;
			this.LongName = longName;
		}
	}
}
