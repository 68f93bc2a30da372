using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.UltraGauge.Resources
{
	internal class ScalarValueConverter : GaugeAppearanceObject.GaugeAppearanceObjectTypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom (context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture,object value)
		{
			string sourceString = value as string;
			if (sourceString != null)
			{
				// The parse target follows the owner's axis: double for a numeric axis, DateTime
				// for a time axis, and TimeSpan for the Precision property.
				if (context != null)
				{
					IHaveAxis axisOwner = context.Instance as IHaveAxis;
					if (axisOwner != null)
					{
						Axis axis = axisOwner.GetAxis();

						// we have a small problem...the scalar should convert to the same data that 
						// is in the axis owner. so we need to find out what that is and handle correctly
						// ideally, we should have a method on the Axis that can do some generic
						// parsing for us, but since it's abstract we wouldn't know what to do
						NumericAxis na = axis as NumericAxis;
						TimeAxis ta = axis as TimeAxis;

						if (na != null)
							return Double.Parse(sourceString);
						else if (ta != null)
						{
							if (context.PropertyDescriptor != null && context.PropertyDescriptor.Name == "Precision")
								return TimeSpan.Parse(sourceString);
							else
								return DateTime.Parse(sourceString, CultureInfo.InvariantCulture);
						}
					}
				}
				else
				{
					// better try to figure it out ourselves
					double dbl = double.NaN;
					if (double.TryParse(sourceString, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out dbl))
						return dbl;
					DateTime date;
					if (DateTime.TryParse(sourceString, culture, System.Globalization.DateTimeStyles.None, out date))
						return date;
					try
					{
						date = DateTime.Parse(sourceString, CultureInfo.InvariantCulture);
						return date;
					}
					catch (System.FormatException)
					{}
				}
			}

			// A string is also returned unchanged when the owner has no axis or its axis is of
			// another kind.
			return value;
		}

		protected override System.ComponentModel.Design.Serialization.InstanceDescriptor CreateInstanceDescriptor(object value)
		{
			string strValue = value as string;
			if (strValue != null)
			{
				double dblRes = double.NaN;
				// A null format provider means the current culture is used here; the parsed number,
				// not the text, is written back, so the generated code does not depend on a culture.
				if (double.TryParse(strValue, NumberStyles.Any, null, out dblRes))
				{
					return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
						typeof(Convert).GetMethod ("ToDouble", new Type[] { typeof(double) }),
						new object[] { dblRes });
				}
				else
				{
					try
					{
						// Dates are persisted as the DateTime(long ticks) constructor, so the
						// value round-trips exactly, apart from DateTimeKind.
						DateTime date = DateTime.Parse (strValue);
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
									typeof(DateTime).GetConstructor(new Type[] { typeof(long) }),
									new object[] { date.Ticks});
					}
					catch (System.FormatException)
					{}
				}
			}
			else if (value is double)
			{
			
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
					typeof(Convert).GetMethod ("ToDouble", new Type[] { typeof(double) }),
					new object[] { (double)value });
			}
			else if (value is DateTime)
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
					typeof(DateTime).GetConstructor(new Type[] { typeof(long) }),
					new object[] { ((DateTime)value).Ticks});
			}
			
			
			return base.CreateInstanceDescriptor(value);
		}
	}
}
