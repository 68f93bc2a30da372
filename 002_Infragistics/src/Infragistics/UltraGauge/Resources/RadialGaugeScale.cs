using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An object that describes the properties of a scale rendered by a <see cref="RadialGauge"/>.
	/// </summary>
	public class RadialGaugeScale : GaugeScale
	{
		#region Private Members

		private double _StartAngle = 0;
		private double _EndAngle = 180;
		private double _InnerExtentStart = 75;
		private double _InnerExtentEnd = 75;
		private double _OuterExtent = 100;
		private RadialGaugeScaleTickmarkAppearance _MajorTickmarks;
		private RadialGaugeScaleTickmarkAppearance _MinorTickmarks;
		private RadialGaugeScaleLabelsAppearance _Labels;
		private bool _Visible = true;
		private Shadow _Shadow;
		private RadialGaugeMarkerCollection _Markers;
		private RadialGaugeRangeCollection _Ranges;

		#endregion  Private Members

		#region Constructor 
		
		/// <summary>
		/// Creates an instance of a <see cref="RadialGaugeScale"/> object.
		/// </summary>
		public RadialGaugeScale() : this((IGaugeComponent) null) {}
		/// <summary>
		/// Creates an instance of a <see cref="RadialGaugeScale"/> object.
		/// </summary>
		protected internal RadialGaugeScale(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.StrokeElement = new StrokeElement(gaugeComponent);
			_MajorTickmarks = new RadialGaugeScaleTickmarkAppearance(gaugeComponent);
			_MinorTickmarks = new RadialGaugeScaleTickmarkAppearance(gaugeComponent);
			_Labels = new RadialGaugeScaleLabelsAppearance(gaugeComponent);
			_Shadow = new Shadow(gaugeComponent);
			_Markers = new RadialGaugeMarkerCollection(gaugeComponent);
			this._Markers.SetScale(this);
			_Ranges = new RadialGaugeRangeCollection(gaugeComponent);
			this._Ranges.SetScale(this);
		}
		
		#endregion

		#region StartAngle 

        /// <summary>
        /// Gets or sets the value that determines the starting angle (in degrees) of the tickmarks and labels rendered for this scale.
        /// </summary>
        /// <value>
        /// <p class="body">
        /// An angle value between 0 and 360 specifying the starting angle (in degrees) of the tickmarks and labels rendered for this scale, where 0 degrees is a vector that points directly right, and degrees are measured in a clockwise fashion.
        /// <p class="body">
        /// The default value is 0.
        /// </value>
        [DefaultValue(0d)]
        [LocalizedDescription("SR_RadialGaugeScale_StartAngle")]
        public virtual double StartAngle
		{
			get{ return this._StartAngle; }
			set
			{
				this._StartAngle = value;
				Invalidate();
			}
		}

		#endregion  StartAngle

		#region EndAngle 
		/// <summary>
		/// Gets or sets the value that determines the ending angle (in degrees) of the tickmarks and labels rendered for this scale.
		/// </summary>
		/// <value>
		/// <p class="body">
		/// An angle value between 0 and 360 specifying the ending angle (in degrees) of the tickmarks and labels rendered for this scale, where 0 degrees is a vector that points directly right, and degrees are measured in a clockwise fashion.
		/// <p class="body">
		/// The default value is 180.
		/// </value>
		[DefaultValue(180d)]
        [LocalizedDescription("SR_RadialGaugeScale_EndAngle")]
        public virtual double EndAngle
		{
			get{ return this._EndAngle; }
			set
			{
				this._EndAngle = value;
				Invalidate();
			}
		}

		#endregion  EndAngle
		
		#region MajorTickmarks 
			        /// <summary>
		/// <p class="body">
		/// Gets or sets an object containing the appearance aspects of the major tickmarks of the scale rendered by a RadialGauge.<p>
		/// </summary>
		/// <value>
		/// <p class="body">
		/// An object containing the appearance aspects of the major tickmarks of the scale rendered by a <b>RadialGauge</b><p>
		/// </value>
		[
		LocalizedDescription("SR_RadialGaugeScale_MajorTickmarks"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		PersistenceMode(PersistenceMode.InnerProperty)
		]

		public virtual RadialGaugeScaleTickmarkAppearance MajorTickmarks
		{
			get{ return this._MajorTickmarks; }
		}
			[EditorBrowsable(EditorBrowsableState.Never)]
			public bool ShouldSerializeMajorTickmarks()
			{
				if(_MajorTickmarks != null)
					return _MajorTickmarks.ShouldSerialize();
				return false;
			}
		#endregion  MajorTickmarks

		#region MinorTickmarks 
			/// <summary>
		/// Gets or sets an object containing the appearance aspects of the minor tickmarks of the scale rendered by an <b>AxisScale</b>.<p>
		/// </summary>
		/// <value>
		/// An object containing the appearance aspects of the minor tickmarks of the scale rendered by a <b>RadialGauge</b><p>
		/// </value>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content ),
		LocalizedDescription("SR_RadialGaugeScale_MinorTickmarks")
		]
		public virtual RadialGaugeScaleTickmarkAppearance MinorTickmarks
		{
			get{ return this._MinorTickmarks; }
		}
			[EditorBrowsable(EditorBrowsableState.Never)]
			public bool ShouldSerializeMinorTickmarks()
			{
				if(_MinorTickmarks != null)
					return _MinorTickmarks.ShouldSerialize();
				return false;
			}
		#endregion  MinorTickmarks

		#region FillSceneGraph 
			/// <summary>
		/// Renders appearance of this scale to a collection of primitives representing a scene using exiting layout settings.<p>
		/// For internal use only.
		/// </summary>
		/// <param name="scene">An object containing a collection representing a scene</param>
		/// <param name="gaugeBounds">Bounds of the entire gauge</param>
		public override void FillSceneGraph(PrimitiveCollection scene, Rectangle gaugeBounds)
		{
			if(!this.Visible)
				return;
				
			if(this.BrushElement != null || (this.StrokeElement != null && this.StrokeElement.IsVisible()))
			{
				Arc scale;
				scale = new Arc();
				scale.Bounds = Rectangle.Round(Geometry.PercentOfBounds(gaugeBounds, this.OuterExtent));
				scale.StartAngle = this.StartAngle;
				scale.EndAngle = this.EndAngle;
				// The band's own bounds are already OuterExtent percent of the gauge, so inner
				// extents are rescaled relative to it. Example: OuterExtent 80 with
				// InnerExtentStart 60 gives 60 / 80 * 100 = 75 percent of the band. An OuterExtent
				// of 0 divides by zero.
				scale.InnerExtentStart = this.InnerExtentStart / this.OuterExtent * 100;
				scale.InnerExtentEnd = this.InnerExtentEnd / this.OuterExtent * 100;
				scale.BrushElement = this.BrushElement;
				scale.StrokeElement = this.StrokeElement;
				scale.Element = this;
				// The shadow is added before the arc so it is drawn underneath it.
				scene.Add(this.Shadow.GetShadowPrimitive(scale));
				scene.Add(scale);
			}

			foreach(RadialGaugeRange aRange in this.Ranges)
			{
				// Each range is re-pointed at this scale before drawing, so a range moved between
				// scales or cloned still maps its values with this scale's angles.
				aRange.SetScale(this);
				aRange.FillSceneGraph(scene, gaugeBounds);
			}

			if(this.Axis != null)
			{
				Array valuesForMajorTicks = this.Axis.GetTickmarkValues(this.MajorTickmarks.Frequency, this.MajorTickmarks.PostInitial, this.MajorTickmarks.PreTerminal);
				Array valuesForMinorTicks = this.Axis.GetTickmarkValues(this.MinorTickmarks.Frequency, this.MinorTickmarks.PostInitial, this.MinorTickmarks.PreTerminal);
				Array labelValues = this.Axis.GetTickmarkValues(this.Labels.Frequency, this.Labels.PostInitial, this.Labels.PreTerminal);

				// When labels are drawn within the radial band of the major ticks, ticks at label
				// values are dropped so a tick and its label do not overlap. Example: ticks every
				// 10 and labels every 20 leave major ticks only at 10, 30, 50 and so on.
				if(this.Labels.BrushElement != null && MathUtil.BetweenOrEqualTo(this.Labels.Extent, this.MajorTickmarks.StartExtent, this.MajorTickmarks.EndExtent))
					valuesForMajorTicks = ArrayUtil.Exclude(valuesForMajorTicks, labelValues);

				if(this.Labels.BrushElement != null && MathUtil.BetweenOrEqualTo(this.Labels.Extent, this.MinorTickmarks.StartExtent, this.MinorTickmarks.EndExtent))
					valuesForMinorTicks = ArrayUtil.Exclude(valuesForMinorTicks, labelValues);

				// Minor ticks that share a value with a major tick are removed only when the two
				// bands overlap radially; if the minor band lies fully outside the major band,
				// both are kept.
				if(this.MajorTickmarks.Visible)
					if(MathUtil.BetweenOrEqualTo(this.MinorTickmarks.StartExtent, this.MajorTickmarks.StartExtent, this.MajorTickmarks.EndExtent)
						|| MathUtil.BetweenOrEqualTo(this.MinorTickmarks.EndExtent, this.MajorTickmarks.StartExtent, this.MajorTickmarks.EndExtent))
						valuesForMinorTicks = ArrayUtil.Exclude(valuesForMinorTicks, valuesForMajorTicks);

				// Minor ticks are added to the scene before major ticks so that major ticks paint
				// over them.
				if(this.MinorTickmarks.Visible)
					this.MinorTickmarks.FillSceneGraph(scene, this, gaugeBounds, valuesForMinorTicks);
				if(this.MajorTickmarks.Visible)
					this.MajorTickmarks.FillSceneGraph(scene, this, gaugeBounds, valuesForMajorTicks);

				// render labels last so that they are drawn on top of the tickmarks
				this.RenderLabels(scene, gaugeBounds, labelValues);
			}

			// Markers are added last, after labels, so they are drawn above everything else on the
			// scale.
			for(int i = 0; i < this.Markers.Count; i++)
			{
				if(this.Markers[i].Visible)
				{
					// As with ranges, each marker is bound to this scale before it is drawn.
					this.Markers[i].SetScale(this);
					this.Markers[i].FillSceneGraph(scene, gaugeBounds);
				}
			}
		}
		#endregion  FillSceneGraph

		#region RenderLabels 

		/// <summary>
		/// Builds one Text primitive per label value, placed on the dial ellipse at Labels.Extent
		/// and rotated according to Labels.Orientation. When EqualFontScaling is set, all labels
		/// end up with the smallest font any single label needed.
		/// </summary>
		private void RenderLabels(PrimitiveCollection scene, Rectangle dialBounds, Array majorLabelValues) 
		{
			// Only one-dimensional value arrays are handled; null or multi-dimensional input draws
			// no labels.
			if (majorLabelValues == null || majorLabelValues.Rank != 1)
				return;

			PointF dialCenter = Geometry.CenterOf(dialBounds);

			Hashtable contextValues = new Hashtable(10);
			// a and b are the ellipse half-height and half-width. mSquared is 1 - a² / b², which
			// is 0 for a round dial. Example: a 200x100 bounds gives a = 50, b = 100, mSquared =
			// 0.75.
			double a = dialBounds.Height / 2.0; 
			double b = dialBounds.Width / 2.0;
			double a2 = System.Math.Pow(a, 2);
			double mSquared = 1 - a2 / System.Math.Pow(b, 2);

			// Caps the work at about 5000 labels by skipping values. Example: 12000 values gives
			// an increment of 2, so every second value is drawn.
			int increment = System.Math.Max(1, majorLabelValues.Length / 5000);
			// Tracks the smallest font produced by scaling down, starting from the configured
			// font.
			Font labelFont = this.Labels.Font;
			List<Text> texts;

			texts = new List<Text>();

			for(int i = 0; i < majorLabelValues.Length; i += increment)
			{
				// The value is put in the context table under DATA_VALUE so that the format string
				// keywords can pick it up.
				contextValues["DATA_VALUE"] = majorLabelValues.GetValue(i);
				
				double angleInDegrees = this.Axis.Map( contextValues["DATA_VALUE"], this.StartAngle, this.EndAngle );
				double angleInRadians = Geometry.DegreeToRadian(angleInDegrees);

				float cosineAngle = (float)System.Math.Cos(angleInRadians);
				float sineAngle = (float)System.Math.Sin(angleInRadians);

				Point labelCenter = Point.Round( Geometry.EllipsePointAlternate(angleInRadians, mSquared, dialCenter, a, this.Labels.Extent ));

				Text label = new Text();
				texts.Add(label);
				label.Font = this.Labels.Font;
				label.TextString = LabelFormatter.ReplaceKeywords(this.GaugeComponent, contextValues, this.Labels.FormatString);
				label.BrushElement = this.Labels.BrushElement;

				// This is the distance from the centre to the dial edge along this angle, using
				// the full half-width and half-height. minBound is SpanMaximum percent of it and
				// becomes the space allowed for the label text.
				double maxBoundInPixels = System.Math.Sqrt( System.Math.Pow( (dialBounds.Width / 2.0) * cosineAngle, 2 ) 
					+ System.Math.Pow( (dialBounds.Height / 2.0) * sineAngle, 2 ));
				double minBoundInPixels = maxBoundInPixels * (this.Labels.SpanMaximum / 100);
				
				switch (this.Labels.Orientation)
				{
					case RadialLabelOrientation.Horizontal:
						// Horizontal labels get no limit in one dimension. The rotation set here
						// is zero so the labels stay level.
						maxBoundInPixels = double.MaxValue;
						label.RotationAngle = 0;
						break;
					case RadialLabelOrientation.AlignWithTangent:
						// For tangent alignment, the two bounds are swapped so that the span limit
						// applies along the other axis.
						maxBoundInPixels = minBoundInPixels;
						minBoundInPixels = double.MaxValue;

						// The tangent is estimated from two ellipse points half a degree either
						// side of the label angle.
						PointF p1 = Geometry.EllipsePointAlternate(Geometry.DegreeToRadian(angleInDegrees - .5), mSquared, dialCenter, a, this.Labels.Extent);
						PointF p2 = Geometry.EllipsePointAlternate(Geometry.DegreeToRadian(angleInDegrees + .5), mSquared, dialCenter, a, this.Labels.Extent);
						
						double slope =(p2.Y - p1.Y) / ( p2.X - p1.X );
						
						// A vertical tangent gives a zero denominator; the slope computed just
						// before is replaced with 0.
						if (p2.X - p1.X == 0)
							slope = 0;

						double tangentAngle = Geometry.RadianToDegree( Geometry.AngleFromSlope(slope));			
						double angleSimplified = Geometry.SimplifyAngle(tangentAngle);
						double roundedAngle = System.Math.Round(Geometry.SimplifyAngle(angleInDegrees));

						// The simplified angle is rounded to whole degrees so that angles at
						// exactly 0 and 180 get fixed rotations of 90 and 270. Labels in the 0 to
						// 180 range are turned a further 180 degrees.
						if (roundedAngle == 0)
							label.RotationAngle = 90;
						else if (roundedAngle == 180)
							label.RotationAngle = 270;
						else if (roundedAngle > 0 && roundedAngle < 180 )
							label.RotationAngle = angleSimplified + 180;
						else
							label.RotationAngle = angleSimplified;
						break;
					default:
						maxBoundInPixels = minBoundInPixels;
						break;
				}

				// The user's rotation is added on top of the orientation rotation; it is never a
				// replacement for it.
				label.RotationAngle += this.Labels.RotationAngle;

				// Scaling down happens only when SpanMaximum is positive. A value of 0 keeps the
				// configured font size whatever the text length.
				if (this.Labels.SpanMaximum > 0)
				{
					Font scaledDown = label.Font = 
						Platform.ScaleFontDown(label.TextString, label.Font, new SizeF((float) minBoundInPixels, (float) maxBoundInPixels));
					if (scaledDown.Size < labelFont.Size)
						labelFont = scaledDown;
				}

				SizeF size = Platform.GetStringSizePixels(label.TextString, label.Font);
				// The label box is centred on the ellipse point, using the size of the possibly
				// scaled-down font.
				label.Bounds = Rectangle.Round(new RectangleF(labelCenter.X - size.Width / 2, labelCenter.Y - size.Height / 2, size.Width, size.Height));
				label.Element = this.Labels;
				scene.Add( this.Labels.Shadow.GetShadowPrimitive(label) );
				scene.Add(label);
			}

			// Fonts are replaced only after all labels are built, because the smallest font is
			// known only once every label has been measured.
			if (this.Labels.EqualFontScaling && labelFont != this.Labels.Font)
			{
				foreach (Text txt in texts)
					txt.Font = labelFont;
			}
		}
		#endregion RenderLabels

		#region Labels 
		/// <summary>
		/// Gets or sets an object containing the appearance aspects of the labels in the region of this scale rendered by a <b>RadialGauge</b>.
		/// </summary>
		[
		LocalizedDescription("SR_RadialGaugeScale_Labels"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content ),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual RadialGaugeScaleLabelsAppearance Labels
		{
			get{ return this._Labels; }
		}
		
			[EditorBrowsable(EditorBrowsableState.Never)]
			public bool ShouldSerializeLabels()
			{
				if(_Labels != null)
					return _Labels.ShouldSerialize();
				return false;
			}
		#endregion  Labels


		#region InnerExtentStart 
        /// <summary>
        /// <p class="body">
        /// Gets or sets the distance from the origin (center of dial) to the start of the scale measured as a percentage of the dial's radius.
        /// <p class="body">
        /// </summary>
        /// <value>A percentage expressed as a <see cref="T:Double"/> that specifies the distance from the center of the dial to the start of the scale.<p>
        /// <p class="body">
        /// This property represents a percentage (between 0 and 100) of the distance from the center of the dial to the Extent of the dial.<p>
        /// <p class="body">
        /// The default value is 75.<p>
        /// <p class="body">
        /// </value>
        [DefaultValue(75d)]
        [LocalizedDescription("SR_RadialGaugeScale_InnerExtentStart")]
        public virtual double InnerExtentStart
		{
			get{ return this._InnerExtentStart; }
			set
			{
				this._InnerExtentStart = value;
				Invalidate();
			}
		}
		#endregion  InnerExtentStart

		#region InnerExtentEnd 
		/// <summary>
		/// <p class="body">
		/// Gets or sets the distance from the origin (center of dial) to the end of the scale measured as a percentage of the dial's radius.
		/// <p class="body">
		/// Specifying a smaller value for InnerExtentEnd than that specified by InnerExtentStart will create a bell shaped scale region.
		/// </summary>
		/// <value>A percentage expressed as a <see cref="T:Double"/> that dictates the distance from the center of the dial to the end of the scale.<p>
		/// <p class="body">
		/// This property represents a percentage (between 0 and 100) of the distance from the center of the dial to the Extent of the dial.<p>
		/// <p class="body">
		/// The default value is 75.<p>
		/// </value>
		[DefaultValue(75d)]
        [LocalizedDescription("SR_RadialGaugeScale_InnerExtentEnd")]
        public virtual double InnerExtentEnd
		{
			get{ return this._InnerExtentEnd; }
			set
			{
				this._InnerExtentEnd = value;
				Invalidate();
			}
		}
		#endregion  InnerExtentEnd

		#region OuterExtent 
			/// <summary>
		/// <p class="body">
		/// Gets or sets the distance from the origin (center of dial) to the outer extent of the scale measured as a percentage of the dial's radius.
		/// <p class="body">
		/// </summary>
		/// <value>A percentage expressed as a <see cref="T:Double"/> that dictates the distance from the center of the dial to the end of the scale.<p>
		/// <p class="body">
		/// This property represents a percentage (between 0 and 100) of the distance from the center of the dial to the Extent of the dial.<p>
		/// <p class="body">
		/// The default value is 100.<p>
		/// <p class="body">
		/// Typically, for a flat circular (non-pie) scale(flat), this value is set to 100. However, in the case where there is also an inner scale that is from 40 to 60, setting Extent to 55 will cause this scale to only fill the region between 60 and 50.<p>
		/// </value>
		[DefaultValue(100d)]
		[LocalizedDescription("SR_RadialGaugeScale_OuterExtent")]
        public virtual double OuterExtent
		{
			get{ return this._OuterExtent; }
			set
			{
				this._OuterExtent = value;
				Invalidate();
			}
		}
		#endregion  Extent

		#region Shadow
		/// <summary>
		/// <p class="body">
		/// Gets an object containing the shadow appearance aspects of the scale region rendered by a <b>RadialGauge</b><p>
		/// </summary>
		[
		LocalizedDescription("SR_RadialGaugeScale_Shadow"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public virtual Shadow Shadow
		{
			get{ return this._Shadow; }
		}
		
		/// <summary>
		/// Returns true if any property has changed from the default value.<p>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeShadow()
		{
			if(_Shadow != null)
				return _Shadow.ShouldSerialize();
			return false;
		}
		#endregion  Shadow

		#region Clone 
			/// <summary>
		/// <p class="body">
		/// Returns a clone of this <b>RadialGaugeScale</b>.<p>
		/// </summary>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// <p class="body">
		/// Returns a clone of this <b>RadialGaugeScale</b>.<p>
		/// </summary>
		public virtual RadialGaugeScale Clone()
		{
			// The clone is built with no component and is attached to this one's component only
			// after its own elements are copied, via SetComponent.
			RadialGaugeScale clone = new RadialGaugeScale();

			if( this.BrushElement != null )
				clone.BrushElement = (this.BrushElement.OnClone() as BrushElement);
			if( this.StrokeElement != null )
				clone.StrokeElement = this.StrokeElement.Clone();
			clone.StartAngle = this.StartAngle;
			clone.EndAngle = this.EndAngle;
			clone.InnerExtentEnd = this.InnerExtentEnd;
			clone.InnerExtentStart = this.InnerExtentStart;
			clone.OuterExtent = this.OuterExtent;
			clone.SetComponent(this.GaugeComponent);
			clone.Key = this.Key;
			if( this.Axis != null )
				clone.Axis = (this.Axis.OnClone() as Axis);
			// Sub-objects are deep-cloned so that editing the clone does not change this scale's
			// tickmarks, labels, shadow, markers or ranges.
			clone._MajorTickmarks = (this.MajorTickmarks.Clone() as RadialGaugeScaleTickmarkAppearance);
			clone._MinorTickmarks = (this.MinorTickmarks.Clone() as RadialGaugeScaleTickmarkAppearance);
			clone._Labels = (this.Labels.Clone() as RadialGaugeScaleLabelsAppearance);
			clone.Visible = this.Visible;
			clone._Shadow = this.Shadow.Clone();
			clone._Markers = (this.Markers.Clone() as RadialGaugeMarkerCollection);
			// The cloned collections are re-pointed at the clone so that its markers and ranges do
			// not map values through the original scale.
			clone.Markers.SetScale(clone);
			clone._Ranges = (this.Ranges.Clone() as RadialGaugeRangeCollection);
			clone.Ranges.SetScale(clone);
			return clone;
		}
		#endregion  Clone

		#region Visible 
			/// <summary>
		/// <p class="body">
		/// Gets or sets whether this scale is visible.<p>
		/// </summary>
		[
		LocalizedDescription("SR_RadialGaugeScale_Vsibile"),
		DefaultValue(true)
		]
        public virtual bool Visible
		{
			get{ return this._Visible; }
			set
			{
				this._Visible = value;
				Invalidate();
			}
		}
		#endregion  Visible

		#region Markers 
			        /// <summary>
		/// Gets or sets an object containing a collection of objects that render markers at specified values.<p>
		/// </summary>
		/// <value>
		/// An object containing a collection of objects that render markers at specified values.<p>
		/// </value>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		LocalizedDescription("SR_RadialGaugeScale_Markers")
		]
		public virtual RadialGaugeMarkerCollection Markers
		{
			get{ return this._Markers; }
		}
			[EditorBrowsable(EditorBrowsableState.Never)]
			public bool ShouldSerializeMarkers()
			{
				if(_Markers != null)
					return _Markers.ShouldSerialize();
				return false;
			}
		#endregion  Markers

		#region ToString 
		/// <summary>
		/// <p class="body">
		/// Returns a String that represents the current Object.<p>
		/// </summary>
		public override string ToString()
		{
			return "Scale: " + this.StartAngle + "-" + this.EndAngle + " degrees";
		}
		#endregion  ToString

		#region SetComponent 
			/// <summary>
		/// <p class="body">
		/// Sets the internal GaugeComponent for this gauge.<p>
		/// </summary>
		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			// The component is pushed down to every owned sub-object so that they all invalidate
			// the same gauge.
			base.SetComponent(gaugeComponent);
			if(this.BrushElement != null)
				this.BrushElement.SetComponent(gaugeComponent);
			if(this.StrokeElement != null)
				this.StrokeElement.SetComponent(gaugeComponent);
			this.Labels.SetComponent(gaugeComponent);
			this.MajorTickmarks.SetComponent(gaugeComponent);
			this.MinorTickmarks.SetComponent(gaugeComponent);
			if(this.Axis != null)
				this.Axis.SetComponent(gaugeComponent);
			this.Shadow.SetComponent(gaugeComponent);
			this.Markers.SetComponent(gaugeComponent);
			this.Ranges.SetComponent(gaugeComponent);
		}
		#endregion  SetComponent

		#region MapInverse 
			/// <summary>
		/// <p class="body">
		/// Returns value that would be returned if the <see cref="RadialGaugeScale.Map"/> function was called with a value within this scale.<p>
		/// </summary>
		/// <param name="angle">An angle in degrees, where 0 degrees is a vector that points directly right, and degrees are measured in clockwise fashion.</param>
		public virtual object MapInverse(double angle)
		{
			// The angle and both ends are normalised first. The end is then shifted by 360 so that
			// it lies on the same side of the start as the raw StartAngle/EndAngle order says.
			// Example: start 300, end 60 with StartAngle < EndAngle becomes 300 to 420.
			angle = Geometry.SimplifyAngle(angle);
			double start = Geometry.SimplifyAngle(this.StartAngle);
			double end = Geometry.SimplifyAngle(this.EndAngle);
			if(this.StartAngle <= this.EndAngle)
			{
				if(start >= end)
					end += 360;				
			}
			else
			{
				if(start <= end)
					end -= 360;
			}

			// Shifts the angle by whole turns to fall inside start to end where possible. An angle
			// outside the sweep ends up below start.
			while(angle < start)
				angle += 360;
			while(angle > end)
				angle -= 360;

			// Axis is dereferenced without a null check here, unlike Map and the Point overload.
			return this.Axis.MapInverse(angle, start, end);
			
		}

		/// <summary>
		/// <p class="body">
		/// Returns value that would be returned if the <see cref="RadialGaugeScale.Map"/> function was called with a value within this scale.<p>
		/// </summary>
		/// <param name="point">A <see cref="System.Drawing.Point"/></param>
		public virtual object MapInverse(Point point)
		{
			// Returns null when this scale is not on a RadialGauge or has no axis.
			RadialGauge radialGauge = this.Gauge as RadialGauge;
			if(radialGauge == null || this.Axis == null)
				return null;
			Rectangle dialBounds = radialGauge.GetDialBounds(radialGauge.Dial);

			Point center = Geometry.CenterOf(dialBounds);
			//Slope from center to the point
			double slopeToPoint = Geometry.Slope(center, point);
			//Angle of slope to the point
			double angle = Geometry.RadianToDegree(Geometry.AngleFromSlope(slopeToPoint));
			// The slope angle only covers half a turn, so points left of the centre get 180
			// degrees added. Screen Y grows downward, matching clockwise angles. A point on the
			// vertical line through the centre falls into quarter 1 or 4 and adds nothing.
			int quarter;
			if (point.Y >= center.Y && point.X >= center.X)
			{
				quarter = 1;
			}
			else if (point.Y >= center.Y && point.X <= center.X)
			{
				quarter = 2;
			}
			else if (point.Y <= center.Y && point.X < center.X)
			{
				quarter = 3;
			}
			else
			{
				quarter = 4;
			}
			switch (quarter)
			{
				case 2:
				case 3:
					angle += 180;
					break;
			}
			return this.MapInverse(angle);
		}
		#endregion  MapInverse

		#region Map 
			/// <summary>
		/// Used to map a value within the range of values defined by the Axis to an angle that lies between this <see cref="RadialGaugeScale.StartAngle"/> and <see cref="RadialGaugeScale.EndAngle"/>.<p>
		/// </summary>
		public virtual double Map(object value)
		{
			if(this.Axis != null)
				return this.Axis.Map(value, this.StartAngle, this.EndAngle);
			else
				return double.NaN;
		}

		#endregion  Map

		#region Ranges 
			/// <summary>
		/// <p class="body">
		/// Gets an object containing a collection of <b>RadialGaugeRange(s)</b>.</p>
		/// <p class="body">
		/// This collection allows you to define the appearance of a range of values along the scale of a RadialGauge.</p>
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content ),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("SR_RadialGaugeScale_Ranges")
		]
		public virtual RadialGaugeRangeCollection Ranges
		{
			get{ return this._Ranges; }
		}
			[EditorBrowsable(EditorBrowsableState.Never)]
			public bool ShouldSerializeRanges()
			{
				if(_Ranges != null)
					return _Ranges.ShouldSerialize();
				return false;
			}
		#endregion  Ranges

		#region ShouldSerialize 
		/// <summary>
		/// True when any value differs from the defaults set in the field initialisers. These
		/// literals must be kept in step with those defaults and the DefaultValue attributes.
		/// </summary>
		internal override bool ShouldSerialize()
		{
			if (base.ShouldSerialize() || 
				this.ShouldSerializeLabels() ||
				this.ShouldSerializeMajorTickmarks() ||
				this.ShouldSerializeMinorTickmarks() ||
				this.ShouldSerializeMarkers() ||
				this.ShouldSerializeRanges() ||
				this.ShouldSerializeShadow() ||
				this.ShouldSerializeRanges() ||
				this._StartAngle != 0 ||
				this._EndAngle != 180 ||
				this._InnerExtentStart != 75 ||
				this._InnerExtentEnd != 75 ||
				this._OuterExtent != 100 ||
				!this._Visible
				)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion ShouldSerialize

		#region GetRanges 

		/// <summary>
		/// Returns a collection that contains the <see cref="Data.GaugeRange"/> objects that define the various ranges along this scale.
		/// </summary>
		/// <returns>A collection of <see cref="Data.GaugeRange"/> objects.</returns>
		public override GaugeRangeCollection GetRanges()
		{
			return this.Ranges;
		}

		#endregion //GetRanges

		#region GetLabels 

		/// <summary>
		/// Returns an object that defines the appearance of the labels along this scale.
		/// </summary>
		/// <returns>An instance of <see cref="Data.GaugeScaleLabelsAppearance"/>.</returns>
		public override GaugeScaleLabelsAppearance GetLabels()
		{
			return this.Labels;
		}

		#endregion //GetLabels

		#region GetMajorTickmarks 

		/// <summary>
		/// Returns an object that defines the appearance of the major tickmarks along this scale.
		/// </summary>
		/// <returns>An instance of <see cref="Data.GaugeScaleTickmarkAppearance"/>.</returns>
		public override GaugeScaleTickmarkAppearance GetMajorTickmarks()
		{
			return this.MajorTickmarks;
		}

		#endregion //GetMajorTickmarks

		#region GetMinorTickmarks 

		/// <summary>
		/// Returns an object that defines the appearance of the minor tickmarks along this scale.
		/// </summary>
		/// <returns>An instance of <see cref="Data.GaugeScaleTickmarkAppearance"/>.</returns>
		public override GaugeScaleTickmarkAppearance GetMinorTickmarks()
		{
			return this.MinorTickmarks;
		}
		#endregion //GetMinorTickmarks

        /// <summary>
        /// Fixed order of property names; the list is rebuilt on every read.
        /// </summary>
        protected override string[] SortedPropertyNames
        {
            get
            {
                string[] propertyNames = new string[]
                {
                    "Axis",
                    "StartAngle",
                    "EndAngle",
                    "InnerExtentStart",
                    "InnerExtentEnd",
                    "OuterExtent",
                    "Labels",
                    "MajorTickmarks",
                    "MinorTickmarks",
                    "Markers",
                    "Ranges",
                    "BrushElement",
                    "StrokeElement",
                    "Shadow",
                    "Key",
                    "Visible",
                };

                return propertyNames;
            }
        }
    }
}
