using System;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Data;

namespace Infragistics.UltraGauge.Resources
{
	#region ColorStop
	/// <summary>
	/// Represents a specific color and position within a <see cref="ColorStopCollection"/>.
	/// </summary>
	public class ColorStop : GaugeCollectionObject
	{
		#region Member Variables

		private Color _Color = Color.Empty;
		private float _Stop;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Initializes a <see cref="ColorStop"/> instance.
		/// </summary>
		public ColorStop() : this(null)
		{
		}

		/// <summary>
		/// Initializes a <see cref="ColorStop"/> instance.
		/// </summary>
		protected internal ColorStop(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region Properties

		#region Color
		/// <summary>
		/// Gets or sets the color indicated by this <see cref="ColorStop"/>.
		/// </summary>
		[LocalizedDescription("SR_ColorStop_Color")]
		[DefaultValue(typeof(Color), "")]
		public virtual Color Color
		{
			// Unlike Margin, setting this does not invalidate the gauge, so a redraw has to be
			// triggered by the caller.
			get { return _Color; }
			set
			{
				_Color = value;
			}
		}

		#endregion //Color

		#region Stop
		/// <summary>
		/// A percentage stop position for a color change.
		/// </summary>
		[DefaultValue(0f)]
		[LocalizedDescription("SR_ColorStop_Stop")]
		public virtual float Stop
		{
			get { return _Stop; }
			set
			{
				_Stop = value;
			}
		}

		#endregion //Stop
		#endregion //Properties

		#region Methods

		#region Clone
		/// <summary>
		/// Creates a copy of the current <see cref="ColorStop"/>.
		/// </summary>
		/// <returns>An independent <see cref="ColorStop"/>, with all properties set to the corresponding values of this instance.</returns>
		public virtual ColorStop Clone()
		{
			ColorStop clone = new ColorStop();
			clone.Color = this.Color;
			clone.SetComponent(this.GaugeComponent);
			clone.Key = this.Key;
			clone.Stop = this.Stop;

			return clone;
		}

		#endregion //Clone

		#region OnClone
		protected internal override GaugeCollectionObject OnClone()
		{
			return Clone();
		}
		#endregion //OnClone

		#region ShouldSerialize
		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize())
				return true;
			if (!_Color.IsEmpty)
				return true;
			// The defaults are an empty color and a stop of 0; anything else needs to be
			// persisted.
			if (_Stop != 0.0)
				return true;

			return false;
		}

