// Stand-in for the control library's missing core (the gauge object model under
// Infragistics.UltraGauge.Resources), which no registry serves. Written from the calls of the
// present gauge files: the objects that hold a component and forward Invalidate to it, the keyed
// collections, the brush element base and the scene list that the renderer walks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The host of the gauge objects (the UltraGauge control).</summary>
	public interface IGaugeComponent
	{
		Rectangle Bounds { get; }
		ISite Site { get; }
		bool DesignMode { get; }
		SmoothingMode SmoothingMode { get; }
		TextRenderingHint TextRenderingHint { get; }
		GaugeCollection Gauges { get; }
		GaugeAnnotationCollection Annotations { get; }
		GaugeEffectCollection Effects { get; }
		void Invalidate();
		void OnRenderLabel(RenderLabelEventArgs e);
		void OnMarkerValueChanged(MarkerEventArgs e);
	}

	/// <summary>An object of the gauge that knows its component and has it repainted on a change.</summary>
	public abstract class GaugeAppearanceObject
	{
		private IGaugeComponent _GaugeComponent;

		protected GaugeAppearanceObject(IGaugeComponent gaugeComponent)
		{
			_GaugeComponent = gaugeComponent;
		}

		protected internal IGaugeComponent GaugeComponent
		{
			get { return _GaugeComponent; }
		}

		protected internal virtual void SetComponent(IGaugeComponent gaugeComponent)
		{
			_GaugeComponent = gaugeComponent;
		}

		/// <summary>Asks the component, if there is one, to repaint.</summary>
		protected internal void Invalidate()
		{
			if (_GaugeComponent != null)
				_GaugeComponent.Invalidate();
		}

		internal virtual bool ShouldSerialize()
		{
			return false;
		}

		/// <summary>The order in which a designer writes the properties; null leaves it to the designer.</summary>
		protected virtual string[] SortedPropertyNames
		{
			get { return null; }
		}

		/// <summary>The type converter that the gauge's value converters derive from.</summary>
		public class GaugeAppearanceObjectTypeConverter : ExpandableObjectConverter
		{
			protected virtual InstanceDescriptor CreateInstanceDescriptor(object value)
			{
				return null;
			}
		}
	}

	/// <summary>An object that can be held, by index and key, in a <see cref="GaugeCollectionBase"/>.</summary>
	public abstract class GaugeCollectionObject : GaugeAppearanceObject
	{
		private string _Key;

		protected GaugeCollectionObject(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public virtual string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}

		protected internal virtual GaugeCollectionObject OnClone()
		{
			return (GaugeCollectionObject)this.MemberwiseClone();
		}
	}

	/// <summary>An ordered, keyed collection of gauge objects that hands its component on to its items.</summary>
	public abstract class GaugeCollectionBase : GaugeAppearanceObject, IEnumerable
	{
		private List<GaugeCollectionObject> _Items = new List<GaugeCollectionObject>();

		protected GaugeCollectionBase(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public int Count
		{
			get { return _Items.Count; }
		}

		protected virtual int AddItem(GaugeCollectionObject obj)
		{
			if (obj != null && this.GaugeComponent != null)
				obj.SetComponent(this.GaugeComponent);
			_Items.Add(obj);
			return _Items.Count - 1;
		}

		protected virtual GaugeCollectionObject GetItem(int index)
		{
			return _Items[index];
		}

		protected virtual void SetItem(int index, GaugeCollectionObject obj)
		{
			if (obj != null && this.GaugeComponent != null)
				obj.SetComponent(this.GaugeComponent);
			_Items[index] = obj;
		}

		/// <summary>Returns the first item with the key, or null.</summary>
		public virtual GaugeCollectionObject FromKey(string key)
		{
			foreach (GaugeCollectionObject item in _Items)
			{
				if (item != null && item.Key == key)
					return item;
			}
			return null;
		}

		public virtual void Clear()
		{
			_Items.Clear();
		}

		public virtual void Reset()
		{
			this.Clear();
		}

		/// <summary>Returns a collection of the same type holding clones of the items.</summary>
		public virtual object Clone()
		{
			GaugeCollectionBase clone = (GaugeCollectionBase)this.MemberwiseClone();
			clone._Items = new List<GaugeCollectionObject>();
			foreach (GaugeCollectionObject item in _Items)
				clone._Items.Add(item == null ? null : item.OnClone());
			return clone;
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal override bool ShouldSerialize()
		{
			return _Items.Count > 0;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			foreach (GaugeCollectionObject item in _Items)
			{
				if (item != null)
					item.SetComponent(gaugeComponent);
			}
		}
	}

	/// <summary>Base of the brushes: the bounds, their measure and the rotation that the renderer applies.</summary>
	public abstract class BrushElement : GaugeCollectionObject
	{
		private Rectangle _RelativeBounds = Rectangle.Empty;
		private Measure _RelativeBoundsMeasure;
		private Rectangle _RelativeClipBounds = Rectangle.Empty;
		private Measure _RelativeClipBoundsMeasure;
		private float _Rotation;

		protected BrushElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public abstract Brush GetBrush(RectangleF bounds);

		public virtual Rectangle RelativeBounds
		{
			get { return _RelativeBounds; }
			set { _RelativeBounds = value; this.Invalidate(); }
		}

		public virtual Measure RelativeBoundsMeasure
		{
			get { return _RelativeBoundsMeasure; }
			set { _RelativeBoundsMeasure = value; this.Invalidate(); }
		}

		public virtual Rectangle RelativeClipBounds
		{
			get { return _RelativeClipBounds; }
			set { _RelativeClipBounds = value; this.Invalidate(); }
		}

		public virtual Measure RelativeClipBoundsMeasure
		{
			get { return _RelativeClipBoundsMeasure; }
			set { _RelativeClipBoundsMeasure = value; this.Invalidate(); }
		}

		public virtual float Rotation
		{
			get { return _Rotation; }
			set { _Rotation = value; this.Invalidate(); }
		}

		internal override bool ShouldSerialize()
		{
			return _RelativeBounds != Rectangle.Empty || _RelativeClipBounds != Rectangle.Empty || _Rotation != 0f
				|| _RelativeBoundsMeasure != Measure.Pixels || _RelativeClipBoundsMeasure != Measure.Pixels;
		}
	}

	/// <summary>A brush made of several brush elements, each filled in turn by the renderer.</summary>
	public class BrushElementGroup : BrushElement
	{
		private readonly BrushElementCollection _BrushElements = new BrushElementCollection();

		public BrushElementGroup() : base(null)
		{
		}

		public BrushElementCollection BrushElements
		{
			get { return _BrushElements; }
		}

		public override Brush GetBrush(RectangleF bounds)
		{
			return null;
		}
	}

	/// <summary>The scene: the primitives of one paint, in drawing order.</summary>
	public class PrimitiveCollection : IEnumerable
	{
		private readonly List<Primitive> _Items = new List<Primitive>();
		private readonly IGaugeComponent _GaugeComponent;

		public PrimitiveCollection(IGaugeComponent gaugeComponent)
		{
			_GaugeComponent = gaugeComponent;
		}

		public IGaugeComponent GaugeComponent
		{
			get { return _GaugeComponent; }
		}

		public int Count
		{
			get { return _Items.Count; }
		}

		public Primitive this[int index]
		{
			get { return _Items[index]; }
		}

		/// <summary>Adds the primitive; null (such as a shadow that a shadow does not get) is left out.</summary>
		public int Add(Primitive primitive)
		{
			if (primitive == null)
				return -1;
			_Items.Add(primitive);
			return _Items.Count - 1;
		}

		public int IndexOf(Primitive primitive)
		{
			return _Items.IndexOf(primitive);
		}

		public void Clear()
		{
			_Items.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		/// <summary>Returns a new collection with the primitives in reverse order (topmost first).</summary>
		public static PrimitiveCollection Reverse(PrimitiveCollection scene)
		{
			PrimitiveCollection reversed = new PrimitiveCollection(scene.GaugeComponent);
			reversed._Items.AddRange(scene._Items);
			reversed._Items.Reverse();
			return reversed;
		}
	}

	/// <summary>A gauge object that belongs to an axis.</summary>
	public interface IHaveAxis
	{
		Axis GetAxis();
	}

	public enum Measure
	{
		Pixels,
		Percent
	}

	public enum SegmentMode
	{
		SevenSegment,
		FourteenSegment
	}

	public enum GaugeImageType
	{
		Png,
		Jpg,
		Gif,
		Bmp
	}

	public delegate void GaugePrimitiveMouseEventHandler(object sender, GaugePrimitiveMouseEventArgs e);
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void MarkerEventHandler(object sender, MarkerEventArgs e);
	public delegate void RenderLabelEventHandler(object sender, RenderLabelEventArgs e);

	/// <summary>The gauge's string table. Its resources are not in the project, so a name stands for its text.</summary>
	internal static class SR
	{
		public static string GetString(string name)
		{
			return name;
		}
	}
}

namespace Infragistics.UltraGauge
{
	/// <summary>A description given by the name of a string of the gauge's string table (SR). It sits in the
	/// namespace around the gauge's resources, so that the control, which imports Infragistics.Shared too,
	/// takes that library's attribute of the same name without ambiguity.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string name) : base(Resources.SR.GetString(name))
		{
		}
	}
}

namespace Infragistics.UltraGauge.Resources.Editor
{
	/// <summary>Holds the namespace that the gauge files import; the design-time editors are not part of the program.</summary>
	internal static class DesignTimeEditors
	{
	}
}

namespace Infragistics.UltraGauge.Shared
{
	/// <summary>Holds the namespace that the gauge files import.</summary>
	internal static class SharedGaugeTypes
	{
	}
}

namespace Infragistics.UltraGauge.Render3D
{
	/// <summary>Holds the namespace that the gauge files import; no 3D rendering is part of the program.</summary>
	internal static class Render3DTypes
	{
	}
}
