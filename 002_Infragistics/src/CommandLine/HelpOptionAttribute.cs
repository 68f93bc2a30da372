using System;
using System.Reflection;

namespace CommandLine {
	/// <summary>
	/// Models a help option for displaying the help screen.
	/// </summary>
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class HelpOptionAttribute : BaseOptionAttribute {

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpOptionAttribute"/> class.
		/// </summary>
		public HelpOptionAttribute ()
			: this (null, "help") {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpOptionAttribute"/> class
		/// with the specified short name and long name.
		/// </summary>
		/// <param name="shortName">The short name of an option.</param>
		/// <param name="longName">The long name of an option.</param>
		public HelpOptionAttribute (string shortName, string longName) {
			// Goes through the ShortName setter, so a short name longer than one character throws
			// here.
			this.ShortName = shortName;
			this.LongName = longName;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is required.
		/// Its value is irrelevant for this class, always throws.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is required; otherwise, <c>false</c>.
		/// </value>
		public override bool Required {
			// Always false. Setting it throws InvalidOperationException, also when an attribute
			// usage names Required.
			get {
				return false;
			}
			set {
				throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Invokes the help method and uses <paramref name="text"/>
		/// as an out parameter.
		/// </summary>
		/// <param name="target">The target object.</param>
		/// <param name="pair">The help method pair: first is the method info,
		/// second is the help attr itself.</param>
		/// <param name="text">A string describing help for each option.</param>
		/// <exception cref="MemberAccessException">
		/// Thrown when pair method has wrong signature.
		/// </exception>
		internal static void InvokeMethod (object target, Pair<MethodInfo, HelpOptionAttribute> pair,
			out string text) {
			text = null;
			MethodInfo method = pair.Left;
			// The help method must take no parameters and return string; otherwise
			// MemberAccessException is thrown before anything is invoked.
			if (!CheckMethodSignature (method)) {
				throw new MemberAccessException ();
			}
			// Invoked on the options instance with no arguments. Its return value becomes the help
			// text.
			text = (string)method.Invoke (target, null);
		}

		private static bool CheckMethodSignature (MethodInfo value) {
			return (value.ReturnType == typeof (string)
				&& value.GetParameters ().Length == 0);
		}
	}
}
