using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A class that maitains margins (in separate destances for each side) that will be used to 
	/// inset a set of bounds by the specified amount.
	/// </summary>
	[TypeConverter(typeof(Margin.MarginConverter))]
	public class Margin : GaugeAppearanceObject
	{
		#region Member Variables
		private Measure _Measure;
		private double _Top;
		private double _Left;
		private double _Bottom;
		private double _Right;

		#endregion 

		#region Constructor

		/// <summary>
		/// Internal. DO NOT USE in user code.
		/// </summary>
		public Margin() : this(0.0, 0.0, 0.0, 0.0)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">Amount in pixels for top, left, bottom and right margins</param>
		public Margin(double value) : this(value, value, value, value)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="left">Amount of pixels for left margin</param>
		/// <param name="top">Amount of pixels for top margin</param>
		/// <param name="right">Amount of pixels for right margin</param>
		/// <param name="bottom">Amount of pixels for bottom margin</param>
        public Margin(double left, double top, double right, double bottom) : this(left, top, right, bottom, Measure.Pixels)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="left">Amount for left margin</param>
		/// <param name="top">Amount for top margin</param>
		/// <param name="right">Amount for right margin</param>
		/// <param name="bottom">Amount for bottom margin</param>
		/// <param name="measure">Unit of measure for <see cref="Left"/>, <see cref="Top"/>, <see cref="Right"/>, and <see cref="Bottom"/> </param>
        public Margin(double left, double top, double right, double bottom, Measure measure) : base(null)
		{
			this.Left = left;
			this.Top = top;
			this.Right = right;
			this.Bottom = bottom;
			this.Measure = measure;
		}
		#endregion //Constructor


		#region Public Properties

		#region Measure
		/// <summary>
		/// Unit of measure for <see cref="Left"/>, <see cref="Top"/>, <see cref="Right"/>, and <see cref="Bottom"/>
		/// </summary>
		[DefaultValue(Measure.Pixels)]
		[LocalizedDescription("SR_Margin_Measure")]
		public virtual Measure Measure
		{
			get { return _Measure; }
			set
			{
				_Measure = value;
				this.Invalidate();
			}
		}

		#endregion //Measure

		#region Top
		/// <summary>
		/// Amount in <see cref="Measure">measurement units</see> for the top edge (0.0 would have no spacing)
		/// </summary>
		[DefaultValue(0.0)]
		[LocalizedDescription("SR_Margin_Top")]
		public virtual double Top
		{
			get { return _Top; }
			set
			{
				_Top = value;
				this.Invalidate();
			}
		}

		#endregion //Top

		#region Left
		/// <summary>
		/// Amount in <see cref="Measure">measurement units</see> for the left edge (0.0 would have no spacing)
		/// </summary>
		[LocalizedDescription("SR_Margin_Left")]
		[DefaultValue(0.0)]
		public virtual double Left
		{
			get { return _Left; }
			set
			{
				_Left = value;
				this.Invalidate();
			}
		}

		#endregion //Left

		#region Bottom
		/// <summary>
		/// Amount in <see cref="Measure">measurement units</see> for the bottom edge (0.0 would have no spacing)
		/// </summary>
		[DefaultValue(0.0)]
		[LocalizedDescription("SR_Margin_Bottom")]
		public virtual double Bottom
		{
			get { return _Bottom; }
			set
			{
				_Bottom = value;
				this.Invalidate();
			}
		}

		#endregion //Bottom

		#region Right
		/// <summary>
		/// Amount in <see cref="Measure">measurement units</see> for the right edge (0.0 would have no spacing)
		/// </summary>
		[LocalizedDescription("SR_Margin_Right")]
		[DefaultValue(0.0)]
		public virtual double Right
		{
			get { return _Right; }
			set
			{
				_Right = value;
				this.Invalidate();
			}
		}
		#endregion //Right

		#endregion //Public Properties

		#region Methods
		#region Public Members

		#region Equals
		/// <summary>
		/// Returns a boolean indicating whether the object compared has same values for left, top, right, bottom and measure property
		/// </summary>
		/// <param name="obj">Comapred Margin object</param>
		/// <returns>Boolean indicates whether the object compared has same values for left, top, right, bottom and measure property</returns>
		public override bool Equals(Object obj)
		{
			Margin margin = obj as Margin;

			if (margin != null)
				return (margin.Left == this.Left && margin.Right == this.Right && margin.Top == this.Top && margin.Bottom == this.Bottom && margin.Measure == this.Measure);

			return false;
		}

		#endregion //Equals

		#region GetHashCode
		/// <summary>
		/// Combines the hashcodes of Left, Right, Top, Bottom, Measure
		/// </summary>
		/// <returns>Returns a number related to certain values for differentiating 
		/// the hash table entries in the underlying hash buckets</returns>
		public override int GetHashCode()
		{
			// XOR combining keeps this consistent with Equals, because equal margins always
			// produce equal hashes.
			return this.Left.GetHashCode() ^ this.Right.GetHashCode() ^ this.Top.GetHashCode() ^ this.Bottom.GetHashCode() ^ this.Measure.GetHashCode();
		}

		#endregion //GetHashCode

		#region Clone
		/// <summary>
		/// Creates a copy of the Margin object witht the same top, left, right, bottom and measure values
		/// </summary>
		/// <returns>The copy.</returns>
		public virtual Margin Clone()
		{
			Margin clone = new Margin();
			clone.Top = this.Top;
			clone.Bottom = this.Bottom;
			clone.Left = this.Left;
			clone.Right = this.Right;
			clone.Measure = this.Measure;
			// The clone is attached to the same gauge component as the original.
			clone.SetComponent(this.GaugeComponent);

			return clone;
		}

		#endregion //Clone

		#endregion //Public Members

		#region Internal Members

		#region ShouldSerialize
		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize())
				return true;

			// A margin is serialized only when it differs from the default of zero pixels on every
			// side.
			if (this.Measure != Measure.Pixels || this.Left != 0.0 || this.Top != 0.0 || this.Bottom != 0.0 || this.Right != 0.0)
				return true;

			return false;
		}

		#endregion //ShouldSerialize

		#endregion //Internal Members

		#endregion //Methods


		#region MarginConverter Sub-Class

		/// <summary>
		/// Type converter used by the property grid and designer serialization. The string form is
		/// "Left, Top, Right, Bottom, Measure", always written and read with the invariant culture.
		/// </summary>
		internal sealed class MarginConverter : GaugeAppearanceObject.GaugeAppearanceObjectTypeConverter
		{
			#region Methods
			#region Public Methods

			#region CanConvertFrom
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
			}

			#endregion //CanConvertFrom

			#region ConvertFrom

			/// <summary>
			/// Accepts 1, 4 or 5 fields. Null, empty or whitespace input yields null, and any other
			/// field count throws ArgumentException.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				if (value == null)
					return null;

				string str = value as string;

				if (str != null)
				{
					str = str.Trim();

					if (str.Length == 0)
						return null;

					// The culture passed in is ignored so strings parse the same on every machine;
					// the invariant list separator is ','.
					culture = CultureInfo.InvariantCulture;

					char separator = culture.TextInfo.ListSeparator[0];
					// Each field keeps its surrounding spaces; they are left for the double
					// converter and Enum.Parse to handle.
					string[] parts = str.Split(new char[]
						{
							separator
						});

					// format: Left, Top, Right, Bottom, Measure
					if (parts.Length == 5)
					{
						double[] values = this.GetValues(new string[] { parts[0], parts[1], parts[2], parts[3] }, context, culture);
						// The Measure name must match an enum member exactly, since Enum.Parse is
						// case-sensitive and throws otherwise.
						return new Margin(values[0], values[1], values[2], values[3], (Measure)Enum.Parse(typeof(Measure), parts[4]));
					}

					// format: Left, Top, Right, Bottom
					if (parts.Length == 4)
					{
						double[] values = this.GetValues(parts, context, culture);
						// Four values give a margin in pixels; a single value applies to all four
						// sides. For example, "5" gives Left = Top = Right = Bottom = 5 pixels.
						return new Margin(values[0], values[1], values[2], values[3]);
					}

					// format: value
					if (parts.Length == 1)
					{
						double[] values = this.GetValues(parts, context, culture);
						return new Margin(values[0]);
					}

					throw new ArgumentException();
				}
				return base.ConvertFrom(context, culture, value);
			}

			#endregion //ConvertFrom
	
			#region ConvertTo

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == null)
				{
					throw new ArgumentNullException("destinationType");
				}

				if (value is Margin)
				{
					if (destinationType == typeof(string))
					{
						Margin margin = (Margin)value;
						culture = CultureInfo.InvariantCulture;

						// Produces, for example, "1, 2, 3, 4, Pixels", which ConvertFrom parses
						// back into the five-field form.
						string separator = culture.TextInfo.ListSeparator + " ";
						TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));
						string[] parts = new string[5];
						int index = 0;

						parts[index++] = converter.ConvertToString(context, culture, margin.Left);
						parts[index++] = converter.ConvertToString(context, culture, margin.Top);
						parts[index++] = converter.ConvertToString(context, culture, margin.Right);
						parts[index++] = converter.ConvertToString(context, culture, margin.Bottom);
						parts[index++] = margin.Measure.ToString();

						return String.Join(separator, parts);
					}

					// Lets the designer emit code that calls the five-argument constructor.
					if (destinationType == typeof(InstanceDescriptor))
						return this.CreateInstanceDescriptor(value);
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}

			#endregion //ConvertTo

			#region CreateInstance
			public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
			{
				if (propertyValues == null)
				{
					throw new ArgumentNullException("propertyValues");
				}
				
				object left = propertyValues["Left"];
				object top = propertyValues["Top"];
				object right = propertyValues["Right"];
				object bottom = propertyValues["Bottom"];
				object measure = propertyValues["Measure"];


				// Every property must be present with its exact type; a missing entry or a boxed
				// int for a double throws.
				if (!(left is double) || !(top is double) || !(right is double) || !(bottom is double) || !(measure is Measure))
				{
					throw new ArgumentException();
				}

				Margin margin = new Margin((double)left, (double)top, (double)right, (double)bottom);
				margin.Measure = (Measure)measure;

				return margin;
			}

			#endregion // CreateInstance

			#region GetCreateInstanceSupported
			public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			#endregion // GetCreateInstanceSupported

			#region GetProperties

			public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(Margin), attributes);
				// Lists the sides in Left, Top, Right, Bottom order, the same order the string
				// form uses.
				return properties.Sort(new string[]
					{
						"Left",
						"Top",
						"Right",
						"Bottom"
					});
			}

			#endregion //GetProperties
			
			#region GetPropertiesSupported
			public override bool GetPropertiesSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			#endregion //GetPropertiesSupported
			#endregion //Public Methods

			#region Private Methods

			#region CreateInstanceDescriptor

			protected override InstanceDescriptor CreateInstanceDescriptor(object value)
			{
				Margin margin = (Margin)value;
				Type type = typeof(Margin);
				// If the five-argument constructor cannot be found, the base descriptor is used
				// instead.
				ConstructorInfo constructor = type.GetConstructor(new Type[]
				{
					typeof(double),
					typeof(double),
					typeof(double),
					typeof(double),
                    typeof(Measure)
				});

				if (constructor != null)
				{
					object[] args = new object[]
					{
						margin.Left,
						margin.Top,
						margin.Right,
						margin.Bottom,
                        margin.Measure
					};
					return new InstanceDescriptor(constructor, args);
				}
				return base.CreateInstanceDescriptor(value);
			}

			#endregion //CreateInstanceDescriptor

			#region GetValues
			private double[] GetValues(string[] stringValues, ITypeDescriptorContext context, CultureInfo culture)
			{
				double[] values = new double[stringValues.Length];
				TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));

				for (int i = 0; i < values.Length; i++)
				{
					// Each value is parsed with the invariant culture, and a field that does not
					// parse makes the converter throw.
					values[i] = (double)converter.ConvertFromString(context, culture, stringValues[i]);
				}
				return values;
			}
			#endregion //GetValues

			#endregion //Private Methods

			#endregion //Methods
		}

		#endregion
	}
}
