namespace Infragistics.UltraGauge.Resources
{

	#region SimpleGradientBrushElement

	/// <summary>
	/// Defines a graduated color object.
	/// </summary>
	public class SimpleGradientBrushElement : BrushElement
	{

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public SimpleGradientBrushElement() : this(null)
		{
		}
		#endregion //Constructors

		#region Fields
		/// <summary>
		/// Holds the first enum value until set, while the designer default says Vertical;
		/// ShouldSerialize compares against Vertical.
		/// </summary>
		private Gradient _GradientStyle;
		private System.Drawing.Color _StartColor = System.Drawing.Color.Empty;
		private System.Drawing.Color _EndColor = System.Drawing.Color.Empty;
		#endregion //Fields
		#region Protected/Internal Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">The component to associate this object with.</param>
		protected internal SimpleGradientBrushElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion Protected/Internal Constructor

		#region Public Properties
		/// <summary>
		/// Specifies how the gradient of color is formed.
		/// </summary>
		/// <remarks>
		/// <para class="body">The Default value of this property is Vertical.</para>
		/// </remarks>
		/// <value>Type: Gradient</value>
		[System.ComponentModel.DefaultValue(Gradient.Vertical)]
		[LocalizedDescription("SR_SimpleGradientBrushElement_GradientStyle")]
		public virtual Gradient GradientStyle
		{
			get
			{
				return _GradientStyle;
			}

			set
			{
				_GradientStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The starting color in the gradient.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is Empty.</para>
		/// </remarks>
		/// <value>Type: Color</value>
		[LocalizedDescription("SR_SimpleGradientBrushElement_StartColor")]
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
		public virtual System.Drawing.Color StartColor
		{
			get
			{
				return _StartColor;
			}

			set
			{
				_StartColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The ending color in the gradient.
		/// </summary>
		/// <remarks>
		/// <para class="body">The default value of this property is Empty.</para>
		/// </remarks>
		/// <value>Type: Color</value>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("SR_SimpleGradientBrushElement_EndColor")]
		public virtual System.Drawing.Color EndColor
		{
			get
			{
				return _EndColor;
			}

			set
			{
				_EndColor = value;
				this.Invalidate();
			}
		}
		#endregion //Public Properties
		#region Base Class Overrides

		/// <summary>
		/// Returns a brush defined by the current properties of this brush element.
		/// </summary>
		/// <param name="bounds">The bounds of the graphics object that will be drawn with the returned brush.</param>
		/// <returns>A System.Drawing.Brush object.</returns>
		public override System.Drawing.Brush GetBrush(System.Drawing.RectangleF bounds)
		{
			// Zero or negative bounds return no brush, since gradient brushes cannot be built on
			// an empty rectangle.
			if (bounds.Height <= 0 || bounds.Width <= 0)
				return null;

			switch ( this.GradientStyle )
			{
				
				case Gradient.Rectangular:
				{
					using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
					{
						graphicsPath.AddRectangle(bounds);

						// The brush is made before the path is disposed and keeps the gradient
						// shape, so the returned brush stays usable.
						return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
					}
				
				}
				case Gradient.Elliptical:
				{
					System.Drawing.RectangleF workRect = bounds;

					//sqrt of 2
					double sqrt2 = System.Math.Sqrt(2.0);

					// Scaling by sqrt 2 makes the ellipse reach the corners of the bounds, plus 2
					// pixels, e.g. a 100x50 box gives an ellipse of 143x72.
					int height = (int)(bounds.Height * sqrt2) + 2;
					int width = (int)(bounds.Width * sqrt2) + 2;

					// Inflate grows each side by half the extra size, keeping the ellipse centred
					// on the bounds.
					workRect.Inflate((width - bounds.Width) / 2, (height - bounds.Height) / 2);

					using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
					{
						graphicsPath.AddEllipse(workRect);

						return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
					}
				
				}
				case Gradient.Circular:
				{
					//determine the diagonal length
					double length = System.Math.Sqrt((double)bounds.Width * bounds.Width + (double)bounds.Height * bounds.Height);

					// The diagonal becomes the circle's diameter so every corner is covered, e.g.
					// 30x40 bounds give a diameter of 52.
					int width = (int)length + 2;
					System.Drawing.RectangleF workRect = bounds;

					// Inflating width and height to the same diameter makes the ellipse a circle
					// centred on the bounds.
					workRect.Inflate((width - bounds.Width) / 2, (width - bounds.Height) / 2);

					using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
					{
						graphicsPath.AddEllipse(workRect);

						return GetPathGradientBrush(graphicsPath, StartColor, EndColor, bounds);
					}

				}
				case Gradient.BackwardDiagonal:
				{
					return new System.Drawing.Drawing2D.LinearGradientBrush(bounds, StartColor, EndColor, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
				}
				case Gradient.ForwardDiagonal:
				{
					return new System.Drawing.Drawing2D.LinearGradientBrush(bounds, StartColor, EndColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
				}
				case Gradient.VerticalBump:
				{
					// A 90 degree angle runs the gradient top to bottom; the triangular blend
					// peaks at EndColor halfway and returns to StartColor at both edges.
					System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, StartColor, EndColor, 90f, true);
					linearGradientBrush.SetBlendTriangularShape(.5f, 1.0f);
					return linearGradientBrush;
				}
				case Gradient.HorizontalBump:
				{
					// Same bump shape as VerticalBump, but running left to right.
					System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, StartColor , EndColor,0f,true);
					linearGradientBrush.SetBlendTriangularShape(.5f,1.0f);
					return linearGradientBrush;
				}
				case Gradient.Horizontal:
				{
					// One extra pixel of width keeps the last column inside the gradient rectangle
					// so it does not wrap back to StartColor.
					return new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.RectangleF(bounds.X, bounds.Y, bounds.Width + 1, bounds.Height), StartColor, EndColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
				}
				case Gradient.Vertical:
				default:
				{
					// Vertical is also the fallback for any unknown style; the extra pixel of
					// height has the same role as in the horizontal case.
					return new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height + 1), StartColor, EndColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
				}
			}
		}

		private static System.Drawing.Drawing2D.PathGradientBrush GetPathGradientBrush(System.Drawing.Drawing2D.GraphicsPath graphicsPath, System.Drawing.Color fillColor, System.Drawing.Color fillStopColor, System.Drawing.RectangleF bounds)
		{
			System.Drawing.Drawing2D.PathGradientBrush graphicsPathBrush = new System.Drawing.Drawing2D.PathGradientBrush(graphicsPath);
			graphicsPathBrush.CenterColor = fillColor;
			graphicsPathBrush.SurroundColors = new System.Drawing.Color[] { fillStopColor };
			// The gradient always centres on the middle of the bounds, whatever shape the path
			// has.
			graphicsPathBrush.CenterPoint = new System.Drawing.PointF(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
			return graphicsPathBrush;
		}

		#endregion //Base Class Overrides
		#region Methods
		#region Public Methods

        /// <summary>
        /// Returns a clone of this element.
        /// </summary>
        public virtual SimpleGradientBrushElement Clone()
        {
			SimpleGradientBrushElement result = new SimpleGradientBrushElement();

			result.StartColor = this.StartColor;
			result.EndColor = this.EndColor;
			result.GradientStyle = this.GradientStyle;
			result.RelativeBounds = this.RelativeBounds;
			result.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
			result.RelativeClipBounds = this.RelativeClipBounds;
			result.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
			result.Rotation = this.Rotation;

            result.SetComponent(this.GaugeComponent);

			return result;
		}

		#endregion //Public Methods
		#region Protected/Internal Methods
		#region OnClone

		/// <summary>
		/// Creates and returns a copy of the current object.
		/// </summary>
		/// <returns>A new object instance that is a copy of the current instance.</returns>
		/// <remarks>
		/// <para class="body">When the IGaugeCollectionItem has a DependentCollection this method should clone all DependentCollection objects that are not re-createable. For example, if the items have a Collection that should be populated with default objects on each item then it is ok not to clone that collection because the clone will create its own list of default objects when it is created. However, if the cloned item should contain a list of objects that are not default objects then those should be cloned in this method as well.</para> 
		/// </remarks>
		protected internal override GaugeCollectionObject OnClone()
		{
            return this.Clone();
		}

		#endregion //OnClone

		#endregion // Protected/Internal Methods

		#region Internal Methods
		/// <summary>
		/// Returns a boolean value to indicate if this object should be serialized to code or file.
		/// </summary>
		internal override bool ShouldSerialize()
		{	
			if ( base.ShouldSerialize() )
				return true;

			if ( Gradient.Vertical != _GradientStyle )
				return true;

			// Empty is the default colour, so only a set colour needs saving.
			if ( false == _StartColor.IsEmpty )
				return true;

			if ( false == _EndColor.IsEmpty )
				return true;

			return false;
		}
		#endregion // Internal Methods
		#endregion //Methods
	}
	#endregion //SimpleGradientBrushElement
}
