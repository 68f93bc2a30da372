namespace Infragistics.Win.UltraWinEditors
{
	#region Using directives

	using System;

	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using Infragistics.Win;
	using Infragistics.Shared;
	using Infragistics.Shared.Serialization;
	using static Infragistics.Win.Utilities;
    using Infragistics.Win.AppStyling;

    using Infragistics.Win.UIAutomation;
    using Infragistics.Win.UIAutomation.Stubs;
    using System.Windows.Automation.Provider;

	#endregion // Using directives

	/// <summary>
	/// Control used to display a picture or other image.
	/// </summary>
	[ ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraPictureBox.png"),
	  Designer( "Infragistics.Win.UltraWinEditors.UltraPictureBoxDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ),
	  DefaultBindingProperty("Image"),
	  DefaultProperty("Image"),
	  LocalizedDescription("LD_UltraPictureBox"),
	  LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))
	]	
	public class UltraPictureBox 
		: UltraControlBase, IProvidesEmbeddableEditor, IUltraLicensedComponent
	{
		#region Member Variables

		private Infragistics.Shared.UltraLicense license;

		/// <summary>
		/// Sentinel meaning "not set". A real control size is never negative, so (-1, -1) marks
		/// both the preferred-size cache as stale and nonAutoSize as never saved.
		/// </summary>
		private static readonly Size UninitializedSize = new Size( -1, -1 );

		/// <summary>
		/// Lazily created renderer used by this control itself, by its accessibility object and by
		/// its UI Automation stub. Use HasImageRenderer to check for it without creating it.
		/// </summary>
		private EmbeddableImageRenderer imageRenderer = null;
		/// <summary>
		/// A second, separate renderer handed out through IProvidesEmbeddableEditor. It gets the
		/// same settings as imageRenderer, applied through InitializeEditor and each property
		/// setter.
		/// </summary>
		private EmbeddableImageRenderer imageRendererExternal = null;
		private UltraPictureBoxEmbeddableEditorOwner editorOwner = null;
		private object image = null;
		private UltraPictureBoxControlUIElement controlElement = null; 
		private bool drawBorderShadow = false;
		private Color borderShadowColor = Color.Empty;
		private byte borderShadowDepth = 5;        
		private bool maintainAspectRatio = true;
		private ScaleImage scaleImage = ScaleImage.OnlyWhenNeeded;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private AppearanceHolder appearanceHolder = null;
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		private static readonly object EVENT_IMAGECHANGED = new object();

		private bool autoSize = false;
		/// <summary>
		/// Cached result of CalculatePreferredSize. It is reset to UninitializedSize by
		/// DirtyPreferredSize and recomputed on the next GetPreferredSize call.
		/// </summary>
		private Size preferredSize = UninitializedSize;

		/// <summary>
		/// Size saved when AutoSize is turned on, so that turning it off can restore it. It stays
		/// UninitializedSize until AutoSize has been true at least once.
		/// </summary>
		private Size nonAutoSize = UninitializedSize;

		private Color imageTransparentColor = Color.Empty;

		// Added support for DataFilter
		private Image defaultImage = null;
		
		private Size padding = Size.Empty;

		private UltraPictureBoxUIAutomationStub ultraPictureBoxUIAutomationStub;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the PictureBox control
		/// </summary>
		public UltraPictureBox()
		{
			// If licence validation throws FileNotFoundException, the exception is swallowed and
			// license stays null, so IUltraLicensedComponent.License then returns null.
			try
			{
				this.license = LicenseManager.Validate( typeof( UltraPictureBox ), this ) as Infragistics.Shared.UltraLicense;
			}
			catch ( System.IO.FileNotFoundException ) { }

			// The control cannot take focus: it is not a tab stop and not Selectable. It repaints
			// fully on resize, skips optimized double buffering, and allows a transparent
			// BackColor.
			this.TabStop = false;
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region AutoSize

		/// <summary>
		/// Determines how (or if) the control will automatically change its size based 
		/// on the image it has. Not to be confused with the control's AutoSizeMode 
		/// property.
		/// </summary>
		/// <remarks>
		/// <p class="body">The AutoSize property determines how (or if) the control 
		/// automatically changes its size based on the image it has.</p>
		/// <p class="body">The default of this property is <b>False</b>.</p>
		/// </remarks>
		[ LocalizedCategory( "LC_Behavior" ),
		  LocalizedDescription("LD_UltraPictureBox_P_AutoSize"),
		  DefaultValue(false),
		  Browsable(true),
		  DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public override bool AutoSize
		{
			get
			{
				return this.autoSize;
			}

			set
			{
				if (this.autoSize != value)
				{
					this.autoSize = value;

					// While AutoSize is on, both dimensions are marked fixed. Both flags are
					// cleared again when it is turned off.
					this.SetStyle(ControlStyles.FixedHeight, value);
					this.SetStyle(ControlStyles.FixedWidth, value);

					// Changing AutoSize to false needs to restore the 
					// original size. Save the nonAutoSize value when AutoSize 
					// is true, so when it is set back to false, it can be restored.
					if (value == true)
						this.nonAutoSize = this.Size;
					else
					{
						// Only restore when a size was actually saved. Turning AutoSize off
						// without ever having turned it on leaves the current size alone.
						if (this.nonAutoSize.Width >= 0 && this.nonAutoSize.Height >= 0)
							this.Size = this.nonAutoSize;
					}

					// This notification reaches OnPropertyChanged, which clears the preferred-size
					// cache. When the control is created and AutoSize is now true, it also resizes
					// to the image.
					this.NotifyPropChange(UltraPictureBoxPropertyIds.AutoSize);
				}
			}
		}
		#endregion //AutoSize

		#region Font
		/// <summary>
		/// Browsability for Font is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public override System.Drawing.Font Font 
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		#endregion //Font

		#region ForeColor
		/// <summary>
		/// Browsability for ForeColor is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public override System.Drawing.Color ForeColor 
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		#endregion //ForeColor

		#region TabStop

		/// <summary>
		/// <b>Important:</b> SelectableControlBase (our modal dialogs) uses this property to select
		/// controls that need to be selected. Hence do not set it to false unless absolutely necessary.
		/// </summary>
        [DefaultValue(false)]
		public bool TabStop { get { return base.TabStop; } set { base.TabStop = value; } }

		#endregion // TabStop

		#region ImeMode 
		/// <summary>
		/// Base this property off the default
		/// </summary>
		protected override System.Windows.Forms.ImeMode DefaultImeMode 
		{
			get
			{
				return ImeMode.Disable;
			}
		}
		/// <summary>
		/// Browsability for ImeMode is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new System.Windows.Forms.ImeMode ImeMode 
		{
			get
			{
				return base.ImeMode;
			}
			set
			{
				base.ImeMode = value;
			}
		}
		#endregion //ImeMode
		
		#region Text 
		/// <summary>
		/// Browsability for Text is set false
		/// </summary>
		[ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]
		public override string Text 
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		#endregion //Text 

		#region BackgroundImage
		/// <summary>
		/// Browsability for BackgroundImage is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public override System.Drawing.Image BackgroundImage 
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
		#endregion //BackgroundImage

		#region Hidden Events

		/// <summary>
		/// Browsability for Enter is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new event EventHandler Enter
		{
			add
			{
				base.Enter += value;
			}
			remove
			{
				base.Enter -= value;
			}
		}

		/// <summary>
		/// Browsability for Leave is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new event EventHandler Leave
		{
			add
			{
				base.Leave += value;
			}
			remove
			{
				base.Leave -= value;
			}
		}

		/// <summary>
		/// Browsability for KeyDown is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new event KeyEventHandler KeyDown
		{
			add
			{
				base.KeyDown += value;
			}
			remove
			{
				base.KeyDown -= value;
			}
		}

		/// <summary>
		/// Browsability for KeyUp is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new event KeyEventHandler KeyUp
		{
			add
			{
				base.KeyUp += value;
			}
			remove
			{
				base.KeyUp -= value;
			}
		}

		/// <summary>
		/// Browsability for KeyPress is set false
		/// </summary>
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ) ]
		public new event KeyPressEventHandler KeyPress
		{
			add
			{
				base.KeyPress += value;
			}
			remove
			{
				base.KeyPress -= value;
			}
		}

		#endregion // Hidden Events

		#endregion // Base Class Overrides

		#region Properties
		#region Public Properties

		#region Image
		/// <summary>
		/// Returns or sets the content of the image that is shown in the control.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_Image"),
		  DefaultValue(null),
		  Bindable(true),
		  Editor("System.Drawing.Design.ImageEditor, System.Drawing.Design, " +
			"Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
			typeof(System.Drawing.Design.UITypeEditor))
		 ]
		public object Image
		{
			get 
			{
				return this.image; 
			}
			set
			{
				// The comparison is by reference, because the property is typed object. A new
				// boxed value that is equal to the old one still counts as a change and raises
				// ImageChanged.
				if ( value == this.image )
					return;

				this.image = value;

				// ControlUIElement creates the element on first access. The guard keeps elements
				// from being created or dirtied before the window handle exists. The same pattern
				// is used in every setter below.
				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				// The property notification goes out before ImageChanged. By the time ImageChanged
				// handlers run, OnPropertyChanged has already cleared the preferred-size cache.
				this.NotifyPropChange( UltraPictureBoxPropertyIds.Image );

				this.OnImageChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// This is the value the editor owner hands to the renderer. It falls back to DefaultImage
		/// only when Image is null; a DBNull Image is returned as is.
		/// </summary>
		internal object ImageResolved
		{
			get	  
			{
				if (Image == null)
					return DefaultImage;

				return Image;
			}
		}

		#endregion // Image

		#region DataFilter (NOFXDOCS)

		// Added support for DataFilter
		/// <summary>
		/// Gets or sets the editor data filter. (NOFXDOCS)
		/// </summary>
		[DefaultValue(null)]
        [LocalizedDescription("LD_UltraEditorControl_P_DataFilter")]
		public IEditorDataFilter DataFilter
		{
			get
			{
				// Reading DataFilter creates the main renderer if it does not exist yet.
				return this.ImageRenderer.DataFilter;
			}
			set
			{
				// The filter is set on both renderers, which creates both of them if needed. This
				// keeps the control's own display and the externally provided editor consistent.
				this.ImageRenderer.DataFilter = value;

				this.ImageRendererExternal.DataFilter = value;
			}
		}

		#endregion DataFilter (NOFXDOCS)

		#region DrawBorderShadow
		/// <summary>
		/// Returns or sets a value indicating whether the image will be displayed with an image border shadow.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_DrawBorderShadow"),
		  DefaultValue(false)
		]
		public bool DrawBorderShadow
		{
			get
			{
				return this.drawBorderShadow;
			}
			set
			{
				if ( this.drawBorderShadow == value )
					return;

				// The field is stored first so that a renderer created later picks up the value in
				// InitializeEditor. Renderers that already exist are updated directly; the Has
				// checks avoid creating them just to set a value.
				this.drawBorderShadow = value; 

				if (this.HasImageRenderer)
					this.ImageRenderer.DrawBorderShadow = value;

				if ( this.HasImageRendererExternal )
					this.ImageRendererExternal.DrawBorderShadow = value;						
								
				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.DrawBorderShadow );
			}
		}
		#endregion // DrawBorderShadow

		#region BorderShadowColor
		/// <summary>
		/// Returns or sets the color of the image border when <see cref="DrawBorderShadow"/> is true.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_BorderShadowColor"),
		  DefaultValue(typeof(Color), null),
		]
		public Color BorderShadowColor
		{
			get
			{
				return this.borderShadowColor;
			}
			set
			{
				if ( this.borderShadowColor == value )
					return;

				this.borderShadowColor = value;

				if (this.HasImageRenderer)
					this.ImageRenderer.BorderShadowColor = value;

				if ( this.HasImageRendererExternal )
					this.ImageRendererExternal.BorderShadowColor = value;	
        
				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.BorderShadowColor );
			}
		}
		#endregion // BorderShadowColor


		#region BorderShadowDepth
		/// <summary>
		/// Returns or sets the depth of the shadowed area around the image when <see cref="DrawBorderShadow"/> is true.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_BorderShadowDepth"),
		  DefaultValue((byte)5)
		]
		public byte BorderShadowDepth
		{
			get
			{
				return this.borderShadowDepth;
			}
			set
			{
				if ( this.borderShadowDepth == value )
					return;
				
				this.borderShadowDepth = value;

				if (this.HasImageRenderer)
					this.ImageRenderer.BorderShadowDepth = value;

				if ( this.HasImageRendererExternal )
					this.ImageRendererExternal.BorderShadowDepth = value;						

				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.BorderShadowDepth );
			}
		}
		#endregion // BorderShadowDepth

		#region MaintainAspectRatio
		/// <summary>
		/// Returns or sets whether to scale the image to maintain its aspect ratio.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_MaintainAspectRatio"),
		  DefaultValue(true)
		]
		public bool MaintainAspectRatio
		{
			get
			{
				return this.maintainAspectRatio;
			}
			set
			{
				if ( this.maintainAspectRatio == value )
					return;
				
				this.maintainAspectRatio = value;

				if (this.HasImageRenderer)
					this.ImageRenderer.MaintainAspectRatio = value;

				if ( this.HasImageRendererExternal )
					this.ImageRendererExternal.MaintainAspectRatio = value;						
				
				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.MaintainAspectRatio );
			}
		}
		#endregion // MaintainAspectRatio

		#region ScaleImage
		/// <summary>
		/// Returns or sets whether to scale the image to fit in the UltraPictureBox.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_ScaleImage"),
		  DefaultValue(ScaleImage.OnlyWhenNeeded)
		]
		public ScaleImage ScaleImage
		{
			get
			{
				return this.scaleImage;
			}
			set
			{
				if ( this.scaleImage == value )
					return;

				// The value is validated before it is stored, so the field and the renderers never
				// hold an undefined enum value.
				if ( !System.Enum.IsDefined( typeof(ScaleImage), value ) )
					throw new InvalidEnumArgumentException( "ScaleImage", (int)value, typeof(ScaleImage) );

				this.scaleImage = value;

				if (this.HasImageRenderer)
					this.ImageRenderer.ScaleImage = value;

				if ( this.HasImageRendererExternal )
					this.ImageRendererExternal.ScaleImage = value;						

				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.ScaleImage );
			}
		}
		#endregion // ScaleImage

		#region BorderStyle
		/// <summary>
		/// Gets or sets the border style for the display area of the PictureBox.
		/// </summary>
		/// <remarks>
		/// <p class="body">Also see the <b>Borders and Styles</b> section in the 
		/// <b>Developer's Guide and Reference</b>. Topics in this section discuss 
		/// both <see cref="Utilities.UIElementBorders">border styles</see> used in 
		/// Infragistics controls and <see cref="AppStyling">application styles</see>
		/// which simplify the process of setting up a consistent, standard look and 
		/// feel for an application. If an application style is being used, the 
		/// ResolvedXXX properties, such as <see cref="BorderStyleResolved"/>, can be 
		/// used to find out how a particular UI element will be drawn.
		/// </p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_BorderStyle"),
		  DefaultValue(UIElementBorderStyle.Default)
		]
		public UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.borderStyle;
			}
			set
			{
				if ( this.borderStyle == value )
					return;

				// The value is validated before it is stored. BorderStyle is not pushed to the
				// renderers; they read BorderStyleResolved through the editor owner's
				// GetBorderStyle.
				if ( !System.Enum.IsDefined( typeof(UIElementBorderStyle), value ) )
					throw new InvalidEnumArgumentException( "BorderStyle", (int)value, typeof(UIElementBorderStyle) );

				this.borderStyle = value;

				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.BorderStyle );
			}
		}

		/// <summary>
		/// Returns the effective border style of the control. This property takes
		/// into account the fact that the control could be using a 3D look.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property takes into account the fact that this control may 
		/// have its <see cref="EmbeddableEditorBase.UseOsThemes"/> property set to a value
		/// that can affect its borders (such as in <b>Windows XP</b>, when themes are enabled).  
		/// This property also takes into account the <see cref="BorderStyle"/> property set on 
		/// the control itself.</p>
		/// </remarks>
		/// <seealso cref="BorderStyle"/>
		/// <seealso cref="UltraControlBase.BorderStyle"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				// The app style may override the control's own setting. UIElementBorderStyle.None
				// is the fallback when the resolved value is Default.
				return StyleUtils.GetResolvedBorderStyle( this, StyleUtils.GetMainRole(this), this.borderStyle, UIElementBorderStyle.None ); 
			}
		}
		#endregion // BorderStyle

		#region Appearance

		/// <summary>
		/// Provides access to various appearance related settings.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraPictureBox_P_Appearance"),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public AppearanceBase Appearance
		{
			get
			{
				// The holder is created on first read and its change handler is hooked at once.
				// Changes to the returned appearance then dirty the display and raise Appearance
				// notifications.
				if ( null == this.appearanceHolder )
				{
					this.appearanceHolder = new AppearanceHolder();
					
					// hook up the SubObjectPropChangeHandler
					//
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearanceHolder.Appearance;
			}

			set
			{	
				// Assign when there is no holder yet, when it holds no appearance, or when the
				// value is a different instance. Re-assigning the same instance is a no-op.
				if ( null == this.appearanceHolder  || 
					 !this.appearanceHolder.HasAppearance  ||
					 value != this.appearanceHolder.Appearance )
				{
					// if we don't have an appearanceholder create a new one
					//
					if ( null == this.appearanceHolder )
					{
						this.appearanceHolder = new AppearanceHolder();
					
						// hook up the SubObjectPropChangeHandler
						//
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.appearanceHolder.Appearance = value;

					this.NotifyPropChange( UltraPictureBoxPropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an instance of Appearance object needs to be serilized.
		/// </summary>
		[ Browsable( false ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public bool HasAppearance
		{
			get
			{ 
				return null != this.appearanceHolder
					? this.appearanceHolder.HasAppearance: false; 
			}
		}

		/// <summary>
		/// This method helps designers resolve the issue of whether or not to seralize this property's values.
		/// </summary>
		/// <returns>True to serialize the property.</returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public bool ShouldSerializeAppearance()
		{
			// HasAppearance being true guarantees appearanceHolder is not null here.
			return this.HasAppearance ? 
				this.appearanceHolder.ShouldSerialize(): false;
		}

		/// <summary>
		/// Resets the appearance proeprty.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAppearance()
		{
			if ( this.HasAppearance )
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange( UltraPictureBoxPropertyIds.Appearance );
			}	
		}

		#endregion // Appearance

		#region ImageTransparentColor

		/// <summary>
		/// Returns or sets the color of the background of the image that is layered 
		/// over the control's background.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the image being displayed in the pixbox has a background
		/// layer whose color is specific, setting this property will make that background
		/// layer transparent such that the backcolor of control itself will be visible.</p>
		/// </remarks>
		/// <seealso cref="Control.BackColor"/>
		[ LocalizedCategory("LC_Appearance"),
		  LocalizedDescription("LD_UltraTextEditor_P_ImageTransparentColor"),
		  DefaultValue( typeof( Color ), "" )
		]
		public Color ImageTransparentColor
		{
			get
			{
				return this.imageTransparentColor;
			}
			set
			{
				if ( this.imageTransparentColor == value )
					return;

                // Cached style values are cleared before the new color is stored, so
                // ImageTransparentColorResolved recomputes from the new value on its next read.
                StyleUtils.DirtyCachedPropertyVals(this);

				this.imageTransparentColor = value;

				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange( UltraPictureBoxPropertyIds.ImageTransparentColor );
			}
		}
		#endregion // ImageTransparentColor

        #region ImageTransparentColorResolved

        // The resolved value is needed for tool tips to work right because they cache
        // the image from generic UI element.
        //
		internal Color ImageTransparentColorResolved
		{
			get
			{
				object colorObj;

                // On a cache miss, the resolved value is computed from ImageTransparentColor with
                // Color.Empty as default, stored in the cache, and returned.
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ImageTransparentColor, out colorObj))
				{
					colorObj = StyleUtils.CachePropertyValue( this, StyleUtils.CachedProperty.ImageTransparentColor,
                        this.ImageTransparentColor, Color.Empty, Color.Empty);
				}

				return (System.Drawing.Color)colorObj;
			}
		}
		#endregion // ImageTransparentColorResolved

		#region Padding

		/// <summary>
		/// Returns or sets the padding used with the element.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <b>Padding</b> property can be used to override the
		/// padding that is used when displaying the image. This is used when the element
		/// has a non-zero padding specified in the resolved appearance.</para>
		/// </remarks>
		[ 
		LocalizedDescription("LD_UltraPictureBox_P_Padding"),
		LocalizedCategory("LC_Appearance"),
		DefaultValue( typeof( Size ), "0,0" )
		]
		public Size Padding
		{
			get
			{
				return this.padding;
			}
			set
			{
				// Return if the value isn't changing
				if ( this.padding == value) return;
	    
				// Cached style values are invalidated just as for ImageTransparentColor. Padding
				// changes also reset the preferred size through OnPropertyChanged.
				StyleUtils.DirtyCachedPropertyVals(this);
				
				this.padding = value;
                
                // update the element display
				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();
	
				this.NotifyPropChange( UltraPictureBoxPropertyIds.Padding );
			}
		}
		#endregion // Padding

		#region DefaultImage

		// Added support for DataFilter
		/// <summary>
		/// Gets or sets the image used when no actual image is specified with the Image property.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraPictureBox_P_DefaultImage")]
		[DefaultValue(null)]
		public Image DefaultImage
		{
			get
			{
				return this.defaultImage;
			}
			set
			{
				if (this.defaultImage == value)
					return;

				this.defaultImage = value;

				if (this.HasImageRenderer)
					this.ImageRenderer.DefaultImage = value;

				if (this.HasImageRendererExternal)
					this.ImageRendererExternal.DefaultImage = value;

				if (this.IsHandleCreated)
					this.ControlUIElement.DirtyChildElements();

				this.NotifyPropChange(UltraPictureBoxPropertyIds.DefaultImage);
			}
		}

		#endregion DefaultImage

		#region PreferredSize
		/// <summary>
		/// Returns the preferred size of the UltraPictureBox.
		/// </summary>
		/// <param name="proposedSize">
		/// The dimensions to which the control would like to size itself to.
		/// </param>
		/// <returns>
		/// A <see cref="Size"/> object whose members specify the height and the
		/// width of the control.
		/// </returns>
		/// <remarks>
		/// <p class="body">This procedure calculates and returns the preferred 
		/// size of the UltraPictureBox control. The calculation is based on the 
		/// image displayed by the control.</p>
		/// </remarks>
		public override Size GetPreferredSize(Size proposedSize)
		{
			// proposedSize is ignored. The result depends only on the image and the settings, and
			// it is cached until one of the properties listed in OnPropertyChanged changes.
			if ( this.preferredSize == UninitializedSize )
				this.preferredSize = this.CalculatePreferredSize( );

			return this.preferredSize;
		}
		#endregion //PreferredSize

		#endregion // Public Properties

		#region Protected/Internal Properties

		#region ImageRendererExternal

		// We need to create a new image renderer instance to provide through the new
		// IProvidesEmbeddableEditor interface. The reason we need to create a new one
		// and can't just use the existing one (which we used to provide from the Editor
		// property) is because the renderer itself is the owner of its UI element. Just
		// as every ultra picture box creates its own UI element (which is not constant
		// singleton across all instances), we need to create a new image render which itself
		// is the owner of its UI element. We return this in the Editor property to
		// the role UI element that uses it and that case the role UI element takes
		// over ownership of this long living editor instance as opposed to the
		// ultra picture box instance. Currently (as of this change), there is nothing
		// stopping us from returning the same editorinstance in the Editor property
		// to different ultra picture boxes (current design of all the controls),
		// (other than some unitesting related code that asserts if we return the same
		// pictue box's editor).
		//
		// Another option was to create a type of abstract UI element and pass the new
		// instance of it to the constructor of the EmbeddableImageRenderer, but that
		// would break people's applications who are using our API. We can't make
		// EmbeddableImageRenderer constructor's signature be different from the exising
		// one.
		//
		internal protected EmbeddableImageRenderer ImageRendererExternal
		{
			get
			{
				if ( null == this.imageRendererExternal )
				{
					// This renderer has the same editor owner as ImageRenderer, so it also shows
					// ImageResolved and uses this control's appearance, border and padding.
					this.imageRendererExternal = new EmbeddableImageRenderer( this.EditorOwner );
					this.InitializeEditor( this.imageRendererExternal );
				}

				return this.imageRendererExternal;
			}
		}

		// Added HasXXX properties for the renderers. The reason for this is that the 
		// image renderer objects get created in the getter when the non-external one
		// is accessed. For example, if we change the BorderShadowDepth property and 
		// need to apply that same change to the external image renderer (if has been
		// created), we use the HasImageRendererExternal property to figure out if 
		// we should change our image renderer external object or not.
		// 
		protected bool HasImageRendererExternal
		{
			get
			{
				return null != this.imageRendererExternal;
			}
		}
		#endregion // ImageRendererExternal

		#region ImageRenderer

		protected internal EmbeddableImageRenderer ImageRenderer
		{
			get
			{
				if ( null == this.imageRenderer )
				{
					// Each picture box creates its own renderer which is the owner
					// of its UI element (see ImageRendererExternal).
					//
					this.imageRenderer = new EmbeddableImageRenderer( this.EditorOwner );

					// A renderer created late must receive the current property values, because
					// the setters only push values to renderers that already exist.
					this.InitializeEditor( this.imageRenderer );
				}

				return this.imageRenderer;
			}
		}

		// Added HasXXX properties for the renderers. The reason for this is that the 
		// image renderer objects get created in the getter when the non-external one
		// is accessed. For example, if we change the BorderShadowDepth property and 
		// need to apply that same change to the external image renderer (if has been
		// created), we use the HasImageRendererExternal property to figure out if 
		// we should change our image renderer external object or not.
		// 
		protected bool HasImageRenderer
		{
			get
			{
				return null != this.imageRenderer;
			}
		}
		#endregion // ImageRenderer

		#region EditorOwner

		internal protected virtual UltraPictureBoxEmbeddableEditorOwner EditorOwner
		{
			get
			{
				if ( null == this.editorOwner )
					this.editorOwner = new UltraPictureBoxEmbeddableEditorOwner( this );

				return this.editorOwner;
			}
		}

		#endregion // EditorOwner

		#region ControlUIElement

		/// <summary>
		/// Returns the top level UIElement associated with the control.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( null == this.controlElement )
					this.controlElement = new UltraPictureBoxControlUIElement( this );

				return this.controlElement;
			}
		}
		#endregion // ControlUIElement

		#region DefaultSize

		/// <summary>
		/// Returns the default size of the control
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// Default size of 100 x 50 pixels. An AutoSize control replaces it once it is
				// created and has an image.
				return new Size(100, 50);
			}
		}
		#endregion //DefaultSize

		#region SubObjectPropChangeHandler

		/// <summary>
		/// Returns the subscriber delegate
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler ( this.OnSubObjectPropChange );

				return this.subObjectPropChangeHandler;
			}
		}
		#endregion //SubObjectPropChangeHandler		

		#endregion // Protected/Internal Properties
		#endregion // Properties

		#region Methods

		#region Protected/Internal Methods

		#region Dispose

		/// <summary>
		/// Implementation of the dispose pattern
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// unhook the event handler
				//
				if ( null != this.appearanceHolder )
				{
					// The handler is unhooked before the reference is dropped, so the holder no
					// longer calls back into the disposed control.
					this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.appearanceHolder = null;
				}

				if ( null != this.imageRenderer )
				{
					this.imageRenderer.Dispose();
					this.imageRenderer = null;
				}

				if ( null != this.imageRendererExternal )
				{
					this.imageRendererExternal.Dispose( );
					this.imageRendererExternal = null;
				}
			}
		
			base.Dispose( disposing );
		}
		#endregion //Dispose

		#region InitializeEditor

		private void InitializeEditor( EmbeddableImageRenderer editor )
		{
			editor.DrawBorderShadow = this.drawBorderShadow;
			editor.BorderShadowColor = this.borderShadowColor;
			editor.BorderShadowDepth = this.borderShadowDepth;
			editor.MaintainAspectRatio = this.maintainAspectRatio;
			editor.ScaleImage = this.scaleImage;

			editor.DefaultImage = this.defaultImage;

			// Disabled images are drawn without grayscale conversion.
			editor.RenderGrayScaleDisabledImages = false;
		}
		#endregion //InitializeEditor		

		#region SetBoundsCore

		/// <summary>
		/// Sets the specified bounds of the <see cref="Control"/> to the specified 
		/// location and size.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="specified"></param>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, height, specified);
		}
		#endregion //SetBoundsCore
		
		#region CalculatePreferredSize

		private Size CalculatePreferredSize()
		{
			EmbeddableEditorOwnerBase editorOwner = this.EditorOwner;

			return this.ImageRenderer.GetSize(editorOwner, this, false, true, true);
		}
		#endregion // CalculatePreferredSize

		#region DirtyPreferredSize
		private void DirtyPreferredSize()
		{
			// The cache is always cleared. Resizing waits until the control is created;
			// OnCreateControl applies AutoSize at that point.
			this.preferredSize = UninitializedSize;

			if ( !this.Created )
				return;

			if ( this.AutoSize )
				this.ApplyAutoSize();
		}
		#endregion // DirtyPreferredSize

		#region ApplyAutoSize
		private void ApplyAutoSize()
		{
			// DBNull is from strongly typed Columns
			if ((this.Image == null || this.Image is System.DBNull) && this.DefaultImage == null)
				return;

			// PreferredSize goes through GetPreferredSize, so this uses the cached value or
			// recalculates it right after DirtyPreferredSize has cleared it.
			this.Size = this.PreferredSize;
		}
		#endregion // AutoSize

		#region OnCreateControl
		/// <summary>
		/// override of OnCreateControl
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();

			// Apply the autosize if needed.
			//
			if ( this.AutoSize )
				this.ApplyAutoSize();
		}
		#endregion // OnCreateControl

		#region OnPropertyChanged
		
		/// <summary>
		/// Called when a property on the control has been changed.
		/// </summary>
		/// <param name="e">Event arguments associated with the property change.</param>
		/// <remarks>
		/// <p class="body">Derived classes should override this method if they want to be notified 
		/// when one or more properties on the control have changed. Call the base class implementation
		/// of this method at the beginning of the override.</p>
		/// <p class="body">The specifics on why the PropertyChangeInfo was created are not
		/// known by this method, however the e.ChangeInfo.PropId property can be used to determine
		/// which property changed. If more than one property changed, e.ChangeInfo may contain a
		/// list of property PropChangeInfo objects that provide a the property changed notification
		/// data for a single property.
		/// </p>
		/// <p class="note"><b>Note:</b> Rather than evaluating the full propId for type equality and 
		/// determining which member flags are set it is more efficient to test the current Property Change
		/// info Type (PropId)  and Trigger (PropChangeInfo.Trigger) using the <see cref="PropChangeInfo.Trigger"/>
		/// property. Test the Type by using the 'is' keyword like the code below instead of evaluating the Type
		/// for equalty. The value of this property  is that the code below does not need to change as additional
		/// property identifiers are added in the future for this particular property.
		/// </p>
		/// <code>
		/// // C#
		/// base.OnPropertyChanged( e );
		/// 
		/// if ( e.ChangeInfo.PropId is MyClassPropIds )
		/// {
		///		MyClassPropIds propId = (MyClassPropIds)e.ChangeInfo.PropId;
		/// 
		///		switch ( propId )
		///		{
		///			case MyClassPropIds.SampleProp:
		///				 this.DoOnSamplePropChanged();
		///				 break;
		///		}
		///	}
		/// </code>
		/// </remarks>
		protected override void OnPropertyChanged(Infragistics.Win.PropertyChangedEventArgs e)
		{
			if (e.ChangeInfo.PropId is UltraPictureBoxPropertyIds)
			{
				UltraPictureBoxPropertyIds propId = (UltraPictureBoxPropertyIds)e.ChangeInfo.PropId;

				switch(propId)
				{
					// Only properties that affect the rendered image size reset the preferred
					// size. Color, aspect and scale changes only repaint.
					case UltraPictureBoxPropertyIds.Image:
					case UltraPictureBoxPropertyIds.DrawBorderShadow:
					case UltraPictureBoxPropertyIds.BorderStyle:
					case UltraPictureBoxPropertyIds.BorderShadowDepth:

					// Include autosize property change event in both UltraPictureBox
					// and UltraPictureBoxDesigner.
					//
					case UltraPictureBoxPropertyIds.AutoSize:

					case UltraPictureBoxPropertyIds.Padding:
					case UltraPictureBoxPropertyIds.DefaultImage:
						this.DirtyPreferredSize();
						break;
				}
			}
			else if (e.ChangeInfo.PropId is UltraControlPropIds)
			{
				UltraControlPropIds propId = (UltraControlPropIds)e.ChangeInfo.PropId;

				switch(propId)
				{
					case UltraControlPropIds.FlatMode:
						this.DirtyPreferredSize();
						break;
				}
			}

			// The cache is cleared before the base call, so anything reached through the base
			// notification sees a recalculated preferred size.
			base.OnPropertyChanged (e);
		}
		#endregion // OnPropertyChanged

		#region CreateComponentRole

		/// <summary>
		/// Creates the component role used to resolve application style settings.
		/// </summary>
		/// <returns>A new component role for the control.</returns>
		protected override ComponentRole CreateComponentRole()
		{
			return new WinEditorsControlRole( this, StyleUtils.ComponentType.UltraPictureBox );
		}

		#endregion // CreateComponentRole

		#region IProvidesEmbeddableEditor Implementation

		/// <summary>
		/// Implementation for IProvidesEmbeddableEditor interface.
		/// </summary>
		EmbeddableEditorBase IProvidesEmbeddableEditor.Editor
		{
			get
			{
				// Callers get the separate external renderer, never the one this control draws
				// with.
				return this.ImageRendererExternal;
			}
		}

		#endregion // IProvidesEmbeddableEditor Implementation

		#region OnSubObjectPropChanged
		/// <summary>
		/// called when one of the properties of an UltraPictureBox sub-object has changed
		/// </summary>
		/// <param name="propChangeInfo">The change notification object to propagate</param>
		protected virtual void OnSubObjectPropChange( PropChangeInfo propChangeInfo )
		{
			// check if the source is on us
			//
			if ( this.HasAppearance && propChangeInfo.Source == this.appearanceHolder.RootAppearance )
			{
				if ( this.IsHandleCreated )
					this.ControlUIElement.DirtyChildElements();

				// propagate the change notification
				//
				this.NotifyPropChange( UltraPictureBoxPropertyIds.Appearance, propChangeInfo );
			}
		}
		#endregion // OnSubObjectPropChange

		#region OnImageChanged

		/// <summary>
		/// Occurs when the Image of the UltraPictureBox is changed.
		/// </summary>
		[ LocalizedCategory("LC_Property Changed"),
		  LocalizedDescription("LD_UltraPictureBoxControlAccessibleObject_P_ImageChanged") ]
		public event System.EventHandler ImageChanged
		{
			add
			{
				this.Events.AddHandler(EVENT_IMAGECHANGED, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_IMAGECHANGED, value);
			}
		}

		/// <summary>
		/// Raises the ImageChanged event.
		/// </summary>
		/// <param name="e">A System.EventArgs that contains the event data.</param>
		protected virtual void OnImageChanged( EventArgs e )
		{
			EventHandler eventHandler = (EventHandler)this.Events[ EVENT_IMAGECHANGED ];
			if ( eventHandler != null )
				eventHandler( this, e );
		}
		#endregion //OnImageChanged

		#region OnEditorAccessibleEventOccurred

		/// <summary>
		/// Called when an editor generates an accessible event.
		/// </summary>
		/// <param name="eventId">One of the AccessibleEvents.</param>
		protected internal virtual void OnEditorAccessibleEventOccurred( AccessibleEvents eventId )
		{
			// No accessibility notifications are sent before the handle exists. Only Reorder and
			// ValueChange are forwarded; all other event ids are dropped.
			if ( this.IsHandleCreated == false )
				return;

			switch ( eventId )
			{
				case AccessibleEvents.Reorder:
				case AccessibleEvents.ValueChange:
					AccessibilityNotifyClients( eventId, 0 );
					break;						
			}
		}

		#endregion //OnEditorAccessibleEventOccurred

		#region CreateAccessibilityInstance

		/// <summary>
		/// Creates and returns an instance of the UltraPictureBoxControlAccessibleObject class.
		/// </summary>
		/// <returns>An instance of the UltraPictureBoxControlAccessibleObject class.</returns>
		protected override AccessibleObject CreateAccessibilityInstance( )
		{
			return new UltraPictureBoxControlAccessibleObject( this );
		}

		#endregion // CreateAccessibilityInstance

		#region CreateUIAutomationProvider

		/// <summary>
		/// Creates the UI Automation provider for the specified context.
		/// </summary>
		/// <param name="context">The object for which a provider is requested.</param>
		/// <returns>The UI Automation provider fragment.</returns>
		protected override IRawElementProviderFragment CreateUIAutomationProvider( object context )
		{
			if ( context == this )
			{
				// The stub is created once and reused for later requests. It wraps the control's
				// main renderer, not the external one.
				if ( null == this.ultraPictureBoxUIAutomationStub )
					this.ultraPictureBoxUIAutomationStub = new UltraPictureBoxUIAutomationStub( this, this.ImageRenderer, this.EditorOwner );

				return this.ultraPictureBoxUIAutomationStub.Provider;
			}

			return base.CreateUIAutomationProvider( context );
		}

		#endregion // CreateUIAutomationProvider

		#region UltraPictureBoxControlAccessibleObject class

		/// <summary>
		/// An accessibility object for the UltraPictureBox control.
		/// </summary>
		protected class UltraPictureBoxControlAccessibleObject : Control.ControlAccessibleObject
		{
			/// <summary>
			/// Initializes a new instance of the UltraPictureBoxControlAccessibleObject object.
			/// </summary>
			/// <param name="ownerControl">The UltraPictureBox that the accessibility object is being created for.</param>
			public UltraPictureBoxControlAccessibleObject( UltraPictureBox ownerControl )
				: base( ownerControl )
			{
			}

			/// <summary>
			/// Gets the accessible role.
			/// </summary>
			/// <returns>The AccessibleRole for the accessibility object.</returns>
			/// <remarks>
			/// <p class="body">By default, this will return the role of the child editor associated
			/// with the UltraPictureBox as long as the UltraPictureBox's AccessibleRole property is
			/// set to Default.</p>
			/// </remarks>
			public override AccessibleRole Role
			{
				get
				{
					// More flexible to return the editor's role irrespective of the this control's
					// AccessibleRole because it can be set prgorammatically to something new.
					// 
					if ( this.Owner.AccessibleRole != AccessibleRole.Default )
						return this.Owner.AccessibleRole;

					if ( this.GetChildCount( ) > 0 )
						return this.GetChild( 0 ).Role;

					return base.Role;
				}
			}

			/// <summary>
			/// Returns the accessible object from the child's index value.
			/// </summary>
			/// <param name="index">A child index.</param>
			/// <returns>An AccessibleObject representing the child of the UltraPictureBox; otherwise returns
			/// the UltraPictureBox AccessibleObject.</returns>
			/// <remarks>
			/// <p class="body">By default, this calls the AccessibleObject property of the editor associated
			/// with the UltraPictureBox.</p>
			/// <p class="note"><b>Note: </b>If index is 0, you should return the accessibility object for the
			/// editor associated with the UltraPictureBox.</p>
			/// </remarks>
			public override AccessibleObject GetChild( int index )
			{
				if ( index == 0 )
				{
					// More flexible to compose the editor into this accessibility object. Some derived control
					// may want to return additional child elements.
					// 
					if ( editor == null )
						editor = ( (UltraPictureBox)this.Owner ).ImageRenderer.CreateAccessibilityInstance( this, ( (UltraPictureBox)this.Owner ).EditorOwner, this.Owner );

					return editor;
				}

				return base.GetChild( index );
			}

			/// <summary>
			/// Returns the number of children the UltraPictureBox has.
			/// </summary>
			/// <returns>An integer value containing the number of children.</returns>
			/// <remarks>
			/// <p class="body">By default, this returns 1, indicating that the UltraPictureBox has
			/// 1 child which is the child editor.</p>
			/// </remarks>
			public override int GetChildCount()
			{
				// There is always exactly one child, the editor. Derived classes that add children
				// must override both this method and GetChild.
				return 1;
			}

			// More flexible to compose the editor into this accessibility object. Some derived control
			// may want to return additional child elements.
			// 			
			private AccessibleObject editor;
		}

		#endregion // UltraPictureBoxControlAccessibleObject class
		
		#endregion // Protected/Internal Methods

		#endregion // Methods

		#region UltraPictureBoxUIAutomationStub

		#region UltraPictureBoxUIAutomationStub class
		/// <summary>
		/// UI Automation provider stub that connects this control to its main renderer and editor
		/// owner.
		/// </summary>
		internal class UltraPictureBoxUIAutomationStub : EditorControlUIAProviderStub
		{
			#region Constructor

			internal UltraPictureBoxUIAutomationStub(UltraPictureBox ultraPictureBox, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase editorOwner)
				: base(ultraPictureBox, editor, editorOwner)
			{
			}

			#endregion // Constructor

			#region Properties

			#region Private/Internal
			private UltraPictureBox UltraPictureBox
			{
				get { return this.UltraControl as UltraPictureBox; }
			}
			#endregion // Private/Internal

			#endregion // Properties
		}
		#endregion UltraPictureBoxUIAutomationStub class 
		#endregion // UltraPictureBoxUIAutomationStub

		#region UltraPictureBoxEmbeddableEditorOwner class

		/// <summary>
		/// EmbeddableEditorOwnerBase specific for the UltraPictureBox.
		/// </summary>
		protected internal class UltraPictureBoxEmbeddableEditorOwner : EmbeddableEditorOwnerBase
		{
			#region Private Vars

			private UltraPictureBox control = null;

			#endregion // Private Vars

			#region Constructor
			/// <summary>
			/// Constructs the override for EmbeddableEditorOwnerBase
			/// </summary>
			/// <param name="pictureBox"></param>
			public UltraPictureBoxEmbeddableEditorOwner( UltraPictureBox pictureBox )
			{
				this.control = pictureBox;
			}
			#endregion // Constructor

			#region Public
			public UltraPictureBox Control
			{
				get
				{
					return this.control;
				}
			}

			public override bool DesignMode
			{
				get
				{
					return this.control.DesignMode;
				}
			}

			public override EmbeddableEditorBase GetEditor(object ownerContext)
			{
				// The main renderer is returned for every owner context, including when the
				// external renderer is the one asking.
				return this.control.ImageRenderer;
			}

			public override object GetValue(object ownerContext)
			{
				return this.control.ImageResolved;
			}

			// We need to resolve editor properties such as appearances so have to provide
			// an implementation for this.
			//
			#region NAS 6.3

			/// <summary>
			/// This overload is used to resolve the specified appearance.
			/// </summary>
			/// <param name="ownerContext">Owner context data</param>
			/// <param name="appearance">Appearance data object that will be merged with the appearance for the specified area.</param>
			/// <param name="requestedProps">Flags indicating which values will be merged into the <b>appearance</b> parameter.</param>
			/// <param name="area">The requested area (such as text, content area, etc...)</param>
			/// <param name="hotTracking">Indicates whether this is being resolved for a hottracking state. The area will ignore this value if it does not differentiate between hottracking and non-hotracking states.</param>
			/// <param name="customArea">The name of the requested custom area (as specified through the UIElement.ResolveEditorCustomAreaAppearanceHandler). This value is only relevant when <b>area</b> is set to CustomArea.</param>
			public override bool ResolveAppearance(object ownerContext, 
				ref AppearanceData appearance,
				ref AppearancePropFlags requestedProps,
				EmbeddableEditorArea area,
				bool hotTracking,
				string customArea)
			{
				// The style and appearance layering is applied only to the Default area; other
				// areas go straight to the base implementation.
				if ( area == EmbeddableEditorArea.Default )
				{
					ResolutionOrderInfo roInfo = StyleUtils.GetResolutionOrder(this.Control);

					UIRole role = StyleUtils.GetMainRole(this.Control);

					// if we are hottracking, then apply the hottracking settings first           
					//
					if ( ( roInfo.UseStyleBefore || roInfo.UseStyleAfter ) 
						&& role != null && 
						StyleUtils.IsHottracking( this.Control ) )
						role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.HotTracked);

					// if ColorSchemeRole before ControlInfo, apply it now
					//
					if( roInfo.UseStyleBefore && role != null )
						role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

					// apply the settings of the appearance holder; we need to do this
					// regardless since an appearance might point to a property of one
					// of the component roles within our control.
					//
					if ( this.Control.HasAppearance && roInfo.UseControlInfo )						
						this.Control.Appearance.MergeData(ref appearance, ref requestedProps);

					// if ControlInfo before ColorSchemeRole, apply it now
					//
					if( roInfo.UseStyleAfter && role != null )
						role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

					// Always set the default horizontal alignment which is center
					// if not alrready set by the style.
					// 
					if ( 0 != ( requestedProps & AppearancePropFlags.ImageHAlign ) 
						&& ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
					{
						// Center / Middle is the fallback alignment. The flag is cleared so the
						// base resolution does not fill it in again.
						appearance.ImageHAlign = HAlign.Center;
						requestedProps = requestedProps & ~AppearancePropFlags.ImageHAlign;
					}
	
					if ( 0 != ( requestedProps & AppearancePropFlags.ImageVAlign ) 
						&& ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) )
					{
						appearance.ImageVAlign = VAlign.Middle;
						requestedProps = requestedProps & ~AppearancePropFlags.ImageVAlign;
					}				
				
				}

				return base.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea);
			}


			#endregion // NAS 6.3

			/// <summary>
			/// Returns the editor element.
			/// </summary>
			/// <param name="ownerContext"></param>
			/// <returns></returns>
			public override EmbeddableUIElementBase GetEditorElement( object ownerContext )
			{
				UIElement elem = ((IUltraControlElement)this.control).MainUIElement;
				// Returns null before the main UI element exists; otherwise returns the first
				// embeddable element below it.
				if ( null == elem )
					return null;

				return elem.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase;
			}
			#endregion // Public

			#region Protected/Internal

			// Added GetBorderStyle to allow setting the border style for the picture box.
			// 
			/// <summary>
			/// Called to get the border style.
			/// </summary>
			/// <param name="ownerContext">Owner context data</param>
			/// <param name="borderStyle">Resolved border style.</param>
			/// <returns>True of the specified border style was resolved and false otherwise.</returns>
			public override bool GetBorderStyle( object ownerContext, out UIElementBorderStyle borderStyle )
			{
				// Always reports a border style, so the control's resolved style always replaces
				// the renderer's own default.
				borderStyle = control.BorderStyleResolved;				
				return true;
			}

			/// <summary>
			/// Called to get the image transparent color override.
			/// </summary>
			/// <param name="ownerContext">Owner context data</param>
			/// <returns>Returns the image transparent color.</returns>
			public override Color GetImageTransparentColor( object ownerContext )
			{
				return control.ImageTransparentColorResolved;
			}


			#region GetPadding

			/// <summary>
			/// Called to get the padding
			/// </summary>
			/// <param name="ownerContext">Owner context data</param>
			/// <param name="size">Returns the padding.</param>
			/// <returns>True since the padding is always provided.</returns>
			public override bool GetPadding( object ownerContext, out Size size )
			{
				// The control's Padding always overrides, even when it is 0,0.
				size = control.Padding;
                return true;
			}
			#endregion // GetPadding
            
            #endregion // Protected/Internal

			#region GetControl

			// Overrode GetControl to return the UltraPictureBox.
			//
			public override Control GetControl( object ownerContext )
			{
				return this.control;
			}

			#endregion // GetControl

			#region AccessibilityNotifyClients
			/// <summary>
			/// Called by the editor to generate accessible events.
			/// </summary>
			/// <param name="ownerContext">Owner context data</param>
			/// <param name="eventId">An accessible event id.</param>
			public override void AccessibilityNotifyClients( object ownerContext, AccessibleEvents eventId )
			{				
				this.control.OnEditorAccessibleEventOccurred( eventId );
			} 
			#endregion //AccessibilityNotifyClients

		}
		#endregion // UltraPictureBoxEmbeddableEditorOwner class

		#region IUltraLicensedComponent
		Infragistics.Shared.UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

		#endregion // IUltraLicensedComponent

		#region AboutBox
		// Added About to display the Ultra License dialog.
		// 
		/// <summary>
		/// Shows a dialog box with information about this control. Setting it to any value other than null doesn't have any effect.
		/// </summary>
		[DesignOnly(true), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraProgressBar_P_About"), LocalizedCategory("LC_Design")]
		[ ParenthesizePropertyName( true ) ]
		[ Editor(typeof( Infragistics.Shared.AboutDialogEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		public object About
		{
			// Always returns null. The property exists so the designer can show the About dialog
			// through its editor.
			get { return null; }
		}
		
		#endregion // AboutBox
	}
}
