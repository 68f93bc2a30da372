/*
 * Replaces <keyword> and <keyword:format> tags in a label string with values looked up in a
 * Hashtable, formatting each value by its runtime type. The original string is scanned for tags,
 * while replacements are applied to a separate result copy, so replaced text is never rescanned.
 * With no table, tags are simply stripped. When a gauge component is given, it then gets a
 * render-label callback that may rewrite the final text.
 */
using System;
using System.Collections;
using System.Text;

namespace Infragistics.UltraGauge.Resources
{
	internal class LabelFormatter
	{
		/// <summary>
		/// Private, so the class is used only through its static method.
		/// </summary>
		private LabelFormatter()
		{
		}

		public static string ReplaceKeywords(IGaugeComponent gaugeComponent, Hashtable environment, string str)
		{
			if (environment == null)
			{
				// Custom label logic has not been set.
				// However, we should remove any <keyword> instances form the labels
				//
				while(str != null)
				{
					int i = str.IndexOf('<');
					int j = str.IndexOf('>');
					// Stops when no '<' remains or when the first '>' in the string does not
					// follow it; for example "A<x>B<y>" becomes "AB", while "a>b<c" is returned
					// unchanged.
					if (i == -1 || j <= i)
						break;
					str = str.Remove(i, j - i + 1);
				}
				return str;
			}

			if (environment != null)
			{
				int i = 0, j = 0, replacementCount = 0;
				bool tagComplete = false;
				string result = str;

				int closeIndex = 0;

                // Each pass handles one tag and sets i to that tag's closing '>', so the next
                // search starts from there. i becomes -1 when no further '<' is found, or when a
                // tag has no closing '>'.
                while (str != null && i < str.Length - 1 && i > -1)
				{
					StringBuilder real = new StringBuilder();
					string keyword = "";
					string formatString = "";
					tagComplete = false;

					i = str.IndexOf('<', i);
					if (i > -1)
					{
						closeIndex = str.IndexOf('>', i + 1);
						int nextOpenIndex = str.IndexOf('<', i + 1);					
						// For "<a<b>", the later '<' starts the tag, so "<b>" is parsed and "<a"
						// stays as plain text.
						if (nextOpenIndex > -1 && nextOpenIndex < closeIndex)
						{
							i = nextOpenIndex;
							nextOpenIndex = str.IndexOf('<', i + 1);
							closeIndex = str.IndexOf('>', i + 1);					
						}

						j = str.IndexOf(':', i + 1);
						// A ':' after the closing '>' belongs to later text, so this tag has no
						// format part.
						if (closeIndex < j)
							j = -1;

						if (j > -1)
						{
							keyword = str.Substring(i + 1, j - i - 1);
							i = j;
							// The tag is rebuilt from its parts, and that text is what gets
							// replaced in result, so every identical occurrence is replaced at the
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
								tagComplete = true;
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
								tagComplete = true;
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


					if (tagComplete && keyword.Length > 0)
					{
						keyword = keyword.Trim();
						formatString = formatString.Trim();

						if (environment[keyword] != null)
						{
							object value = environment[keyword];

							// These keys are written into the caller's table and are still there
							// when OnRenderLabel receives it.
							environment["RENDER_KEYWORD"] = keyword;
							environment["RENDER_FORMAT"] = formatString;

							string lowerFormat = formatString.ToLower();
							// Any 'd' or 'x' anywhere in the format, in either case, triggers
							// this; for example 7.9f with "D3" becomes int 7 and prints "007".
							if (lowerFormat.IndexOf('d') > -1 || lowerFormat.IndexOf('x') > -1)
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
								replacementCount++;
								string keywordToReplace = real.ToString();

								// A value that has a format but is of a type not listed below
								// leaves its tag in the result unchanged.
								if (formatString.Length > 0)
								{
									if (value is string)
										result = result.Replace(keywordToReplace, (string)value);
									else if (value is int)
										result = result.Replace(keywordToReplace, ((int)value).ToString(formatString));
									else if (value is float)
										result = result.Replace(keywordToReplace, ((float)value).ToString(formatString));
									else if (value is double)
										result = result.Replace(keywordToReplace, ((double)value).ToString(formatString));
									else if (value is DateTime)
									{
										DateTime d = (DateTime)value;
										try
										{
											result = result.Replace(keywordToReplace, d.ToString(formatString));
										}
										catch(FormatException)
										{
											result = result.Replace(keywordToReplace, d.ToString());
										}
									}
									else if (value is TimeSpan)
									{
										TimeSpan t = (TimeSpan)value;
										// The format string is not applied to TimeSpan values.
										result = result.Replace(keywordToReplace, t.ToString());
									}
									else if (value is long)
										result = result.Replace(keywordToReplace, ((long)value).ToString(formatString));
									else if (value is short)
										result = result.Replace(keywordToReplace, ((short)value).ToString(formatString));
								}
								else
								{
									result = result.Replace(keywordToReplace, value.ToString()); 
								}
							}
						}
					}
				}

				// Give user one more crack at modifying the label
				//
				if (gaugeComponent != null)
				{
					// args.Text replaces the result, so a handler can change the whole label.
					RenderLabelEventArgs args = new RenderLabelEventArgs(environment, result);
					gaugeComponent.OnRenderLabel(args);
					result = args.Text;
				}
				
				return result;
			}

			return str; 

		}
	}
}
