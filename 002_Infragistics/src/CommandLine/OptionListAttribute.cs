using CommandLine;

namespace CommandLine {
	/// <summary>
	/// Models an option specification that there can be multiple instances.
	/// </summary>
	public sealed class OptionListAttribute : OptionAttribute {

		/// <summary>
		/// Initializes a new instance of the <see cref="OptionAttribute"/> class.
		/// </summary>
		/// <param name="shortName">The short name of an option.</param>
		/// <param name="longName">The long name of an option.</param>
		public OptionListAttribute (string shortName, string longName) 
			: base (shortName, longName) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OptionAttribute"/> class.
		/// </summary>
		/// <param name="shortName">The short name of an option.</param>
		/// <param name="longName">The long name of an option.</param>
		/// <param name="separator">The character separator to use.</param>
		public OptionListAttribute (string shortName, string longName, char separator) 
			: base (shortName, longName) {
			// Only this constructor sets Separator. The two-argument constructor leaves it at the
			// default char '\0'.
			Separator = separator;
		}

		/// <summary>
		/// Gets or sets the separator character used to separate option values.
		/// </summary>
		/// <value>The separator character.</value>
		public char Separator {
			get;
			set;
		}	
	}
}
