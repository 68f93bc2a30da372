using System.Drawing;
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources.Editor;
using Infragistics.Shared;

namespace Infragistics.UltraGauge.Resources
{
	#region MultiStopRadialGradientBrushElement

	/// <summary>
	/// A <see cref="BrushElement"/> derivative that creates a brush with multiple color stops (a <see cref="ColorStopCollection"/>) 
	/// that radiate out from a given <see cref="RadialGradientBrushElementBase.CenterPoint"/>.
	/// </summary>
	public class MultiStopRadialGradientBrushElement : RadialGradientBrushElementBase
	{
		#region Member Variables

		private ColorStopCollection _ColorStops;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public MultiStopRadialGradientBrushElement() : this(null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected internal MultiStopRadialGradientBrushElement(IGaugeComponent gaugeComponent ) : base(gaugeComponent)
		{
			this._ColorStops = new ColorStopCollection(gaugeComponent);
		}
		#endregion //Constructor

		#region Properties

		#region ColorStops
		/// <summary>
		/// Gets the <see cref="ColorStopCollection">color stops</see> and their corresponding locations to be used for the blend. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_MultiStopRadialGradientBrushElement_ColorStops")]
		public virtual ColorStopCollection ColorStops
		{
			get { return this._ColorStops; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeColorStops()
		{
			if (this._ColorStops != null)
				return this._ColorStops.ShouldSerialize();

			return false;
		}
		#endregion //ColorStops
		#endregion //Properties

		#region Methods

		#region Public Members

		#region GetBrush
		/// <summary>
		/// Returns a System.Drawing.Drawing2D.PathGradientBrush according to the values of the properties of the brush element.
		/// </summary>
		/// <param name="bounds">The region that will be filled.</param>
		/// <returns>The brush.</returns>
		public override Brush GetBrush(RectangleF bounds)
		{
			// The path is disposed when the block ends; the brush returned has already taken its
			// shape, and the caller owns and must dispose it.
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(bounds);

				PathGradientBrush newBrush = new PathGradientBrush(path);

				// GetColorBlend works on a fixed clone, so with two or more stops the positions
				// always start at 0 and end at 1.
				ColorBlend colors = ColorStops.GetColorBlend();

				// When the blend is unusable (fewer than two stops), the brush falls back to fully
				// transparent rather than throwing.
				if (colors.Colors.Length < 2 || colors.Positions.Length < 2 ||
					colors.Positions[0] != 0 || colors.Positions[colors.Positions.Length - 1] != 1)
				{
					newBrush.CenterColor = Color.Transparent;
					newBrush.SurroundColors = new Color[] { Color.Transparent };
				}
				else
				{
					// A fresh blend is built here rather than reusing the one checked above.
					newBrush.InterpolationColors = ColorStops.GetColorBlend();
				}
                    
				newBrush.FocusScales = this.FocusScales;

				// Pixel centers are offsets from the top-left of bounds, while percent centers
				// scale with the bounds. For example, with a width of 200, X = 75 gives an offset
				// of 150.
				if (this.CenterPointMeasure == Measure.Pixels)
					newBrush.CenterPoint = new PointF(bounds.Left + this.CenterPoint.X, bounds.Top + this.CenterPoint.Y);
				else
					newBrush.CenterPoint = new PointF(bounds.Left + bounds.Width * (this.CenterPoint.X / 100.0f), bounds.Top + bounds.Height * (this.CenterPoint.Y / 100.0f));
                    

				return newBrush; 
			}
		}
		#endregion //GetBrush

		#region Clone
		/// <summary>
		/// Returns a new <see cref="MultiStopRadialGradientBrushElement"/> with the same properties as this one.
		/// </summary>
		/// <returns>A <see cref="MultiStopRadialGradientBrushElement"/> with the same properties as this one.</returns>
		public virtual MultiStopRadialGradientBrushElement Clone()
		{
			MultiStopRadialGradientBrushElement newBE = new MultiStopRadialGradientBrushElement();
			newBE.CenterPoint = this.CenterPoint;
			newBE.CenterPointMeasure = this.CenterPointMeasure;
			// The stop collection is deep-cloned so the copy does not share stops with the
			// original.
			newBE._ColorStops = this.ColorStops.Clone() as ColorStopCollection;
			newBE.FocusScales = this.FocusScales;
			newBE.Key = this.Key;
			newBE.RelativeBounds = this.RelativeBounds;
			newBE.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
			newBE.RelativeClipBounds = this.RelativeClipBounds;
			newBE.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
			newBE.Rotation = this.Rotation;

			newBE.SetComponent(this.GaugeComponent);

			return newBE;
		}
		#endregion //Clone

		#region Internal Members

		#region OnClone
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}
		#endregion //OnClone

		#region SetComponent
		/// <summary>
		/// Sets the GaugeComponent
		/// </summary>
		/// <param name="gaugeComponent">The new gauge component</param>
		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);

			// Keeps the stop collection attached to the same gauge component as this element.
			this.ColorStops.SetComponent(this.GaugeComponent);
		}
		#endregion //SetComponent

		#region ShouldSerialize

		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize())
				return true;

			if (this.ShouldSerializeColorStops())
				return true;

			return false;
		}

		#endregion //ShouldSerialize
		#endregion //Internal Members

		#endregion //Public Members

		#endregion //Methods
	}

	#endregion //MultiStopRadialGradientBrushElement
}
