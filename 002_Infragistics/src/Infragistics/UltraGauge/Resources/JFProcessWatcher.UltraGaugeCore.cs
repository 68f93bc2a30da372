using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources.Render;


namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// UltraGauge Core - Render and interact with the Scene Graph.
	/// </summary>
	internal sealed class UltraGaugeCore
	{
		#region Member variables

		private IGaugeComponent _GaugeComponent;

		#endregion Member variables

		#region Constructor
		public UltraGaugeCore(IGaugeComponent gaugeComponent)
		{
			_GaugeComponent = gaugeComponent;
		}
		#endregion //Constructor

		#region Methods

		#region Render(...)

		public void Render(Graphics graphics, Size size, PrimitiveCollection scene)
		{
			// The actual rendering operation. An IGaugeComponent will call this
			// at a time it deems appropriate.

			// If the SmoothingMode is Default, set the graphic's smoothing mode to
			// AntiAlias; in this way, we get smooth rendering by default. This behavior can
			// be controlled by changing the SmoothingMode component property to something
			// other than Default.
			if (GaugeComponent.SmoothingMode == SmoothingMode.Default)
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
			else
				graphics.SmoothingMode = GaugeComponent.SmoothingMode;

			// Text hinting is copied as is, unlike SmoothingMode, so Default here means the system
			// setting.
			graphics.TextRenderingHint = GaugeComponent.TextRenderingHint;

			// First, set up a bounds rectangle that represents the area within which
			// the Scene must be rendered. This is simply a rectangle of the given Size
			// starting at Point.Empty.
			Rectangle bounds = new Rectangle(Point.Empty,size);

			// If there are no Gauges in the collection, draw an appropriate message.

			if (GaugeComponent.Gauges.Count == 0 &&
				GaugeComponent.Site != null && GaugeComponent.Site.DesignMode)
			{
				graphics.DrawString(SR.GetString("SR_No_Gauge_Present"),
					Text.FONT_DEFAULT, Brushes.Black, bounds);
			}

			// For each Gauge in the GaugeComponent, set it up with the given Bounds
			// rectangle, and then have it add itself to the Scene Graph. The gauge
			// itself will add all of its children (other gauges, needles, labels, tickmarks,
			// and ranges) to the Scene Graph.

			foreach (Gauge g in GaugeComponent.Gauges) 
			{
				if (g.Visible)
				{
					// Every visible gauge gets the same full bounds, so gauges overlap unless each
					// one places itself within them.
					g.RenderBounds = bounds;
					// Order matters: gauges fill the scene first, annotations are added after
					// them, and effects run last so they see every primitive.
					g.FillSceneGraph(scene);
				}
			}

			// Next, for each GaugeAnnotation in the component, allow it to add
			// itself to the Scene Graph.

			foreach(GaugeAnnotation ga in GaugeComponent.Annotations)
			{
				if (ga.Visible)
					ga.Render(scene, bounds);
			}

			// Now apply all visual effects
			foreach (GaugeEffect ge in GaugeComponent.Effects)
			{
				// Effects change the scene in place and must run before the renderer walks it; a
				// disabled effect is skipped, not removed.
				if (ge.Enabled)
					ge.Apply(scene);
			}

			// Now that all objects have added themselves to the Scene Graph, it's
			// time to render the Scene Graph.

			GraphicsRenderer renderer = new GraphicsRenderer();
			// The scene passed in is only added to here, never cleared, so the caller must hand
			// over an empty collection for each paint.
			renderer.Render(scene, graphics, GaugeComponent.DesignMode);
		}

		private IGaugeComponent GaugeComponent
		{
			get
			{
				return _GaugeComponent;
			}
		}

		#endregion //Render(...)

		#endregion //Methods
	}
}
