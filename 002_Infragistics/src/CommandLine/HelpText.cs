using System;
using System.Collections.Generic;
using System.Text;

namespace CommandLine.Text {
	/// <summary>
	/// Builds a help screen: a heading, then each option's names and its help text wrapped to
	/// <see cref="MaximumDisplayWidth"/>.
	/// </summary>
	public class HelpText {
		private readonly string _heading;
		private readonly List<BaseOptionAttribute> _options = new List<BaseOptionAttribute> ();

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpText"/> class.
		/// </summary>
		/// <param name="heading">The first line of the help screen.</param>
		public HelpText (string heading) {
			_heading = heading;
			MaximumDisplayWidth = 80;
		}

		/// <summary>
		/// Gets or sets the widest line of the help screen, in characters.
		/// </summary>
		public int MaximumDisplayWidth {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets whether an empty line follows each option.
		/// </summary>
		public bool AdditionalNewLineAfterOption {
			get;
			set;
		}

		/// <summary>
		/// Adds the options of <paramref name="options"/>, in field order.
		/// </summary>
		public void AddOptions (object options) {
			foreach (OptionInfo option in OptionInfo.GetOptions (options)) {
				_options.Add (option.Attribute);
			}
		}

		public override string ToString () {
			StringBuilder builder = new StringBuilder (_heading);
			builder.AppendLine ();
			List<string> names = new List<string> ();
			int nameWidth = 0;
			foreach (BaseOptionAttribute option in _options) {
				string name = (option.HasShortName ? "-" + option.ShortName + (option.HasLongName ? ", " : "") : "    ")
					+ (option.HasLongName ? "--" + option.LongName : "");
				names.Add (name);
				nameWidth = Math.Max (nameWidth, name.Length);
			}
			string indent = new string (' ', nameWidth + 4);
			int textWidth = Math.Max (MaximumDisplayWidth - indent.Length, 10);
			for (int i = 0; i < _options.Count; i++) {
				builder.AppendLine ();
				builder.Append ("  ").Append (names[i].PadRight (nameWidth + 2));
				List<string> lines = Wrap (_options[i].HelpText ?? "", textWidth);
				for (int line = 0; line < lines.Count; line++) {
					if (line > 0) {
						builder.AppendLine ().Append (indent);
					}
					builder.Append (lines[line]);
				}
				if (AdditionalNewLineAfterOption) {
					builder.AppendLine ();
				}
			}
			return builder.AppendLine ().ToString ();
		}

		/// <summary>
		/// Breaks <paramref name="text"/> into lines of at most <paramref name="width"/>
		/// characters at spaces; a longer word is cut.
		/// </summary>
		private static List<string> Wrap (string text, int width) {
			List<string> lines = new List<string> ();
			StringBuilder line = new StringBuilder ();
			foreach (string word in text.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
				string rest = word;
				while (rest.Length > 0) {
					int room = line.Length == 0 ? width : width - line.Length - 1;
					if (rest.Length <= room) {
						line.Append (line.Length == 0 ? "" : " ").Append (rest);
						rest = "";
					}
					else if (line.Length > 0) {
						lines.Add (line.ToString ());
						line.Length = 0;
					}
					else {
						lines.Add (rest.Substring (0, width));
						rest = rest.Substring (width);
					}
				}
			}
			lines.Add (line.ToString ());
			return lines;
		}
	}
}
