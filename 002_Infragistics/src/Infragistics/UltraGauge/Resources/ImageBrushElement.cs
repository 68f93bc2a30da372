namespace Infragistics.UltraGauge.Resources
{

	#region ImageBrushElement

	/// <summary>
	/// Defines an image brush object.
	/// </summary>
	public class ImageBrushElement : BrushElement
	{

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public ImageBrushElement() : this(null)
		{
		}
		#endregion //Constructors

		#region Fields
		/// <summary>
		/// Stays null until assigned; GetBrush then returns null, and ShouldSerialize treats any
		/// non-null image as worth saving.
		/// </summary>
		private System.Drawing.Image _Image;
		private ImageFit _ImageFit = ImageFit.Stretch;
		#endregion //Fields
		#region Protected/Internal Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gaugeComponent">The component to associate this object with.</param>
		protected internal ImageBrushElement(IGaugeComponent gaugeComponent) : base(gaugeComponent)
		{
		}
		#endregion Protected/Internal Constructor

		#region Public Properties
		/// <summary>
		/// The image to be used as the brush.
		/// </summary>
		/// <value>Type: System.Drawing.Image</value>
		/// <remarks>
		/// <para class="body">The default value of this property is a null reference (<b>Nothing</b> in Visual Basic).</para>
		/// </remarks>
		[System.ComponentModel.DefaultValue((string)null)]
		[LocalizedDescription("SR_ImageBrushElement_Image")]
		[Infragistics.Win.UltraWinGauge.PersistenceModeAttribute(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
		public virtual System.Drawing.Image Image
		{
			get
			{
				return _Image;
			}

			set
			{
				_Image = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Determines how the image is fit into the brush.
		/// </summary>
		/// <remarks>
		/// <para class="body">If the Image is smaller than the bounds of what it is being applied to then it will be tiled.  The ImageFit property determines how the Image should fit within its bounds.  Images are always tiled when ImageFit is not <b>Center</b>.  When ImageFit is <b>Center</b> and the Image is smaller than the element it is centered within it and the remaining space is transparent.  When the Image is larger than the element and the tiling is being applied the image is not clipped.</para>
		/// <para class="note"><b>Note:</b> If the Image is too large to be contained in the bounds of the element it is being applied to, clipping occurs.</para>
		/// </remarks>
		/// <value>Type: ImageFit</value>
		[LocalizedDescription("SR_ImageBrushElement_ImageFit")]
		[System.ComponentModel.DefaultValue(ImageFit.Stretch)]
		public virtual ImageFit ImageFit
		{
			get
			{
				return _ImageFit;
			}

			set
			{
				_ImageFit = value;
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
			// Read once so the null check and every later use see the same image, even if an
			// override of Image returns a different value per call.
			System.Drawing.Image image = Image;

			// No image means no brush; callers must handle a null result.
			if (null == image)
				return null;

			System.Drawing.TextureBrush textureBrush = null;

			switch ( this.ImageFit )
			{
				case Resources.ImageFit.Stretch:
					textureBrush = new System.Drawing.TextureBrush(image);
					// Scales the texture so one copy of the image spans the bounds, e.g. a 50x25
					// image in 200x100 bounds gives a scale of 4 on both axes.
					float scaleWidth = bounds.Width / image.Width;
					float scaleHeight = bounds.Height / image.Height;
					textureBrush.ScaleTransform(scaleWidth, scaleHeight);
					break;

				case Resources.ImageFit.Center:
					// Center draws onto a bitmap the size of the bounds, so the tile repeats at
					// that size and the area around the image stays transparent. Widths below 1
					// truncate to 0, which Bitmap rejects.
					System.Drawing.Bitmap bmp = new System.Drawing.Bitmap((int)bounds.Width, (int)bounds.Height);
					System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
					// Offset that centres the image, e.g. a 40 wide image in 100 wide bounds
					// starts at 30; a larger image gets a negative offset and is cut at the bitmap
					// edge.
					System.Drawing.PointF center = new System.Drawing.PointF(bounds.Width / 2 - image.Width / 2f, bounds.Height / 2 - image.Height / 2f);
					g.DrawImage(image, center);
					g.Dispose();
					textureBrush = new System.Drawing.TextureBrush(bmp);
					bmp.Dispose();
					break;

				case Resources.ImageFit.Tile:
				default:
					textureBrush = new System.Drawing.TextureBrush(image);
					break;
			}

			// Texture brushes tile from the origin of the surface, so the pattern is moved to
			// start at the top-left of the bounds.
			textureBrush.TranslateTransform(bounds.X, bounds.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
			return textureBrush;

		}
		#endregion //Base Class Overrides
		#region Methods
		#region Public Methods

        /// <summary>
        /// Returns a clone of this element.
        /// </summary>
        public virtual ImageBrushElement Clone()
        {
			// The public constructor passes a null component; the source component is attached at
			// the end by SetComponent.
			ImageBrushElement result = new ImageBrushElement();

            // The image is cloned, so disposing the copy's image leaves this element's image
            // intact.
            if (this.Image != null)
                result.Image = this.Image.Clone() as System.Drawing.Image;
            result.ImageFit = this.ImageFit;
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

			if ( null != _Image )
				return true;

			// Stretch is the declared default, so only another fit counts as a change to save.
			if ( ImageFit.Stretch != _ImageFit )
				return true;

			return false;
		}
		#endregion // Internal Methods
		#endregion //Methods
	}
	#endregion //ImageBrushElement
}
