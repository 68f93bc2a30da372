using System;
using System.Drawing;
using Infragistics.Win;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	#region RadialGradientBrushElementBase
	/// <summary>
	/// Base class for brush elements that create a gradient radiating out from a center point.
	/// </summary>
	public abstract class RadialGradientBrushElementBase : BrushElement
	{
		#region Member Variables

		/// <summary>
		/// Defaults are in percent, so the center sits 75% across and 25% down the bounds.
		/// ShouldSerialize compares against these exact numbers.
		/// </summary>
		private PointF _CenterPoint = new PointF(75f, 25f);
		private Measure _CenterPointMeasure = Measure.Percent;
		private PointF _FocusScales = PointF.Empty;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected RadialGradientBrushElementBase(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region Properties

		#region CenterPoint
		/// <summary>
		/// Gets or sets the point that represents the center of gradient.
		/// </summary>
		[LocalizedDescription("SR_RadialGradientBrushElementBase_CenterPoint")]
		[System.ComponentModel.TypeConverter(typeof(PointFConverter))]
		[DefaultValue(typeof(PointF), "75, 25")]
		public virtual PointF CenterPoint
		{
			get { return _CenterPoint; }
			set
			{
				_CenterPoint = value;
				this.Invalidate();
			}
		}

		#region CenterPointString
		/// <summary>
		/// Used for code serialization
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[DefaultValue("75, 25")]
		public virtual string CenterPointString
		{
			// Hidden string mirror of CenterPoint that the designer persists as text.
			get
			{
				PointFConverter converter = new PointFConverter();

				return converter.ConvertTo(this.CenterPoint, typeof(string)) as string;
			}

			set
			{
				PointFConverter converter = new PointFConverter();

				// Throws if the string does not convert to a PointF.
				this.CenterPoint = (PointF)converter.ConvertFrom(value);
			}
		}
		#endregion //CenterPointString

		#endregion //CenterPoint

		#region CenterPointMeasure
		/// <summary>
		/// Determines whether the <see cref="CenterPoint"/> is treated as an absolute value, a percentage of the total width and height.
		/// Specify one of the <see cref="Measure"/> enumuration values.
		/// </summary>
		[LocalizedDescription("SR_RadialGradientBrushElementBase_CenterPointMeasure")]
		[DefaultValue(Measure.Percent)]
		public virtual Measure CenterPointMeasure
		{
			get { return _CenterPointMeasure; }
			set
			{
				_CenterPointMeasure = value;
				this.Invalidate();
			}
		}
		#endregion //CenterPointMeasure

		#region FocusScales
		/// <summary>
		/// Gets or sets the percentage of the closed curve represented by the PathGradientBrush that gradient color takes on at the center of curve.
		/// </summary>
		[LocalizedDescription("SR_RadialGradientBrushElementBase_FocusScales")]
		[DefaultValue(typeof(PointF), "0, 0")]
		[TypeConverter(typeof(PointFConverter))]
		public virtual PointF FocusScales
		{
			get { return _FocusScales; }
			set
			{
				_FocusScales = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Used for code serialization.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[DefaultValue("0, 0")]
		public virtual string FocusScalesString
		{
			get
			{
				PointFConverter converter = new PointFConverter();

				return converter.ConvertTo(this.FocusScales, typeof(string)) as string;
			}

			set
			{
				PointFConverter converter = new PointFConverter();

				this.FocusScales = (PointF)converter.ConvertFrom(value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFocusScales()
		{
			// Persisted only when at least one of X or Y is non-zero.
			return this.FocusScales.IsEmpty == false;
		}
		#endregion //FocusScales
		#endregion //Properties

		#region Methods

		#region Internal Members

		#region ShouldSerialize

		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize())
				return true;

			// These values must stay in step with the field initializer and the DefaultValue
			// attribute.
			if (_CenterPoint.X != 75.0 || _CenterPoint.Y != 25.0)
				return true;

			if (ShouldSerializeFocusScales())
				return true;

			if (_CenterPointMeasure != Measure.Percent)
				return true;

			return false;
		}


		#endregion //ShouldSerialize		
		#endregion //Internal Members

		#endregion //Methods
	}
	#endregion //RadialGradientBrushElementBase

	#region BrushElementCollection

	[System.ComponentModel.Editor("Infragistics.UltraGauge.Resources.Editor.BrushElementCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public class BrushElementCollection : GaugeCollectionBase
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public BrushElementCollection() : this(null)
		{
		}

		/// <summary>
		/// Internal. Do not use in your code.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected internal BrushElementCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region Methods

		#region Add
		/// <summary>
		/// Adds a <see cref="BrushElement"/> derived object to the collection.
		/// </summary>
		/// <param name="brushElement">The brush element object to add.</param>
		/// <returns>The index of the brush element object just added to the collection.</returns>
		public virtual int Add(BrushElement brushElement)
		{
			return base.AddItem(brushElement);
		}
		#endregion //Add
		#endregion //Methods

		#region Indexers
		/// <summary>
		/// Gets or sets the BrushElement at the specified index.
		/// </summary>
		public new BrushElement this[int index]
		{
			get { return GetItem(index) as BrushElement; }
			set { SetItem(index, value); }
		}
		#endregion //Indexers

		#region FromKey
		/// <summary>
		/// Returns a specific <see cref="BrushElement"/> in the collection. 
		/// </summary>
		/// <param name="key">The key to search for.</param>
		/// <returns>The desired <see cref="BrushElement">brush element</see> if found; otherwise null.</returns>
		public virtual BrushElement FromKey(string key)
		{
			return base.FromKey(key) as BrushElement;
		}

		#endregion //FromKey
	}
	#endregion //BrushElementCollection
}
