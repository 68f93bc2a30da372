/*
 * Converts PointF values between invariant-culture text and objects for design-time property
 * editing and code serialization. ConvertTo writes "x, y" and ConvertFrom reads that form back,
 * and also accepts a braced X=/Y= form with integer coordinates. A property grid can expand the
 * point through GetProperties, which exposes X then Y, and through CreateInstance, which rebuilds
 * a point from the edited values. Values that are not strings, PointF values or string output go
 * to the base appearance-object converter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Infragistics.UltraGauge.Resources
{
	internal class PointFConverter : GaugeAppearanceObject.GaugeAppearanceObjectTypeConverter
	{
		#region Methods

		#region CanConvertFrom

		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;

			return base.CanConvertFrom (context, sourceType);
		}

		#endregion //CanConvertFrom

		#region ConvertFrom

		public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture,object value)
		{
			string sourceString = value as string;
			if (sourceString != null)
			{
				sourceString = sourceString.Trim();

				if (sourceString.Length > 0)
				{
					// The culture passed in is replaced, so parsing matches ConvertTo, which also
					// uses the invariant culture and its comma list separator.
					culture = CultureInfo.InvariantCulture;
					char listSeparator = culture.TextInfo.ListSeparator[0];

					TypeConverter numericConverter = TypeDescriptor.GetConverter(typeof(float));

					// The pattern takes digit runs only: "{X=3,Y=4}" matches, while signed or
					// decimal coordinates fall through to the split path below.
					Match match = Regex.Match(sourceString, "{X=(\\d+)" + listSeparator + "\\s*Y=(\\d+)}");					
					if (match.Success)
					{
						float x = (float)numericConverter.ConvertFromString(context, culture, match.Groups[1].Value);
						float y = (float)numericConverter.ConvertFromString(context, culture, match.Groups[2].Value);						

						return new PointF(x, y);
					}
					else
					{
						// Every part is converted before the count check, so a non-numeric part
						// fails first in the float converter; "1,2,3" parses all three parts and
						// then throws below.
						string[] parts = sourceString.Split(listSeparator);
						float[] coordinates = new float[parts.Length];
						
						for (int i = 0; i < coordinates.Length; i++)
						{
							coordinates[i] = (float)numericConverter.ConvertFromString(context, 
								culture, parts[i]);
						}

						if (coordinates.Length != 2)
						{
							throw new ArgumentException();
						}

						return new PointF(coordinates[0], coordinates[1]);
					}
				}
				else
				{
					// Empty or whitespace-only text yields null rather than a point.
					return null;
				}
			}
			// Non-string values, including null, are left to the base converter.
			return base.ConvertFrom(context,culture,value);
		}

		#endregion //ConvertFrom

		#region ConvertTo

		public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture,object value,Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("destinationType");
			}

			if ((value is PointF) && destinationType == typeof(string))
			{
				PointF p = (PointF)value;
				culture = CultureInfo.InvariantCulture;
				// With the comma separator plus a space, PointF(1.5, 2) becomes "1.5, 2".
				string separator = culture.TextInfo.ListSeparator + " ";
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(float));
				string[] parts = new string[2];
				int index = 0;
				parts[index++] = converter.ConvertToString(context, culture, p.X);
				parts[index++] = converter.ConvertToString(context, culture, p.Y);
				return string.Join(separator, parts);
			}
			return base.ConvertTo(context,culture,value,destinationType);
		}

		#endregion //ConvertTo

		#region CreateInstanceDescriptor

		protected override InstanceDescriptor CreateInstanceDescriptor(object value)
		{
			// The point is described as a call to the two-float constructor, so generated code
			// recreates it with the same X and Y.
			if (value is PointF)
			{
				PointF p = (PointF)value;
				ConstructorInfo constructor = typeof(PointF).GetConstructor(new Type[] { typeof(Single), typeof(Single) });				
				if (constructor != null)
					return new InstanceDescriptor(constructor, new object[] { p.X, p.Y });
			}

			return base.CreateInstanceDescriptor(value);
		}

		#endregion //CreateInstanceDescriptor

		#region CreateInstance

		public override object CreateInstance(ITypeDescriptorContext context,System.Collections.IDictionary propertyValues)
		{
			if (propertyValues == null)
			{
				throw new ArgumentNullException("propertyValues");
			}
			object x = propertyValues["X"];
			object y = propertyValues["Y"];
			// Both entries must be boxed floats; a double or a missing entry throws.
			if (!(x is float) || !(y is float))
			{
				throw new ArgumentException();
			}
			return new PointF((float)x, (float)y);
		}

		#endregion //CreateInstance

		#region GetCreateInstanceSupported

		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		#endregion //GetCreateInstanceSupported

		#region GetProperties

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value,Attribute[] attributes)
		{
			// Sorting fixes the displayed order as X then Y.
			return TypeDescriptor.GetProperties(typeof(PointF), attributes).Sort(new string[] { "X", "Y" });
		}

		#endregion //GetProperties

		#region GetPropertiesSupported

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		#endregion //GetPropertiesSupported

		#endregion //Methods
	}	
}
