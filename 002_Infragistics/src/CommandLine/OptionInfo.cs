using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace CommandLine {
	/// <summary>
	/// One option field of an options object and its attribute.
	/// </summary>
	internal sealed class OptionInfo {
		private readonly FieldInfo _field;

		private OptionInfo (FieldInfo field, OptionAttribute attribute) {
			_field = field;
			Attribute = attribute;
		}

		public OptionAttribute Attribute {
			get;
			private set;
		}

		/// <summary>
		/// Gets whether the option was given on the command line.
		/// </summary>
		public bool IsDefined {
			get;
			private set;
		}

		/// <summary>
		/// Gets whether the option takes no value: a plain <see cref="bool"/> field.
		/// </summary>
		public bool IsSwitch {
			get {
				return _field.FieldType == typeof (bool);
			}
		}

		/// <summary>
		/// Returns the public instance fields of <paramref name="target"/> that carry an
		/// <see cref="OptionAttribute"/>, in declaration order.
		/// </summary>
		public static List<OptionInfo> GetOptions (object target) {
			List<OptionInfo> options = new List<OptionInfo> ();
			foreach (FieldInfo field in target.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				OptionAttribute attribute = (OptionAttribute)System.Attribute.GetCustomAttribute (field, typeof (OptionAttribute), true);
				if (attribute != null) {
					options.Add (new OptionInfo (field, attribute));
				}
			}
			return options;
		}

		/// <summary>
		/// Builds the map of the options of <paramref name="target"/>.
		/// </summary>
		public static OptionMap CreateMap (object target, CommandLineParserSettings settings) {
			OptionMap map = new OptionMap (settings);
			foreach (OptionInfo option in GetOptions (target)) {
				map.Add (option);
			}
			return map;
		}

		/// <summary>
		/// Sets a switch to true.
		/// </summary>
		public void SetSwitch (object target) {
			_field.SetValue (target, true);
			IsDefined = true;
		}

		/// <summary>
		/// Converts <paramref name="value"/> to the field's type and stores it: a list is split at
		/// the separator of its <see cref="OptionListAttribute"/>, a nullable takes its underlying
		/// type. Returns false when the value does not convert.
		/// </summary>
		public bool SetValue (string value, object target) {
			object converted;
			OptionListAttribute listAttribute = Attribute as OptionListAttribute;
			if (listAttribute != null && _field.FieldType == typeof (List<string>)) {
				converted = listAttribute.Separator == '\0'
					? new List<string> { value }
					: new List<string> (value.Split (listAttribute.Separator));
			}
			else {
				Type type = Nullable.GetUnderlyingType (_field.FieldType) ?? _field.FieldType;
				try {
					converted = Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
				}
				catch (FormatException) {
					return false;
				}
				catch (OverflowException) {
					return false;
				}
				catch (InvalidCastException) {
					return false;
				}
			}
			_field.SetValue (target, converted);
			IsDefined = true;
			return true;
		}
	}
}
