using System.Drawing;

using System.ComponentModel;

using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Defines a scale of a gauge.
	/// </summary>
	public abstract class GaugeScale : GaugeCollectionObject
	{
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		private AxisCollection _Axes = new AxisCollection();
		private StrokeElement _StrokeElement = null;
		private Gauge _Gauge = null;

		/// <summary>
		/// Creates a gauge scale.
		/// </summary>
		protected GaugeScale(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
		}

        #region BrushElement

        /// <summary>
        /// Specifies the brush element associated with this gauge scale.  The gauge scale tickmark uses the brush element to determine the interior appearance of the scale.
        /// </summary>
        [LocalizedDescription("SR_GaugeSection_BrushElement")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BrushElement BrushElement
        {
            get
            {
                if (this.BrushElements != null && this.BrushElements.Count > 0)
                {
                    return this.BrushElements[0];
                }
                return null;
            }
            set
            {
				this.BrushElements.Clear();
				this.BrushElements.Add(value);

                if (value != null)
                {
                    value.SetComponent(this.GaugeComponent);
                }

				this.Invalidate();
			}
        }

        /// <summary>
        /// Gets or sets the collection of <see cref="BrushElement"/> objects that compose the scale.
        /// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public BrushElementCollection BrushElements
		{
			get
			{
				return this._BrushElements;
			}
		}

		/// <summary>
		/// Returns true if the BrushElements.ShouldSerialize method returns true.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			if (this._BrushElements != null)
				return this._BrushElements.ShouldSerialize();

			return false;
		}
        #endregion //BrushElement

        #region StrokeElement

        /// <summary>
        /// The StrokeElement of this scale. The StrokeElement controls the color, width, and visibility of the scale's border.
        /// </summary>
        [LocalizedDescription("SR_GaugeSection_StrokeElement")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual StrokeElement StrokeElement
		{
			get
			{
				return this._StrokeElement;
			}
			set
			{
				this._StrokeElement = value;
				if (value != null)
				{
					value.SetComponent(this.GaugeComponent);
				}

				this.Invalidate();
			}
        }

		/// <summary>
		/// Returns true if the StrokeElement.ShouldSerialize method returns true.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrokeElement()
		{
			if (this._StrokeElement != null)
				return this._StrokeElement.ShouldSerialize();

			return false;
		}
        #endregion //StrokeElement

        #region Axis

        /// <summary>
        /// Gets or sets the primary axis for the gauge scale.
        /// </summary>
        /// <remarks><p class="body">The Axis property gets or sets the primary axis for the gauge scale.  The property retrieves the object at position 0 in the gauge sections <see cref="Axes"/> collection.  The object can also be set, creating a new object or replacing an already existing object in the list.</p>
        /// <p class="body">Depending on how the gauge is setup is may have a single axis or dual axes.  A radial gauge, for example, may have a zero value at the minimum point of the arc, like a speedometer.  It may also have dual axes like a clock.</p></remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("SR_GaugeSection_Scale")]
		public virtual Axis Axis
		{
			get
			{
				// The primary axis is simply Axes[0]; with no axes it is null, and ranges then
				// have no axis.
				if (this.Axes != null && this.Axes.Count > 0)
					return this.Axes[0];

				return null;
			}
			set
			{
				// Assigning clears any secondary axes too, leaving only this one, which may be
				// null.
				this.Axes.Clear();
				this.Axes.Add( value );
			}
		}

		/// <summary>
		/// Returns a collection of <see cref="Infragistics.UltraGauge.Resources.Axis"/> objects.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual AxisCollection Axes
		{
			get
			{
				return this._Axes;
			}
		}

		/// <summary>
		/// Returns true if the Axes.ShouldSerialize method returns true.
		/// </summary>
		/// <returns></returns>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAxes()
		{
			if (this._Axes != null)
				return this._Axes.ShouldSerialize();

			return false;
		}
        #endregion //Axis

        #region Gauge

        /// <summary>
        /// Returns a reference to the <see cref="Infragistics.UltraGauge.Resources.Gauge"/> which owns this scale.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Gauge Gauge
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Gauge;
            }
        }

        internal void SetGauge(Gauge gauge)
        {
            this._Gauge = gauge;
        }
        #endregion //Gauge

        internal override bool ShouldSerialize()
		{
			// The scale is persisted if any part differs from its default, so a non-default child
			// alone keeps the scale in the saved output.
			if (base.ShouldSerialize() || this.ShouldSerializeAxes() || this.ShouldSerializeBrushElements() || this.ShouldSerializeStrokeElement() )
				return true;

			return false;
		}

		/// <summary>
		/// Update after setting component.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);

			if (this.BrushElement != null)
			{
				this.BrushElement.SetComponent(gaugeComponent);
			}

			if (this.StrokeElement != null)
			{
				this.StrokeElement.SetComponent(gaugeComponent);
			}

		}

		/// <summary>
		/// Scene graph generation.
		/// </summary>
		/// <param name="sceneGraph"></param>
		/// <param name="gaugeBounds"></param>
		public abstract void FillSceneGraph(PrimitiveCollection sceneGraph, Rectangle gaugeBounds);

		/// <summary>
		/// Gets the Ranges collection of this scale.
		/// </summary>
		/// <returns></returns>
		public abstract GaugeRangeCollection GetRanges();

		#region GetLabels

		/// <summary>
		/// Returns the labels collection.
		/// </summary>
		/// <returns></returns>
		public abstract GaugeScaleLabelsAppearance
		GetLabels();
		#endregion //GetLabels

		#region GetMajorTickmarks
		/// <summary>
		/// Returns the major tickmarks collection.
		/// </summary>
		/// <returns></returns>
		public abstract GaugeScaleTickmarkAppearance
		GetMajorTickmarks();
		#endregion //GetMajorTickmarks

		#region GetMinorTickmarks

		/// <summary>
		/// Gets the minor tickmarks collection.
		/// </summary>
		/// <returns></returns>
		public abstract GaugeScaleTickmarkAppearance
		GetMinorTickmarks();
		#endregion //GetMinorTickmarks
	}

	#region GaugeScaleLabelsAppearance

	/// <summary>
	/// Defines elements used to configure scale tick mark labels.
	/// </summary>
	public abstract class GaugeScaleLabelsAppearance : LabelAppearance
	{
		/// <summary>
		/// These defaults must match the DefaultValue attributes and the checks in ShouldSerialize,
		/// or non-default values would go unsaved.
		/// </summary>
		private double _Frequency = 1d;
		private double _PostInitial = 0d;
		private double _PreTerminal = 0d;
		private bool _EqualFontScaling = false;
		private double _Extent = 85d;

		/// <summary>
		/// Creates a new LabelsElement.
		/// </summary>
		protected GaugeScaleLabelsAppearance(IGaugeComponent gaugeComponent)
			: base(gaugeComponent)
		{
		}

        #region Frequency

        /// <summary>
        /// Gets or sets a value identifying the frequency labels occur.
        /// </summary>
        /// <remarks>
        /// <p class="body">The property value is a numeric value that defines the frequency tick mark labels appear on the axis. A value of 1 indicates labels are drawn beside every major tick mark. A value of 2 indicates labels are drawn beside every other major tick mark. A value of 3 indicates labels are drawn beside every third major tick mark and so on. A value of 0.5 indicates labels are drawn between every major tick mark, and so on.</p>
        /// </remarks>		
		[DefaultValue(1d)]
        [LocalizedDescription("SR_GaugeSectionLabelsAppearance_Frequency")]
        public virtual double Frequency
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Frequency;
            }
            set
            {
                this._Frequency = value;

				this.Invalidate();
			}
        }
        #endregion //Frequency

        #region PostInitial

        /// <summary>
        /// Gets or sets a value identifying the amount to skip initial labels at the starting end of the axis.
        /// </summary>
        [DefaultValue(0d)]
        [LocalizedDescription("SR_GaugeSectionLabelsAppearance_PostInitial")]
        public virtual double PostInitial
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._PostInitial;
            }
            set
            {
                this._PostInitial = value;

				this.Invalidate();
			}
        }
        #endregion //PostInitial

        #region PreTerminal

        /// <summary>
        /// Gets or sets a value identifying the amount to skip terminal labels at the terminal end of the axis.
        /// </summary>
        [DefaultValue(0d)]
        [LocalizedDescription("SR_GaugeSectionLabelsAppearance_PreTerminal")]
        public virtual double PreTerminal
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._PreTerminal;
            }
            set
            {
                this._PreTerminal = value;

				this.Invalidate();
			}
        }
        #endregion //PreTerminal

        #region Extent

        /// <summary>
        /// Returns a value identifying the percentage of the minimum distance from the axes' origin and the control edge.
        /// </summary>
        [DefaultValue(85d)]
        [LocalizedDescription("SR_GaugeSectionLabelsAppearance_Extent")]
        public virtual double Extent
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._Extent;
            }
            set
            {
				this._Extent = value;

				this.Invalidate();
			}
        }
        #endregion //Extent

        #region EqualFontScaling

        /// <summary>
        /// Indicates whether fonts receive uniform scaling along axis.
        /// </summary>
        [LocalizedDescription("SR_GaugeSectionLabelsAppearance_EqualFontScaling")]
        [DefaultValue(false)]
        public virtual bool EqualFontScaling
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this._EqualFontScaling;
            }
            set
            {
                this._EqualFontScaling = value;

				this.Invalidate();
			}
        }
        #endregion //EqualFontScaling

        /// <summary>
        /// Returns "Labels".
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Labels";
        }

		#region ShouldSerialize
		internal override bool ShouldSerialize()
		{
			// Any setting that differs from its default marks the labels as needing to be saved.
			if (base.ShouldSerialize() || this._Frequency != 1d || this._PreTerminal != 0d || this._Extent != 85d || this._PostInitial != 0d || this._EqualFontScaling )
				return true;

			return false;
		}
		#endregion //ShouldSerialize
	}
	#endregion //GaugeScaleLabelsAppearance
}
