using System;
using CommandLine;

namespace CommandLine {
	/// <summary>
	/// Models the standard behavior of an option.
	/// </summary>
	public abstract class BaseOptionAttribute : Attribute {

		#region Base Class Overrides
		
		private string _shortName;

		/// <summary>
		/// When implemented in a derived class, gets the option's short name.
		/// </summary>
		/// <value>
		/// The option's short name.
		/// </value>
		public string ShortName {
			get {
				return _shortName;
			}
			internal set {
				// A short name is at most one character. Null and empty are accepted, and anything
				// longer throws ArgumentException.
				if (value != null && value.Length > 1) {
					throw new ArgumentException("shortName");
				}
				_shortName = value;
			}
		}

		/// <summary>
		/// Gets the long name of this command line option.
		/// </summary>
		/// <value>The long name of an option.</value>
		public string LongName {
			get;
			internal set;
		}

		/// <summary>
		/// When overridden in a derived class, gets or sets a value indicating whether
		/// an option is required.
		/// </summary>
		/// <value>
		/// <c>true</c> if a value for this option must be supplied; otherwise, <c>false</c>.
		/// The default is <c>false</c>.
		/// </value>
		public virtual bool Required {
			get;
			set;
		}
		#endregion Base Class Overrides

		#region Non-Inherited Properties

		/// <summary>
		/// Gets a value indicating whether this instance has short name.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has short name; otherwise, <c>false</c>.
		/// </value>
		internal bool HasShortName {
			get {
				// An empty short name counts as none, the same as null.
				return (!String.IsNullOrEmpty (_shortName));
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has long name.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has long name; otherwise, <c>false</c>.
		/// </value>
		internal bool HasLongName {
			get {
				// An empty long name counts as none, the same as null.
				return (!String.IsNullOrEmpty (LongName));
			}
		}

		/// <summary>
		/// Gets the help–text displayed in the screen for the option.
		/// </summary>
		public string HelpText {
			get;
			set;
		}

		#endregion Non-Inherited Properties
	}
}
