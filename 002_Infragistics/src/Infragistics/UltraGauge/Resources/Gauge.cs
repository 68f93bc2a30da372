namespace Infragistics.UltraGauge.Resources
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
    using System.Drawing.Drawing2D;
	using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinGauge;
	
	/// <summary>
	/// Represents the root gauge component.
	/// </summary>
	/// <remarks>All gauge components have a <see cref="Bounds"/> property which specifies the rendering bounds of the gauge component. 
	/// All gauge components must fit within these bounds. Internally the gauge component may implement its own logic to distribute
	/// child components within its bounds as it sees fit. For example, the <see cref="UltraGauge"/> specifies its own rendering
	/// area (<see cref="UltraGauge.GaugeArea"/>) which it uses to distribute its gauge components. Similarly, a <see cref="Needle"/>
	/// uses its <see cref="Needle.Bounds"/> property to locate its pivot (<see cref="Needle.PivotBounds"/>) and to specify its
	/// maximum rendering area.
	/// 
	/// <p class="body">Developers generally should not need to worry about subclassing gauge components directly. User control
	/// of gauge components is usually done via the <see cref="UltraGauge"/>. By adding gauge components with the specific
	/// <see cref="UltraGauge"/> collections and using these gauge components specific bounds properties you can get as much 
	/// control over the placement and layout as needed.</p>
	/// 
	/// </remarks>
	public abstract class Gauge : GaugeCollectionObject
	{
		#region Member Variables

		#region Unique Member Variables

		/// <summary>
		/// An empty Bounds means the component takes its parent's render bounds unchanged.
		/// </summary>
		private Rectangle _Bounds = Rectangle.Empty;
		private Rectangle _RenderBounds;
		private BrushElementCollection _BrushElements = new BrushElementCollection();
		/// <summary>
		/// The default margin is two units on each side, matching the Margin DefaultValue strings
		/// below.
		/// </summary>
		private Margin _Margin = new Margin(2, 2, 2, 2);
		private Measure _BoundsMeasure;
		private bool _Visible = true;
		private StrokeElement _StrokeElement;
        private SmoothingMode _SmoothingMode;
		private double _CornerExtent;
		private bool _Square;

		#endregion // Unique Member Variables

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a Gauge.
		/// </summary>
		protected Gauge()
			: this(null)
		{
		
		}

		/// <summary>
		/// Creates a Gauge.
		/// </summary>
		/// <param name="gaugeComponent">Parent gauge component or null.</param>
		protected Gauge(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
			this.StrokeElement = new StrokeElement(gaugeComponent);
			// The margin is replaced here and then given the component explicitly, because the
			// setter passes this.GaugeComponent, which may not be set yet at this point.
			this.Margin = new Margin(2, 2, 2, 2);
			this.Margin.SetComponent(gaugeComponent);
		}

		#endregion // Constructor

		#region Base Class Overrides

		/// <summary>
		/// Gets or sets the render bounds which is used for positioning and optionally constraining the rendering of the gauge component's children.
		/// </summary>
		/// <value>The gauge component's rendering bounds.</value>
		/// <remarks>The rendering bounds are internally evaluated and set even if the user never specifically sets them. Generally, developers will use the gauge
		/// components <see cref="Bounds"/> property to control the size and location of a gauge component.</remarks>
		protected internal Rectangle RenderBounds
		{
			get
			{
				return this._RenderBounds;
			}
			set
			{
				this._RenderBounds = value;
			}
		}

        #endregion // Base Class Overrides

        #region Private/Internal Methods

        /// <summary>
        /// Turns the user Bounds into pixels. Empty bounds fall back to renderBounds; Percent
        /// bounds are scaled against renderBounds; Pixels and any other measure use bounds as is.
        /// </summary>
        internal static Rectangle ResolveBounds( Rectangle bounds, Rectangle renderBounds, Measure boundsMeasure )
        {
			Rectangle result = Rectangle.Empty;
            // Rectangle.Empty is all zeros, so bounds explicitly set to 0,0,0,0 are treated the
            // same as unset.
            if (bounds == Rectangle.Empty)
                result = renderBounds;
            else
            {
                switch (boundsMeasure)
                {
                    case Measure.Percent:
                        result = Geometry.ResolvePixelBounds(renderBounds, bounds);
                        break;
                    case Measure.Pixels:
                    default:
                        result = bounds;
                        break;
                }
            }

			// a zero height or width is taken from the rendering bounds
			if ( result.Height == 0 )
				result = new Rectangle( result.Location, new Size(result.Width, renderBounds.Height) );

			// Each dimension is filled in on its own, so a bounds of 10,10 0x50 on a 200x100 area
			// becomes 10,10 200x50 at its own location.
			if ( result.Width == 0 )
				result = new Rectangle( result.Location, new Size(renderBounds.Width, result.Height) );

            return result;
        }

		/// <summary>
		/// Initializes the RenderBounds.
		/// </summary>
		/// <remarks>This method is called internally by the gauge component hierarchy to initialize the RenderBounds. This
		/// occurs only when the RenderBounds are accessed. This provides a deferred initialization architecture whereby
		/// there is no need to compute the RenderBounds until they are actually needed.</remarks>
		protected virtual void ResolveRenderBounds()
		{
			// If the RenderBounds haven't been initialized then initialize them from the GaugeComponents.Bounds
			if (this.RenderBounds == Rectangle.Empty && this.GaugeComponent != null)
				this.RenderBounds = this.GaugeComponent.Bounds;

			// Squaring runs before Bounds and the margin are applied, so a square gauge can still
			// become non-square after they take effect.
			if (this.Square)
				this.RenderBounds = Geometry.ConstrainToSquareBounds(this.RenderBounds);

			Rectangle resolvedBounds = ResolveBounds(this.Bounds, this.RenderBounds, this.BoundsMeasure);

			// RenderBounds is overwritten, so any later call starts from the already resolved and
			// margin-reduced rectangle, not the parent's.
			this.RenderBounds = resolvedBounds;

			if (this.Margin != null)
			{
				// constrain with margin
				Rectangle marginBounds;
				// Pixel margins are subtracted directly. For example, 0,0 100x80 with a margin of
				// 2 on every side gives 2,2 96x76.
				if (Measure.Pixels == this.Margin.Measure)
				{
					marginBounds = new Rectangle((int)(this.RenderBounds.Left + this.Margin.Left), (int)(this.RenderBounds.Top + this.Margin.Top),
						(int)(this.RenderBounds.Width - this.Margin.Left - this.Margin.Right),
						(int)(this.RenderBounds.Height - this.Margin.Top - this.Margin.Bottom));
				    this.RenderBounds = marginBounds;
				}
				else
				{
					// margins specified as percent are positioned relative to the rendering bounds
					double x = this.RenderBounds.Width / (double)100;
					// A percent margin uses width for left and right and height for top and
					// bottom. For example, 200x100 with 10 percent on each side gives 20,10
					// 160x80.
					double y = this.RenderBounds.Height / (double)100;
					
					double pixelLeft = this.Margin.Left * x;
					double pixelTop = this.Margin.Top * y;

					// The casts truncate toward zero, so fractional pixel margins are dropped
					// rather than rounded.
					marginBounds = new Rectangle((int)(this.RenderBounds.Left + pixelLeft), (int)(this.RenderBounds.Top + pixelTop),
						(int)(this.RenderBounds.Width - pixelLeft - this.Margin.Right * x),
						(int)(this.RenderBounds.Height - pixelTop - this.Margin.Bottom * y));
				    this.RenderBounds = marginBounds;
				}

				// resolvedBounds is a local variable, so this assignment has no effect outside the
				// method.
				resolvedBounds = marginBounds;
			}
		}

		#endregion // Private/Internal Methods

        #region Public Methods

		/// <summary>
		/// Builds a collection of primitives that represents all the graphics that make up this gauge component and its child components.
		/// </summary>
		/// <param name="scene">Primitive collection that represents a scene to which primitives associated with this gauge component should be 
		/// added. Both this gauge component and its child components should contribute to the scene graph.</param>
		/// <remarks>This method is called by the rendering architecture to construct a list of primitives to render. This method
		/// should not usually be called directly by user code. The <see cref="UltraGauge"/> is the root object in the gauge architecture and 
		/// its <see cref="UltraGauge.FillSceneGraph"/> method is called during rendering. As it is the root object, it
		/// passes along an empty primitive collection as the scene. This results in the <see cref="UltraGauge"/> calling 
		/// <see cref="FillSceneGraph"/> on its child components and they then call <see cref="FillSceneGraph"/> on <i>their</i>
		/// child components.</remarks>
		/// <seealso cref="UltraGauge.FillSceneGraph"/>
        public virtual void FillSceneGraph(PrimitiveCollection scene)
        {
            // The graphics context is added before the background box so the smoothing setting
            // applies to everything this gauge adds after it.
            GraphicsContext gc = new GraphicsContext();

            // Default smoothing leaves the context unset, so the mode already in effect is kept.
            if (this.SmoothingMode != SmoothingMode.Default)
 	            gc.SetSmoothingMode(this.SmoothingMode);

            scene.Add(gc);

            // If this gauge doesn't specify any bounds explicitly then
			// ask the gauge's owner for it
			this.ResolveRenderBounds();

			// draw the background
            Box box = new Box( );
            // This uses the margin-reduced bounds from ResolveRenderBounds, so the background sits
            // inside the margin.
            box.Bounds = this.RenderBounds;
            box.BrushElement = this.BrushElement;
            box.StrokeElement = this.StrokeElement;
            // Links the box back to this gauge, so a primitive found later can be traced to the
            // gauge that drew it.
            box.Element = this;
            box.CornerExtent = this.CornerExtent;
            scene.Add( box );
        }

        #endregion // Public Methods

        #region Public Properties

        /// <summary> 
		/// Returns or sets the Bounds of this gauge component.
		/// </summary>
		/// <value>The rectangular bounds of this gauge component.</value>
		/// <remarks>
		/// <p class="body">The Bounds property is optional. If a gauge component doesn't specify the Bounds property, or they are <i> empty</i>, then 
		/// the parent gauge component's bounds are used for rendering and layout if the parent specifies them. If this gauge component is a top level 
		/// gauge component in the hierarchy and it has had its <see cref="Gauge.Bounds"/> property set by the user then this rectangle is the 
		/// outer bounds of the gauge. All the gauge's child components must fit within this outer rectangle.
		/// </p>
		/// <p class="body">If no bounds are specified as high as the gauge component's hierarchy there is no explicit bounds, ie. 
		/// <see cref="Gauge"/> gets its bounds from the <see cref="GaugeControl"/> and it gets its bounds from the <see cref="UltraGauge.Bounds"/>, 
		/// etc.</p>
		/// <p class="body">Developers usually do not need to be concerned about the Bounds property for a gauge component. If the developer sets the 
		/// top level gauge components bounds, as the control bounds for the <see cref="UltraGauge"/>, and then positions each more specific 
		/// gauge component within the <see cref="UltraGauge"/> using the corresponding gauge collection 
		/// (eg. <see cref="UltraGauge.Scales"/>,  <see cref="UltraGauge.Needles"/>,  <see cref="UltraGauge.Features"/>,  etc.) then the bounds for 
		/// all the gauge components will contribute correctly to the gauge's overall appearance.</p>
		/// <p class="body">
		///	The <see cref="Bounds"/> property is used to specify the resulting bounds of a gauge component. The <see cref="Bounds"/> measure is used to
		///	determined whether these bounds are specified in pixels or as a percent of the rendering bounds. Typically these bounds are expected to
		///	represent an absolute size. For example, if a pivots bounds were 70,70 30x30 then those bounds represent the absolute bounds of the pivot. The
		///	height of the pivot is 30 pixels regardless if the <see cref="BoundsMeasure"/> is pixels or a percentage; however, if the bounds measure is a
		///	percentage than <see cref="Bounds"/> property represents a percent of the rendering dimensions rather than pixels.
		/// </p>
		///	<p class="note"><b>Note:</b> Every gauge component hierarchy must rationalize its rendering into an absolute size. A gauge component cannot
		///	represent its rendering bounds as a percentage of a parent's rendering bounds indefinitely up the hierarchy. Ultimately every rectangle
		///	boils down to an absolute pixel size within a control or in the worst case, a predetermined page when printing.
		/// </p>
		///	</remarks>
		[LocalizedDescription("SR_Gauge_Bounds")]
		[DefaultValue(typeof(Rectangle), "0, 0, 0, 0")]
		public virtual Rectangle Bounds
		{
			get
			{
				return _Bounds;
			}
			set
			{
				_Bounds = value;

				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets the unit of measurement used for the bounding rectangle.
		/// </summary>
		/// <value>A <see cref="Measure"/> enumeration value that specifies the unit of measurement for the bounding rectangle</value>
		/// <remarks>
		///	<p class="note"><b>Note:</b> Every gauge component hierarchy must rationalize its rendering into an absolute size. A gauge component cannot
		///	represent its rendering bounds as a percentage of a parent's rendering bounds indefinitely up the hierarchy. Ultimately every rectangle
		///	boils down to an absolute pixel size within a control or in the worst case, a predetermined page when printing.
		/// </p>
		///</remarks>
		[LocalizedDescription("SR_Gauge_BoundsMeasure")]
		[DefaultValue(Measure.Pixels)]
		public virtual Measure BoundsMeasure
		{
			get
			{
				return this._BoundsMeasure;
			}
			set
			{
				this._BoundsMeasure = value;

				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets background brush element of this gauge component.
		/// </summary>
		/// <value>The background brush element of this gauge component.</value>
		/// <remarks>This property represents the background appearance of this gauge component. Typically, this brush element is used
		/// as the background of the gauge component. All the gauge's child components must fit within this outer 
		/// background brush element.
		/// <p class="body">
		/// Gauge components contain a collection of brush element objects (<see cref="Gauge.BrushElements"/>), used to fill the background
		/// of the gauge component. The brush element property returns the first element in the <see cref="Gauge.BrushElements"/> collection,
		/// if the collection contains at least one element. When you explicitly set the BrushElement property the brush element collection
		/// is cleared out and the BrushElement property is added to it. Because only the first element in the BrushElements collection is 
		/// used for rendering, the BrushElement property is preferred to modifying the BrushElements collection directly. If however, the
		/// borders of the gauge are flexible enough to be supported by the first element of the BrushElement collection, it may make sense to
		/// use the BrushElements collection directly.
		/// </p>
		/// </remarks>
		/// <seealso cref="BrushElements"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("SR_Gauge_BrushElement")]
		public virtual BrushElement BrushElement
		{
			get
			{
				// Only the first brush element is used; an empty or null collection yields null.
				return this.BrushElements != null && this.BrushElements.Count > 0 ? this.BrushElements[0] : null;
			}
			set
			{
				// Setting the property clears the collection first, so it holds exactly one entry
				// afterwards, even when that entry is null.
				this.BrushElements.Clear();
				this.BrushElements.Add(value);

				// A null value is still added to the collection; only the component hookup is
				// skipped.
				if (value != null)
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the collection of background brush elements.
		/// </summary>
		/// <value>The background elements of this gauge component.</value>
		/// <remarks>This property represents the background appearance of this gauge component. The contents of this collection are
		/// used to fill the background of the gauge component. All the gauge's child components must fit within this outer 
		/// background brush element.
		/// <p class="body">
		/// Gauge components contain a collection of brush element objects (<see cref="Gauge.BrushElements"/>), used to fill the background
		/// of the gauge component. The brush element property returns the first element in the <see cref="Gauge.BrushElements"/> collection,
		/// if the collection contains at least one element. When you explicitly set the BrushElement property the brush element collection
		/// is cleared out and the BrushElement property is added to it. Because only the first element in the BrushElements collection is 
		/// used for rendering, the BrushElement property is preferred to modifying the BrushElements collection directly. If however, the
		/// borders of the gauge are flexible enough to be supported by the first element of the BrushElement collection, it may make sense to
		/// use the BrushElements collection directly.
		/// </p>
		/// </remarks>
		/// <seealso cref="BrushElement"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public BrushElementCollection BrushElements
		{
			get
			{
				return this._BrushElements;
			}
		}

		/// <summary>
		/// Returns whether the <see cref="BrushElements"/> should be serialized in the designer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeBrushElements()
		{
			// A null collection is treated as nothing to persist.
			return _BrushElements != null ? _BrushElements.ShouldSerialize() : false;
		}

		/// <summary>
		/// Gets or sets the stroke element of this gauge component.
		/// </summary>
		/// <value>The stroke element of this gauge component.</value>
		/// <remarks>This property represents the border appearance of this gauge component. Typically, this brush element is used
		/// to draw around the edge of the gauge component. All the gauge's child components must fit within this outer 
		/// background brush element.
		/// </remarks>
		/// <seealso cref="BrushElement"/>
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_Gauge_StrokeElement")]
		public virtual StrokeElement StrokeElement
		{
			get
			{
				return this._StrokeElement;
			}
			set
			{
				this._StrokeElement = value;

				// Each new stroke element is attached to the current component so it invalidates
				// the right parent.
				if (value != null)
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns whether the <see cref="StrokeElement"/> should be serialized in the designer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrokeElement()
		{
			return _StrokeElement != null ? _StrokeElement.ShouldSerialize() : false;
		}

		/// <summary>
		/// Returns or sets the margin used to constrain this gauge components rendering area.
		/// </summary>
		/// <value>Constraints to the rendering area of the gauge component.</value>
		/// <remarks>The margin allows the rendering area to be select constrained. For example, you may want a gauge to automatically render a margin
		/// to allow room for drawing related graphics outside the limits of the gauge such as its slider interaction thumbs as well as to provide
		/// space for a <see cref="StrokeElement"/> around the <see cref="Gauge"/>. For example, the margin can be used to style stroke.
		/// </remarks>
        [LocalizedDescription("SR_Gauge_Margin")]
        [DefaultValue(typeof(Margin), "2, 2, 2, 2, Pixels")]
        public virtual Margin Margin
        {
            get
            {
                return this._Margin;
            }
            set
            {
                this._Margin = value;

				if (value != null)
					value.SetComponent( this.GaugeComponent );

				this.Invalidate();
            }
        }

		/// <summary>
		/// Returns or sets a string representation of the <see cref="Margin"/>.
		/// </summary>
		/// <remarks>For use the designers, generally by the serializer.</remarks>
		[PersistenceMode( PersistenceMode.Attribute )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DefaultValue( typeof( Margin ), "2, 2, 2, 2, Pixels" )]
		public virtual string MarginString
		{
			get
			{
				// A null margin gives a null string; otherwise the converter produces the same
				// form used in the DefaultValue attribute.
				return this.Margin == null ? null : new Margin.MarginConverter( ).ConvertTo( this.Margin, typeof( string ) ) as string;
			}
			set
			{
				// The result is cast with "as", so a string the converter turns into something
				// other than a Margin leaves the margin null.
				this.Margin = new Margin.MarginConverter( ).ConvertFrom( value ) as Margin;
			}
		}

        /// <summary>
		/// Returns or sets the <see cref="SmoothingMode"/> The <see cref="SmoothingMode" /> enumeration specifies whether smoothing (antialiasing) is applied to lines, curves, and 
		/// the edges of filled areas. There are different smoothing modes based on the similar <see cref="SmoothingMode" /> enumeration.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The <see cref="SmoothingMode"/> is applied for all gauge components within this UltraGauge.</p>
		/// </remarks>
        [LocalizedDescription("Smoothing mode used for rendering this gauge and all its components.")]
        [DefaultValue(typeof(SmoothingMode), "Default")]
        public virtual SmoothingMode SmoothingMode
        {
            get
            {
                return this._SmoothingMode;
            }
            set
            {
                this._SmoothingMode = value;
                this.Invalidate();
            }
        }

		/// <summary>
		/// Returns or sets whether the gauge component is visible or not.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property is particularly useful for cases where you want multiple layouts of gauges for a plain, digital, and a scientific
		/// layout. Different layouts can be displayed by setting the Visible property for <see cref="Gauge"/> sections of
		/// an <see cref="UltraGauge"/> without needing to remove the gauge components physically from the gauge. This allows all settings for gauge components
		/// to be remembered without clearing them and allows them to be reset by simply removing the section from the main <see cref="UltraGauge"/>.
		/// </p>
		/// </remarks>
		[DefaultValue(true)]
		[LocalizedDescription("SR_Gauge_Visible")]
		public virtual bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns or sets the corner extent to use when the <see cref="Gauge"/> has rectilinear corners and is not a <see cref="CustomScale"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// CornerExtent specifies the corner extent to use when the <see cref="Gauge"/> has rectilinear corners and is not a <see cref="CustomScale"/>.  The corner
		/// extent is in rendering units and is used to "round off" the corners of a <see cref="Gauge"/>'s rendering bounds.
		/// </p>
		/// </remarks>
		[DefaultValue(0d)]
		[LocalizedDescription("SR_Gauge_CornerExtent")]
		public virtual double CornerExtent
		{
			get 
			{
				return this._CornerExtent;
			}

			set
			{
				this._CornerExtent = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Returns or sets whether to square off the <see cref="RenderBounds"/>
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The Square property, which is false by default, is used to constrain the rendering bounds of the Gauge to be the smaller of the Height or Width
		/// dimension and makes them equal. The length size of the side of the square is the smaller of the rendering bounds' height or width regardless
		/// of whether its height is less than its width or its width less than its height. The resulting rendering area is further offset by the top
		/// and left coordinates of the rendering bounds (using the maximum of either as the square dimension to offset from the corresponding side). 
		/// </p>
		/// <p class="body">
		/// This same logic is applied for each <see cref="Gauge"/> in the hierarchy rather than applying it once at the root of the hierarchy 
		/// or its parent. The result is that in some cases the Gauge having its Square property set to true may actually be smaller than its
		/// parent <see cref="Gauge"/> bounds because when the <see cref="Gauge"/> is subject to a specific <see cref="Gauge.Bounds"/> it
		/// may be less than the rectangle necessary (when applied to the <see cref="Gauge.RenderBounds"/>) to be square and it is constrained to
		/// to a more square rendering area.
		/// </p>
		/// </remarks>
		[DefaultValue(false)]
		public virtual bool Square
		{
			get	
			{ 
				return this._Square;
			}
			set
			{
				this._Square = value;
				this.Invalidate();
			}
		}

		#endregion // Public Properties

		#region Base Class Overrides

		/// <summary>
		/// Set the gauge component on the Gauge's UIElement's objects.
		/// </summary>
		/// <param name="gaugeComponent">Parent gauge component.</param>
		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			// The base is set first, then the child elements, so every owned element points at the
			// same component.
			base.SetComponent(gaugeComponent);

			this.BrushElements.SetComponent(gaugeComponent);

			if (this.StrokeElement != null)
				this.StrokeElement.SetComponent(gaugeComponent);

			// Margin and stroke can be set to null, so they are guarded; BrushElements is created
			// with the field and never replaced.
			if (this.Margin != null)
				this.Margin.SetComponent(gaugeComponent);
		}

		#endregion // Base Class Overrides
	}
}