		#endregion //ShouldSerialize
		#endregion //Methods
	}
	#endregion //ColorStop

	#region ColorStopCollection
	/// <summary>
	/// A strongly typed collection of <see cref="ColorStop"/> objects.
	/// </summary>
	[Editor("Infragistics.UltraGauge.Resources.Editor.ColorStopCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
	public class ColorStopCollection : GaugeCollectionBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="ColorStopCollection"/> instance.
		/// </summary>
		public ColorStopCollection() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new <see cref="ColorStopCollection"/> instance.
		/// </summary>
		protected internal ColorStopCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion //Constructor

		#region Indexer
		/// <summary>
		/// Gets or sets the ColorStop at the specified index.
		/// </summary>
		public new ColorStop this[int index]
		{
			get { return GetItem(index) as ColorStop; }
			set { List[index] = value; }
		}
		#endregion //Indexer

		#region ColorStopComparer
		/// <summary>
		/// Orders stops by ascending Stop. Nulls and non-ColorStop items compare as equal to
		/// everything, and because List.Sort is unstable, stops with equal Stop values may swap
		/// places.
		/// </summary>
		private class ColorStopComparer : System.Collections.IComparer
		{
			private static ColorStopComparer _Instance = new ColorStopComparer();

			int System.Collections.IComparer.Compare(object a, object b)
			{
				ColorStop c1 = a as ColorStop;
				ColorStop c2 = b as ColorStop;

				if (a == b || c1 == null || c2 == null)
					return 0;

				// Math.Sign turns the float difference into -1, 0 or 1, so small differences are
				// not lost by casting to int.
				return Math.Sign(c1.Stop - c2.Stop);
			}

			public static ColorStopComparer Instance
			{
				get { return _Instance; }
			}
		}
		#endregion //ColorStopComparer

		#region Methods

		#region Add
		/// <summary>
		/// Adds a <see cref="ColorStop"/> to the collection.
		/// </summary>
		/// <param name="colorStop">The color stop object to add.</param>
		/// <returns>The index of the color stop object just added to the collection.</returns>
		public int Add(ColorStop colorStop)
		{
			return base.AddItem(colorStop);
		}

		/// <summary>
		/// Adds a new <see cref="ColorStop"/> object to the collection with the specified color and stop values.
		/// </summary>
		/// <param name="color">The color indicated by the color stop object.</param>
		/// <param name="stop">The value indicating the color stop. To the right of the value is <paramref name="color"/>. 
		/// To the left of the value is the color of an adjacent color stop, or the unalternated color of the rest of the track if this is the only color stop.</param>
		/// <returns>The index of the color stop object just added to the collection.</returns>
		public int Add(Color color, float stop)
		{
			ColorStop colorStop = new ColorStop();
			colorStop.Color = color;
			colorStop.Stop = stop;

			return this.Add(colorStop);
		}

		/// <summary>
		/// Adds a new <see cref="ColorStop"/> object at the specified stop to the collection, interpolating the color if appropriate.
		/// </summary>
		/// <param name="stop">The stop position of the new color stop.</param>
		/// <returns>The index of the new color stop after sorting.</returns>
		public int Add(float stop)
		{
			ColorStop colorStop = new ColorStop();
			colorStop.Stop = stop;

			base.AddItem(colorStop);

			this.Sort();

			int index = this.IndexOf(colorStop);
			if (index == 0 || index == this.Count - 1)
				return index;

			ColorStop cLeft = this[index - 1];
			ColorStop cRight = this[index + 1];

			float mRange = cRight.Stop - cLeft.Stop;
			// If both neighbours share the same Stop, mRange is 0 and rPos becomes NaN or
			// infinity.
			float rPos = (stop - cLeft.Stop) / mRange;

			// Linear blend of each channel. For example, with left R = 0, right R = 200 and rPos =
			// 0.25, the result is R = 50. Alpha is always 255.
			byte newR = (byte)(cLeft.Color.R + rPos * (cRight.Color.R - cLeft.Color.R));
			byte newG = (byte)(cLeft.Color.G + rPos * (cRight.Color.G - cLeft.Color.G));
			byte newB = (byte)(cLeft.Color.B + rPos * (cRight.Color.B - cLeft.Color.B));
			colorStop.Color = Color.FromArgb(newR, newG, newB);

			return index;
		}
		#endregion //Add

		#region IndexOf
		/// <summary>
		/// Returns the index of the specified <see cref="ColorStop"/> object.
		/// </summary>
		/// <param name="colorStop">The <see cref="ColorStop"/> object for which to find the index.</param>
		/// <returns>The index of the color stop, or -1 if it is not in the collection.</returns>
		public int IndexOf(ColorStop colorStop)
		{
			return this.List.IndexOf(colorStop);
		}
		#endregion //IndexOf

		#region Remove
		/// <summary>
		/// Removes the specified <see cref="ColorStop"/> from the collection.
		/// </summary>
		/// <param name="colorStop">The color stop object to remove.</param>
		public void Remove(ColorStop colorStop)
		{
			this.List.Remove(colorStop);
		}
		#endregion //Remove

		#region Implementation Methods

		#region GetColorArray
		/// <summary>
		/// Returns an array of sorted <see cref="Color">colors</see> in the gradient.
		/// </summary>
		/// <returns>An array of <see cref="Color"/>.</returns>
		public virtual Color[] GetColorArray()
		{
			Color[] colors = new Color[this.Count];
			for (int i = 0; i < this.Count; i++)
				colors[i] = this[i].Color;

			return colors;
		}
		#endregion //GetColorArray

		#region GetStopArray
		/// <summary>
		/// Returns an array of sorted color stop percentages in the gradient.
		/// </summary>
		/// <returns>An array of color stops.</returns>
		public virtual float[] GetStopArray()
		{
			float[] stops = new float[this.Count];
			for (int i = 0; i < this.Count; i++)
				stops[i] = this[i].Stop;

			return stops;
		}
		#endregion //GetStopArray

		#region GetColorBlend
		/// <summary>
		/// Returns a <see cref="ColorBlend"/> for a multi-color gradient based on the current color stops in the collection.
		/// </summary>
		/// <returns>A <see cref="ColorBlend"/> of colors and their corresponding stops.</returns>
		public virtual ColorBlend GetColorBlend()
		{
			// Fix runs on a clone, so the user's stops are never rescaled.
			ColorStopCollection colorStops = this.Clone() as ColorStopCollection;
			colorStops.Fix();

			ColorBlend newBlend = new ColorBlend();
			newBlend.Colors = colorStops.GetColorArray();
			newBlend.Positions = colorStops.GetStopArray();

			return newBlend;
		}
		#endregion //GetColorBlend

		#region Fix
		/// <summary>
		/// Correctly scale the collection for proper blending.
		/// </summary>
		public virtual void Fix()
		{
			// With fewer than two stops nothing changes, and GetBrush then treats the blend as
			// unusable.
			if (this.Count < 2)
				return;

			// Move the lowest stop to 0 and the highest stop to 1.
			ColorStop lowestStopColor = null;
			ColorStop highestStopColor = null;

			foreach (ColorStop cs in this)
			{
				if(lowestStopColor == null || lowestStopColor.Stop > cs.Stop)
					lowestStopColor = cs;

				if (highestStopColor == null || highestStopColor.Stop < cs.Stop)
					highestStopColor = cs;
			}

			// Stops outside 0 to 1 are first rescaled linearly, so 20, 50, 80 becomes 0, 0.5, 1.
			// Stops within 0 to 1 keep their values; only the lowest and highest move to 0 and 1.
			if (lowestStopColor != null)
			{
				float low = lowestStopColor.Stop;
				float range = highestStopColor.Stop - low;
				if (range > 0 && (low < 0f || highestStopColor.Stop > 1f))
				{
					foreach (ColorStop cs in this)
						cs.Stop = (cs.Stop - low) / range;
				}
				lowestStopColor.Stop = 0.0f;
			}
			if (highestStopColor != null)
				highestStopColor.Stop = 1.0f;

			// Sorting keeps the color and position arrays in step and ascending, which ColorBlend
			// requires.
			this.Sort();
		}
		#endregion //Fix

		#region Sort
		/// <summary>
		/// Sorts colors and stop values in an ascending order.
		/// </summary>
		public virtual void Sort()
		{
			this.List.Sort(ColorStopComparer.Instance);
		}
		#endregion //Sort
		#endregion //Implementation Methods
		#endregion //Methods

		#region GetTable
		/// <summary>
		/// For designTime support.
		/// </summary>
		/// <returns>A table with one row per color stop.</returns>
		public virtual DataTable GetTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Color", typeof(Color));
			table.Columns.Add("Stop", typeof(float));

			for (int i = 0; i < this.Count; i++)
				table.Rows.Add(new object[] { this[i].Color, this[i].Stop });

			return table;
		}

		#endregion //GetTable

		#region FromKey
		/// <summary>
		/// Returns a specific <see cref="ColorStop"/> in the collection.
		/// </summary>
		/// <param name="key">The key to search for.</param>
		/// <returns>The desired <see cref="ColorStop">color stop</see> if found; otherwise null. If more than one ColorStop has the same key the method returns the first ColorStop.</returns>
		public virtual ColorStop FromKey(string key)
		{
			return base.FromKey(key) as ColorStop;
		}

		#endregion //FromKey

	}
	#endregion //ColorStopCollection
}
