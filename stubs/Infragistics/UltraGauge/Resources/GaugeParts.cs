// Stand-in for the control library's missing core (the radial and linear gauge parts, labels,
// effects, annotations and design interaction that the present gauge files name), which no
// registry serves. Plain: the time logger shows a digital gauge only, which never draws these.
using System;
using System.Drawing;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The look of a scale's labels.</summary>
	public abstract class LabelAppearance : GaugeAppearanceObject
	{
		private readonly BrushElementCollection _BrushElements = new BrushElementCollection();
		private Font _Font = Text.FONT_DEFAULT;
		private string _FormatString = "<DATA_VALUE>";
		private double _RotationAngle;

		protected LabelAppearance(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public virtual BrushElement BrushElement
		{
			get { return _BrushElements.Count > 0 ? _BrushElements[0] : null; }
			set
			{
				_BrushElements.Clear();
				_BrushElements.Add(value);
				this.Invalidate();
			}
		}

		public virtual Font Font
		{
			get { return _Font; }
			set { _Font = value; this.Invalidate(); }
		}

		public virtual string FormatString
		{
			get { return _FormatString; }
			set { _FormatString = value; this.Invalidate(); }
		}

		public virtual double RotationAngle
		{
			get { return _RotationAngle; }
			set { _RotationAngle = value; this.Invalidate(); }
		}

		public abstract LabelAppearance Clone();
	}

	/// <summary>A round gauge; this stand-in draws only the background of <see cref="Gauge"/>.</summary>
	public class RadialGauge : Gauge
	{
		private readonly RadialGaugeScaleCollection _Scales;

		public RadialGauge() : base(null)
		{
			_Scales = new RadialGaugeScaleCollection(null);
		}

		public virtual RadialGaugeScaleCollection Scales
		{
			get { return _Scales; }
		}

		/// <summary>No dial is kept by this stand-in.</summary>
		public virtual object Dial
		{
			get { return null; }
		}

		/// <summary>The dial fills the gauge's render bounds.</summary>
		public virtual Rectangle GetDialBounds(object dial)
		{
			return this.RenderBounds;
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			_Scales.SetComponent(gaugeComponent);
		}
	}

	/// <summary>The scales of a <see cref="RadialGauge"/>.</summary>
	public class RadialGaugeScaleCollection : GaugeCollectionBase
	{
		protected internal RadialGaugeScaleCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public RadialGaugeScale this[int index]
		{
			get { return GetItem(index) as RadialGaugeScale; }
		}
	}

	/// <summary>A needle of a radial scale, which the user may drag.</summary>
	public abstract class RadialGaugeNeedle : RadialGaugeMarker
	{
		private bool _AllowDrag;

		protected RadialGaugeNeedle(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public virtual bool AllowDrag
		{
			get { return _AllowDrag; }
			set { _AllowDrag = value; }
		}
	}

	/// <summary>The markers of a <see cref="RadialGaugeScale"/>.</summary>
	public class RadialGaugeMarkerCollection : GaugeMarkerCollection
	{
		protected internal RadialGaugeMarkerCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public RadialGaugeMarker this[int index]
		{
			get { return GetItem(index) as RadialGaugeMarker; }
		}

		internal void SetScale(RadialGaugeScale scale)
		{
			foreach (RadialGaugeMarker marker in this)
				marker.SetScale(scale);
		}
	}

	/// <summary>A range of a radial scale.</summary>
	public abstract class RadialGaugeRange : GaugeRange
	{
		protected RadialGaugeRange(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
	}

	/// <summary>The ranges of a <see cref="RadialGaugeScale"/>.</summary>
	public class RadialGaugeRangeCollection : GaugeRangeCollection
	{
		protected internal RadialGaugeRangeCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		internal void SetScale(RadialGaugeScale scale)
		{
			foreach (RadialGaugeRange range in this)
				range.SetScale(scale);
		}
	}

	/// <summary>A scale of a <see cref="LinearGauge"/>.</summary>
	public abstract class LinearGaugeScale : GaugeScale
	{
		protected LinearGaugeScale(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
	}

	/// <summary>The scales of a <see cref="LinearGauge"/>.</summary>
	public class LinearGaugeScaleCollection : GaugeCollectionBase
	{
		protected internal LinearGaugeScaleCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		internal void SetGauge(LinearGauge gauge)
		{
			foreach (LinearGaugeScale scale in this)
				scale.SetGauge(gauge);
		}
	}

	/// <summary>A visual effect applied to the whole scene after the gauges have filled it.</summary>
	public abstract class GaugeEffect : GaugeCollectionObject
	{
		private bool _Enabled = true;

		protected GaugeEffect(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public virtual bool Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; this.Invalidate(); }
		}

		public abstract void Apply(PrimitiveCollection scene);
	}

	/// <summary>The effects of the control.</summary>
	public class GaugeEffectCollection : GaugeCollectionBase
	{
		protected internal GaugeEffectCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
	}

	/// <summary>Something drawn over the gauges.</summary>
	public abstract class GaugeAnnotation : GaugeCollectionObject
	{
		private bool _Visible = true;

		protected GaugeAnnotation(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}

		public virtual bool Visible
		{
			get { return _Visible; }
			set { _Visible = value; this.Invalidate(); }
		}

		public abstract void Render(PrimitiveCollection scene, Rectangle bounds);
	}

	/// <summary>The annotations of the control.</summary>
	public class GaugeAnnotationCollection : GaugeCollectionBase
	{
		protected internal GaugeAnnotationCollection(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
	}

	/// <summary>What the designer has selected; outside a designer nothing is.</summary>
	public class DesignInteraction
	{
		private object _SelectedObject;

		public DesignInteraction(IGaugeComponent gaugeComponent)
		{
		}

		public virtual object SelectedObject
		{
			get { return _SelectedObject; }
			set { _SelectedObject = value; }
		}

		public virtual void Reset()
		{
			_SelectedObject = null;
		}
	}

	public enum RadialLabelOrientation
	{
		Horizontal,
		AlignWithTangent,
		Outward
	}

	public enum LinearOrientation
	{
		Horizontal
	}

	public enum LinearTickmarkZPosition
	{
		BelowMarkers
	}
}
