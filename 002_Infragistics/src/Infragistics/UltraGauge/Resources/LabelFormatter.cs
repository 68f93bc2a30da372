using System;
using System.Collections;
using System.Text;

namespace Infragistics.UltraGauge.Resources
{
	internal class LabelFormatter
	{
		private LabelFormatter()
		{
		}

		/// <summary>
		/// Replaces each &lt;keyword&gt; or &lt;keyword:format&gt; in str with its value from
		/// environment. With no environment the tags are only stripped; with one, the result goes
		/// through the component's render-label event before it is returned.
		/// </summary>
		public static string ReplaceKeywords(IGaugeComponent gaugeComponent, Hashtable environment, string str)
		{
			if (environment == null)
			{
				// Custom label logic has not been set.
				// However, we should remove any <keyword> instances form the labels
				//
				while(str != null)
				{
					// Tags are removed from the first '<' to the first '>'; the loop stops once no
					// '>' follows a '<', so a stray '<' is left as it is.
					int i = str.IndexOf('<');
					int j = str.IndexOf('>');
					if (i == -1 || j <= i)
						break;
					str = str.Remove(i, j - i + 1);
				}
				return str;
			}

			if (environment != null)
			{
				int i = 0, j = 0, b = 0;
				bool s1 = false;
				// Replacements go into this copy while str stays unchanged, so the positions found
				// in str remain valid across passes.
				string str3 = str;

				int j2 = 0; int j3 = 0;

                // The loop ends when i becomes -1 (no further '<' or '>') or reaches the last
                // character.
                while (str != null && i < str.Length - 1 && i > -1)
				{
					StringBuilder real = new StringBuilder();
					string keyword = "";
					string formatString = "";
					s1 = false;

					i = str.IndexOf('<', i);
					if (i > -1)
					{
						j2 = str.IndexOf('>', i + 1);
						int j1 = str.IndexOf('<', i + 1);					
						// For input like "<a<b>" the inner '<' starts the tag, so only "<b>" is
						// taken as a keyword.
						if (j1 > -1 && j1 < j2)
						{
							i = j1;
							j1 = str.IndexOf('<', i + 1);
							j2 = str.IndexOf('>', i + 1);					
						}

						j = str.IndexOf(':', i + 1);
						// A ':' that lies after the closing '>' belongs to a later tag, so this
						// tag has no format string.
						if (j2 < j)
							j = -1;

						if (j > -1)
						{
							keyword = str.Substring(i + 1, j - i - 1);
							i = j;
							// The tag is rebuilt from its parts, and that text is what gets
							// replaced in str3, so every identical occurrence is replaced at the
							// same time.
							real.Append('<');
							real.Append(keyword);

							j = str.IndexOf('>', i + 1);
							if (j > -1)
							{
								formatString = str.Substring(i + 1, j - i - 1);
								real.Append(':');
								real.Append(formatString);
								real.Append('>');
								s1 = true;
							}
							else
							{
								formatString = "";
							}
						}
						else
						{
							j = str.IndexOf('>', i + 1);
							if (j > -1)
							{
								keyword = str.Substring(i + 1, j - i - 1);
								real.Append('<');
								real.Append(keyword);
								real.Append('>');
								s1 = true;
							}
							else
							{
								keyword = "";
							}
						}
						
						// Continue from the closing '>' of this keyword. If none was
						// found, j is -1, which ends the loop.
						//
						i = j;
					}


					if (s1 && keyword.Length > 0)
					{
						keyword = keyword.Trim();
						formatString = formatString.Trim();

						// Keywords that are not in environment leave their tag in the output as it
						// stands.
						if (environment[keyword] != null)
						{
							object value = environment[keyword];

							// Exposes the current keyword and format to the environment, which is
							// later passed to the render-label event.
							environment["RENDER_KEYWORD"] = keyword;
							environment["RENDER_FORMAT"] = formatString;

							string s2 = formatString.ToLower();
							// Any 'd' or 'x' anywhere in the format string triggers this, not only
							// a leading specifier.
							if (s2.IndexOf('d') > -1 || s2.IndexOf('x') > -1)
							{
								// For D and X format specifiers the value must be integral,
								// so floating point values are truncated to an int here.
								//
								if (value is float || value is double)
								{
									double dv = Convert.ToDouble(value);
									if (dv > int.MinValue - 1.0 && dv < int.MaxValue + 1.0)
										value = (int)dv;
									else if (dv >= long.MinValue && dv < long.MaxValue)
										value = (long)dv;
									else
										value = value.ToString();
								}
							}


							if (value != null)
							{
								b++;
								string keywordToReplace = real.ToString();

								// An empty format falls back to value.ToString(). Types not listed
								// here are left unreplaced when a format is given.
								if (formatString.Length > 0)
								{
									if (value is string)
										str3 = str3.Replace(keywordToReplace, ((string)value).ToString());
									else if (value is int)
										str3 = str3.Replace(keywordToReplace, ((int)value).ToString(formatString));
									else if (value is float)
										str3 = str3.Replace(keywordToReplace, ((float)value).ToString(formatString));
									else if (value is double)
										str3 = str3.Replace(keywordToReplace, ((double)value).ToString(formatString));
									else if (value is DateTime)
									{
										DateTime d = (DateTime)value;
										try
										{
											str3 = str3.Replace(keywordToReplace, d.ToString(formatString));
										}
										catch(FormatException)
										{
											str3 = str3.Replace(keywordToReplace, d.ToString());
										}
									}
									else if (value is TimeSpan)
									{
										TimeSpan t = (TimeSpan)value;
										// The format string is not applied to TimeSpan values.
										str3 = str3.Replace(keywordToReplace, t.ToString());
									}
									else if (value is long)
										str3 = str3.Replace(keywordToReplace, ((long)value).ToString(formatString));
									else if (value is short)
										str3 = str3.Replace(keywordToReplace, ((short)value).ToString(formatString));
								}
								else
								{
									str3 = str3.Replace(keywordToReplace, value.ToString()); 
								}
							}
						}
					}
				}

				// Give user one more crack at modifying the label
				//
				if (gaugeComponent != null)
				{
					RenderLabelEventArgs args = new RenderLabelEventArgs(environment, str3);
					gaugeComponent.OnRenderLabel(args);
					str3 = args.Text;
				}
				
				return str3;
			}

			return str; 

		}
	}
}
