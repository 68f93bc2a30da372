using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The LinearBarMarker class is an extended type of <see cref="GaugeMarker"/> class to store properties for gauge markers of type bar.
	/// </summary>
	public class LinearGaugeBarMarker : LinearGaugeMarker, IHaveAxis
	{
		#region Private Vars

		/// <summary>
		/// StartExtent, OuterExtent, InnerExtent, BulbSpan and SegmentSpan are percentages of the
		/// scale or gauge bounds, not pixels.
		/// </summary>
		private double _StartExtent;
		private double _BulbSpan;
		private LinearGaugeBarMarkerBackground _Background;
		private double _SegmentSpan = 100;
		private double _OuterExtent = 55;
		private double _InnerExtent = 45;

		#endregion // Private Vars

		#region Constructor
		/// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="LinearGaugeBarMarker"/> class.
		/// </summary>
		public LinearGaugeBarMarker()
			: this(null)
		{
		}

		/// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="LinearGaugeBarMarker"/> class.
		/// </summary>
		protected internal LinearGaugeBarMarker(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
			// The background is created on the same gauge component as the marker, so both render
			// and serialize together.
			_Background = new LinearGaugeBarMarkerBackground(gaugeComponent);
		}
		#endregion // Constructor

		#region Base Class Overrides

		Axis IHaveAxis.GetAxis()
		{
			return this.Scale.Axis;
		}

		/// <summary>
		/// Builds the rounded bar: a circle whose diameter is BulbSpan percent of the gauge height
		/// (horizontal) or width (vertical), joined to the straight part of the bar. Returns null
		/// when the circle has no area, for example when BulbSpan is 0.
		/// </summary>
		private Path GetBulbPath(int top, int bottom, int left, int right, Rectangle gaugeBounds, LinearOrientation orientation)
		{
			Path path = new Path();
			path.GraphicsPath = new GraphicsPath();

			if (orientation == LinearOrientation.Horizontal)
			{
				// For example, with BulbSpan 20 and a gauge height of 200, the radius is 20 pixels
				// and the circle sits against the bar's left edge.
				double radius = (this.BulbSpan / 100) * gaugeBounds.Height / 2;
				PointF bulbCenter = new PointF((float)(left + radius), (float)(top + (bottom - top) / 2.0));
				Point bulbTopLeft = new Point((int)(bulbCenter.X - radius), (int)(bulbCenter.Y - radius));
				Rectangle bulbRect = new Rectangle(bulbTopLeft.X, bulbTopLeft.Y, (int)(2 * radius), (int)(2 * radius));

				if (bulbRect.Height <= 0 || bulbRect.Width <= 0)
					return null;

				// The bar reaches past the circle. The arc goes around the back of the circle and
				// straight lines run out to the bar's right end.
				if (right >= bulbRect.Right)
				{
					int barThickness = bottom - top;
					// This is the distance from the circle centre to the chord where the bar's
					// edges meet the circle. With a bar thickness of 20 and a radius of 20 it is
					// sqrt(400 - 100), about 17.3. A bar thicker than the circle gives NaN here.
					double chordCenterRadiusHypot = Math.Sqrt(Math.Pow(radius, 2) - (Math.Pow(barThickness, 2) / 4));

					PointF pf1 = new PointF((int)(bulbCenter.X + chordCenterRadiusHypot),
						(bulbCenter.Y + barThickness / 2));
					PointF pf2 = new PointF((int)(bulbCenter.X + chordCenterRadiusHypot),
						(bulbCenter.Y - barThickness / 2));

					float sa = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf2, bulbCenter, radius, false));
					float ea = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf1, bulbCenter, radius, false));

					// The negative sweep runs the long way round the circle, leaving open the
					// chord where the straight part attaches.
					path.GraphicsPath.AddArc(bulbRect, sa, -(360.0f - (ea - sa)));

					path.GraphicsPath.AddLine(pf1, new Point(right, bottom));
					path.GraphicsPath.AddLine(new Point(right, bottom), new Point(right, top));
					path.GraphicsPath.AddLine(new Point(right, top), pf2);
				}
				else
				{
					// The value ends inside the circle, so the circle is cut off by a vertical
					// chord at the bar's right end.
					double chordCenterRadiusAB = bulbCenter.X - right;
					double chordCenterRadiusAC = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(chordCenterRadiusAB, 2));

					PointF pf1 = new PointF((int)(bulbCenter.X - chordCenterRadiusAB), (float)(bulbCenter.Y + chordCenterRadiusAC));
					PointF pf2 = new PointF((int)(bulbCenter.X - chordCenterRadiusAB), (float)(bulbCenter.Y - chordCenterRadiusAC));

					float sa = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf1, bulbCenter, radius, false));
					float ea = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf2, bulbCenter, radius, false));
					float sweepAngle;

					// The sign tells whether the circle centre lies to the right of the cut. The
					// angles and sweep are chosen so the arc keeps the part of the circle left of
					// the chord.
					if (chordCenterRadiusAB > 0)
					{
						sa += 180;
						ea += 180;
						sweepAngle = ea - sa;
					}
					else
					{
						sweepAngle = 360 - (sa - ea);
					}

					path.GraphicsPath.AddArc(bulbRect, sa, sweepAngle);
					path.GraphicsPath.AddLine(pf2, pf1);
				}
			}
			else
			{
				// The vertical case mirrors the horizontal one: the circle is sized from the width
				// and sits at the bar's bottom.
				double radius = (BulbSpan / 100) * gaugeBounds.Width / 2;
				PointF bulbCenter = new PointF((float)(left + (right - left) / 2.0), (float)(bottom - radius));
				Point bulbTopLeft = new Point((int)(bulbCenter.X - radius), (int)(bulbCenter.Y - radius));
				Rectangle bulbRect = new Rectangle(bulbTopLeft.X, bulbTopLeft.Y, (int)(2 * radius), (int)(2 * radius));

				if (bulbRect.Height <= 0 || bulbRect.Width <= 0)
					return null;

				// The bar's top is above the circle, so the arc wraps the bottom and lines run up
				// to the top.
				if (top <= bulbTopLeft.Y)
				{
					int barThickness = right - left;
					double chordCenterRadiusHypot = Math.Sqrt(Math.Pow(radius, 2) - (Math.Pow(barThickness, 2) / 4));

					PointF pf1 = new PointF(
						bulbCenter.X + barThickness / 2,
						(int)(bulbCenter.Y - chordCenterRadiusHypot));
					PointF pf2 = new PointF(
						bulbCenter.X - barThickness / 2,
						(int)(bulbCenter.Y - chordCenterRadiusHypot));

					// Angles from this reverse mapping are offset by 90 degrees from the ones
					// AddArc expects, hence the shift.
					float sa = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf2, bulbCenter, radius, true)) - 90.0f;
					float ea = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf1, bulbCenter, radius, true)) - 90.0f;

					path.GraphicsPath.AddArc(bulbRect, sa, (360.0f - (sa - ea)));

					path.GraphicsPath.AddLine(pf2, new Point(left, top));
					path.GraphicsPath.AddLine(new Point(left, top), new Point(right, top));
					path.GraphicsPath.AddLine(new Point(right, top), pf1);
				}
				else
				{
					// The top falls inside the circle, so a horizontal chord at the top cuts it.
					double chordCenterRadiusAB = top - bulbCenter.Y;
					double chordCenterRadiusAC = Math.Sqrt(Math.Pow(radius, 2) - Math.Pow(chordCenterRadiusAB, 2));

					PointF pf1 = new PointF((int)(bulbCenter.X + chordCenterRadiusAC),
						(int)(bulbCenter.Y + chordCenterRadiusAB));
					PointF pf2 = new PointF((int)(bulbCenter.X - chordCenterRadiusAC), (int)(bulbCenter.Y + chordCenterRadiusAB));

					float sa = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf1, bulbCenter, radius, false));
					float ea = (float)Geometry.RadianToDegree(Geometry.AngularToCartesianReverse(pf2, bulbCenter, radius, false));

					path.GraphicsPath.AddArc(bulbRect, sa, 180.0f - (sa - ea));
					path.GraphicsPath.AddLine(pf2, pf1);
				}
			}

			return path;
		}

		/// <summary>
		/// Computes the bar rectangle from the percentage extents, with the value end taken from
		/// Map. Horizontal example: bounds bottom 100, height 100, OuterExtent 55 and InnerExtent
		/// 45 give top 45 and bottom 55. In the vertical case InnerExtent and OuterExtent run from
		/// the left, and StartExtent runs up from the bottom.
		/// </summary>
		private Rectangle GetBounds(Rectangle gaugeBounds, LinearOrientation orientation)
		{
			int left, top, right, bottom;

			if (orientation == LinearOrientation.Horizontal)
			{
				left = (int)(gaugeBounds.Left + gaugeBounds.Width * (this.StartExtent / 100));
				top = (int)(gaugeBounds.Bottom - gaugeBounds.Height * (this.OuterExtent / 100));
				right = (int)this.Map(Value);
				bottom = (int)(gaugeBounds.Bottom - gaugeBounds.Height * (this.InnerExtent / 100));
			}
			else
			{
				left = (int)(gaugeBounds.Left + gaugeBounds.Width * (this.InnerExtent / 100));
				top = (int)this.Map(Value);
				right = (int)(gaugeBounds.Left + gaugeBounds.Width * (this.OuterExtent / 100));
				bottom = (int)(gaugeBounds.Bottom - gaugeBounds.Height * (this.StartExtent / 100));
			}

			// Width or height comes out negative when the mapped value lies before the start edge.
			return new Rectangle(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// Adds primitives to the FillSceneGraph for this element.
		/// </summary>
		/// <param name="scene">PrimitiveCollection of the scenegraph. </param>
		/// <param name="gaugeBounds">Rectangle defining the inside boundaries of the control.</param>
		public override void FillSceneGraph(PrimitiveCollection scene, Rectangle gaugeBounds)
		{
			// Nothing is drawn until the marker is attached to a scale on a linear gauge.
			if (this.Scale == null) return;
			LinearGauge gauge = this.Scale.Gauge as LinearGauge;
			if (gauge == null) return;

			Rectangle scaleBounds = Scale.GetScaleBounds(gaugeBounds);

			Rectangle rect = GetBounds(scaleBounds, gauge.Orientation);

			// The rounded shape is used only when BulbSpan exceeds the bar thickness, so the
			// default of 0 always draws plain boxes.
			if (BulbSpan > Math.Abs(this.OuterExtent - this.InnerExtent))
			{
				Path bulbPath = this.GetBulbPath(rect.Top, rect.Bottom, rect.Left, rect.Right, gaugeBounds, gauge.Orientation);

				Path bkPath;

				// The background shape stretches to the scale end, so the unfilled track shows
				// behind the bar.
				if (gauge.Orientation == LinearOrientation.Horizontal)
					bkPath = this.GetBulbPath(rect.Top, rect.Bottom, rect.Left, scaleBounds.Right, gaugeBounds, gauge.Orientation);
				else
					bkPath = this.GetBulbPath(scaleBounds.Top, rect.Bottom, rect.Left, rect.Right, gaugeBounds, gauge.Orientation);

				if (bkPath != null)
				{
					bkPath.Element = this.Background;
					bkPath.BrushElement = this.Background.BrushElement;
					bkPath.StrokeElement = this.Background.StrokeElement;
					scene.Add(bkPath);
				}


				if (bkPath != null)
				{
					bkPath.BrushElement = this.Background.BrushElement;
					bkPath.StrokeElement = this.Background.StrokeElement;

					scene.Add(bkPath);
				}

				// The bar is added after its background so it paints on top.
				if (bulbPath != null)
				{
					bulbPath.Element = this;
					bulbPath.BrushElement = this.BrushElement;
					bulbPath.StrokeElement = this.StrokeElement;
					scene.Add(bulbPath);
				}
			}
			else
			{
				Box box = new Box();
				box.Element = this;
				box.Bounds = rect;
				box.BrushElement = this.BrushElement;
				box.StrokeElement = this.StrokeElement;

				// This background box spans the whole scale length across the bar's thickness.
				Box bkBox = new Box();
				bkBox.Element = this.Background;
				bkBox.BrushElement = this.Background.BrushElement;
				bkBox.StrokeElement = this.Background.StrokeElement;

				Box[] ranges;

				if (gauge.Orientation == LinearOrientation.Horizontal)
				{
					double segmentPercentage = this.SegmentSpan / 100;
					// The segment ratio is SegmentSpan relative to the bar's share of the gauge
					// width. For example, SegmentSpan 10 with a bar half the gauge width gives
					// 0.2.
					double ratio = segmentPercentage / ((double)(box.Bounds.Width) / (double)(gaugeBounds.Width));
					ranges = box.Segment(ratio, Direction.Right);
					bkBox.Bounds = new Rectangle(scaleBounds.X, box.Bounds.Y, scaleBounds.Width, box.Bounds.Height);
					scene.Add(bkBox);
				}
				else
				{
					double segmentPercentage = this.SegmentSpan / 100;
					double ratio = segmentPercentage / ((double)(box.Bounds.Height) / (double)(gaugeBounds.Height));
					ranges = box.Segment(ratio, Direction.Upward);
					bkBox.Bounds = new Rectangle(box.Bounds.X, scaleBounds.Y, box.Bounds.Width, scaleBounds.Height);
					scene.Add(bkBox);
				}

				// Segment can return null, in which case only the background is drawn.
				if (ranges != null)
				{
					foreach (Box bar in ranges)
					{
						bar.Element = this;
						scene.Add(bar);
					}
				}
			}
		}

		#endregion Base Class Overrides

		#region Properties

		#region Public Properties
		/// <summary>
		/// Determines or specifies the span of the marker.
		/// </summary>
		[LocalizedDescription("SR_LinearGaugeBarMarker_SegmentSpan")]
		[DefaultValue(100.0)]
		public virtual double SegmentSpan
		{
			get { return this._SegmentSpan; }
			set
			{
				this._SegmentSpan = value;
				// Every setter invalidates, so the gauge repaints after any change.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the start extent of the marker.
		/// </summary>
		[LocalizedDescription("SR_LinearGaugeBarMarker_StartExtent")]
		[DefaultValue(0.0)]
		public virtual double StartExtent
		{
			get { return this._StartExtent; }
			set
			{
				this._StartExtent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the extent of the outer edge of the marker.
		/// </summary>
		[LocalizedDescription("SR_LinearGaugeBarMarker_OuterExtent")]
		[DefaultValue(55.0)]
		public virtual double OuterExtent
		{
			get { return this._OuterExtent; }
			set
			{
				this._OuterExtent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the extent of the inner edge of the marker.
		/// </summary>
		[LocalizedDescription("SR_LinearGaugeBarMarker_InnerExtent")]
		[DefaultValue(45.0)]
		public virtual double InnerExtent
		{
			get { return this._InnerExtent; }
			set
			{
				this._InnerExtent = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or specifies the extent of the rounded top of the marker. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The value specified must be between the outer and inner extents. When the BulbSpan is set, 
		/// the top of the bar will be rounded by the percentage of this value. The display will change from 
		/// a rectangular bar to a cap top marker.
		/// </p>
		/// <p class="note"><b>Note: </b> For the BulbSpan to take effect, there must be space below the rounded top of the marker. 
		/// In other words, the value specified for the BulbSpan property must be between the InnerSpan and the bottom of 
		/// the scale; otherwise, it will not make a difference.
		/// </p>
		/// <p class="note"><b>Note: </b>For a horizontal gauge, BulbSpan is measure from the InnerExent 
		/// of the bar outward towards the OuterExtent of the bar. For a vertical gauge, BulbSpan is measured
		/// from the right of the bar toward the left. 
		/// </p>
		/// </remarks>
		[LocalizedDescription("SR_LinearGaugeBarMarker_BulbSpan")]
		[DefaultValue(0.0)]
		public virtual double BulbSpan
		{
			get { return this._BulbSpan; }
			set
			{
				this._BulbSpan = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines or sets the background of this marker.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_LinearGaugeBarMarker_Background")]
		public virtual LinearGaugeBarMarkerBackground Background
		{
			get { return this._Background; }
		}

		#endregion // Public Properties

		#endregion Properties

		#region Methods
		/// <summary>
		/// Method for seralizing/deserializing design-time changes.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBackground()
		{
			// A missing background is never written to the designer file.
			return this._Background == null ? false : this._Background.ShouldSerialize();
		}


		/// <summary>
		/// Clones the current bar marker.
		/// </summary>
		/// <returns>The clone of this bar marker. </returns>
		public virtual LinearGaugeBarMarker Clone()
		{
			// The copy gets its own cloned brush, stroke and background rather than sharing this
			// marker's.
			LinearGaugeBarMarker copy = new LinearGaugeBarMarker();

			copy.InnerExtent = this.InnerExtent;
			copy.OuterExtent = this.OuterExtent;

			if (this.BrushElement != null)
				copy.BrushElement = this.BrushElement.OnClone() as BrushElement;
			if (this.StrokeElement != null)
				copy.StrokeElement = this.StrokeElement.Clone();

			copy.SegmentSpan = this.SegmentSpan;
			copy.StartExtent = this.StartExtent;
			copy._Background = this.Background.Clone();
			copy.Value = this.Value;
			copy.BulbSpan = this.BulbSpan;


			return copy;
		}

		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			// The background must follow the marker onto a new component or it keeps rendering
			// against the old one.
			this.Background.SetComponent(gaugeComponent);
		}

		/// <summary>
		/// Returns the string representation of the LinearGaugeBarMarker.
		/// </summary>
		public override string ToString()
		{
			// A non-empty Key takes precedence over the generated text.
			if (this.Key != null && this.Key.Length > 0)
				return this.Key;

			string text = SR.GetString("SR_Linear_Gauge_Bar_Marker");
			if (this.Value != null)
				text += (": " + this.Value.ToString());
			return text;
		}
		#endregion Methods
	}
}
