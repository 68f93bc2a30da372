using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Design;
using System.Drawing.Drawing2D;
using Infragistics.Win;
using Infragistics.Win.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Infragistics.Win.UltraColorPalette
{
#region UltraPaletteInfo_Class

	/// <summary>
	/// Component property-manager for ColorPalette control.
	/// </summary>
	[LicenseProvider( typeof( Infragistics.Shared.UltraLicenseProvider ) ) ]
	[ToolboxBitmap( typeof( UltraControlBase ), "ToolboxBitmaps.CLR2.UltraPaletteInfo.png" ) ]
	[Infragistics.Shared.LocalizedDescription( "LD_UltraPaletteInfo" )]
	[System.ComponentModel.Designer("Infragistics.Win.UltraColorPalette.Design.UltraPaletteInfoDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner))]
	[Infragistics.Shared.UltraLicense( "UltraPaletteInfo" )]
	[System.ComponentModel.ToolboxItemFilter("System.Windows.Forms", System.ComponentModel.ToolboxItemFilterType.Allow)]

	public class UltraPaletteInfo : UltraComponentBase, Infragistics.Shared.IUltraLicensedComponent, ISupportInitialize, IDeserializationCallback
	{
        internal const int DEFAULT_RowHeight = 16;
        internal const int DEFAULT_ColumnWidth = 16;

        private const int DEFAULT_RowCount = 7;
        private const int DEFAULT_ColumnCount = 7;

		// licensing
		//
		private Infragistics.Shared.UltraLicense license = null;

		private IContainer container;

		// events
		//
		private UltraPaletteInfoEventManager eventManager = null;
		
		// subobjects
		//
		private GridPaletteRowsCollection rows = null;
		private GridPaletteColumnsCollection columns = null;
		private GridPaletteMetrics metrics = null;

		// AppearancesManager
		//
		private AppearancesManager appearancesManager = null;
		static private readonly object EVENT_BEFORECUSTOMCOLORSCHANGED = new object();
        static private readonly object EVENT_AFTERCUSTOMCOLORSCHANGED = new object();
        enum AppearanceIds
		{
			Appearance,
			LabelAppearance,
			TextBoxAppearance,
			CustomPaletteAppearance,
		}

		#region Private Vars

		private int			columnWidth = DEFAULT_ColumnWidth;
		private int			rowHeight = DEFAULT_RowHeight;

		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private DefaultableBoolean	allowAlpha = DefaultableBoolean.Default;
		private ColorComponents colorComponents = Infragistics.Win.UltraColorPalette.ColorComponents.Default;
		private DefaultableBoolean		showOptionsButton = DefaultableBoolean.Default;
		private DefaultableBoolean		showColorGrabber = DefaultableBoolean.Default;
		private DefaultableBoolean		showCustomColors = DefaultableBoolean.Default;
		private DefaultableBoolean		showSecondaryColor = DefaultableBoolean.Default;
		private DefaultableBoolean		showSwapButton = DefaultableBoolean.Default;
		private ColorPaletteViewStyle		viewStyle = ColorPaletteViewStyle.Combined;
        private ColorGrabberZoomAreaLocation colorGrabberZoomAreaLocation = ColorGrabberZoomAreaLocation.Default;

        private CustomColorsCollection		customColors = null;

		#endregion // Private Vars

		/// <summary>
		/// Class constructor
		/// </summary>
		public UltraPaletteInfo()
		{
			// Call Validate and assign to license variable
			// Note: if license is invalid a LicenseException will be thrown
			try
			{
				this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraPaletteInfo), this) as Infragistics.Shared.UltraLicense;
			}
			catch ( System.IO.FileNotFoundException )
			{
				// if the licenses file is not there then eat the exception
				// which will allow the designer to function.
			}
		}

		/// <summary>
		/// UltraPaletteInfo contructor.
		/// </summary>
		/// <param name="container">An <see cref="System.ComponentModel.IContainer"/> object.</param>
		public UltraPaletteInfo(IContainer container) : this()
		{
			this.container = container;

			// Required for Windows.Forms Class Composition Designer support
			if(this.container != null)
				this.container.Add(this);
		}

		#region License

		Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return this.license; } }

		#endregion // License

		#region About

		/// <summary>
		/// Component editor that enables the About dialog
		/// </summary>
		[DesignOnly(true)]
		[EditorBrowsable(EditorBrowsableState.Never) ]
		[Infragistics.Shared.LocalizedCategory("LC_Design")]         
		[Editor( typeof( Infragistics.Shared.AboutDialogEditor )  , typeof( UITypeEditor ))]
		[ParenthesizePropertyName(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Infragistics.Shared.LocalizedDescription( "LD_UltraPaletteInfo_P_About" )]
		public object About { get { return null; } }

		#endregion About

		#region Dispose

		/// <summary>
		/// Called when the instance is being disposed.
		/// </summary>
		/// <param name="disposing">True when managed resources should be released.</param>
		protected override void Dispose(bool disposing)
		{
			// call the base class method first
			//
			base.Dispose(disposing);

			if ( this.rows != null )
			{
				this.rows.SubObjectPropChanged -=  new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				this.rows.Dispose();
			}


			if ( this.columns != null )
			{
				this.columns.SubObjectPropChanged -=  new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				this.columns.Dispose();
			}

			
			if ( this.appearancesManager != null )
			{
				this.appearancesManager.Dispose();
			}
			
			if ( this.customColors != null )
				this.customColors.CollectionChanged -= new EventHandler(CustomColors_CollectionChanged);
				
		}

		#endregion // Dispose

		#region OnPropChanged

		/// <summary>
		/// Invoked when a property is changed on the UltraPaletteInfo.
		/// </summary>
		/// <param name="e">Object that contains the arguments for the event.</param>
		/// <seealso cref="PropertyChangedEventArgs"/>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if ( e.ChangeInfo.PropId is PaletteInfoPropertyIds )
			{
				PaletteInfoPropertyIds id = (PaletteInfoPropertyIds)e.ChangeInfo.PropId;
				switch ( id )
				{
					case PaletteInfoPropertyIds.RowHeight:
					case PaletteInfoPropertyIds.ColumnWidth:
					{
						this.DirtyMetrics();
						break;
					}
				}
			}

			base.OnPropertyChanged( e );
		}

        /// <summary>
        /// Invoked when any properties of a subobject are changed.
        /// </summary>
        /// <param name="propChange">A <see cref="PropChangeInfo"/> object that contains information on what properties were changed on the subobject</param>
        protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
        {
            if ( this.columns != null && 
                 propChange.Source == this.columns )
			{
				this.VerifyRowCells();
				this.DirtyMetrics();
			}
			else
			{
				if ( this.rows != null && 
					propChange.Source == this.rows )
				{
					this.DirtyMetrics();
				}
			}

            if (this.appearancesManager != null &&
                propChange.Source == this.appearancesManager)
            {
                this.NotifyPropChange(propChange.PropId, null);
                return;
            }

            this.NotifyPropChange(ColorPalettePropertyIds.PaletteInfo, propChange);            
        }

		#endregion // OnPropChanged

		#region AppearancesManager Methods

		// Creates the appearances manager and hooks its sub object notifications.
		//
		private void CreateAppearancesManager( )
		{
			this.appearancesManager = new AppearancesManager( UltraPaletteInfo.AppearancesManagerPropIds );

            this.appearancesManager.SubObjectPropChanged +=
                new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
		}

		internal void DirtyMetrics()
		{
			if ( null != this.metrics )
				this.metrics.Dirty();
		}
		
		private AppearancesManager AppearancesManager
		{
			get
			{
				if ( null == this.appearancesManager )
					this.CreateAppearancesManager( );

				return this.appearancesManager;
			}
		}

		private static Enum[] AppearancesManagerPropIds
		{
			get
			{
				return new Enum[] 
				{
					PaletteInfoPropertyIds.Appearance,
					PaletteInfoPropertyIds.LabelAppearance,
					PaletteInfoPropertyIds.TextBoxAppearance,
					PaletteInfoPropertyIds.CustomPaletteAppearance,
				};
			}
		}

		#endregion // AppearancesManager Methods

		#region private Initialize
		private void Initialize()
		{
			
		}
		#endregion

		#region ColumnCount
		internal int ColumnCount
		{
			get
			{
                return this.Columns.Count;
			}
		}
		#endregion // ColumnCount
		
		#region Metrics

		internal GridPaletteMetrics Metrics
		{
			get
			{
				if ( this.metrics == null )
					this.metrics = new GridPaletteMetrics( this );

				return this.metrics;
			}
		}

		#endregion // Metrics

		#region RowCount

			internal int RowCount
			{
				get
				{
                    return this.Rows.Count;
				}
			}

		#endregion // RowCount
		
		#region VerifyRowCells

		private void VerifyRowCells()
		{
			if ( this.rows == null )
				return;

			foreach ( GridPaletteRow row in this.rows )
				row.VerifyColors( false );
		}

		#endregion  // VerifyRowCells

        #region Methods

        #region AddCustomColor

        /// <summary>
        /// Adds a custom color to the list of colors displayed in the custom color collection associated with control.
        /// </summary>
        /// <param name="color">The <see cref="System.Drawing.Color"/> to add to the <see cref="UltraPaletteInfo.CustomColors"/> <see cref="CustomColorsCollection"/>.</param>
        /// <seealso cref="UltraPaletteInfo.InsertCustomColor(int,Color)"/>
        /// <seealso cref="UltraPaletteInfo.RemoveCustomColorAt(int)"/>
        /// <seealso cref="AddCustomColor(Color)"/>
        /// <seealso cref="UltraPaletteInfo.CustomColors"/>
		public void AddCustomColor( Color color )
		{
			this.InsertCustomColor( this.CustomColors.Count, color );
		}

		#endregion // AddCustomColor

		#region InsertCustomColor

        /// <summary>
        /// Inserts the specified <see cref="System.Drawing.Color"/> at the specified index in the <see cref="UltraPaletteInfo.CustomColors"/> associated with control.
        /// </summary>
        /// <param name="index">The index at which the <see cref="System.Drawing.Color"/> is to be inserted.</param>
        /// <param name="color">A <see cref="System.Drawing.Color"/> that is to be inserted into the <see cref="UltraPaletteInfo.CustomColors"/> index.</param>
        /// <see cref="UltraPaletteInfo.AddCustomColor(Color)"/>
		public void InsertCustomColor( int index, Color color )
		{
            BeforeCustomColorsChangedEventArgs beforeArgs = new BeforeCustomColorsChangedEventArgs(CustomColorsChangeType.ColorAdded, color, index);
            this.FireEvent(PaletteInfoEventIds.BeforeCustomColorsChanged, beforeArgs);

			if ( !beforeArgs.Cancel )
			{
				this.CustomColors.Insert( index, color );

                AfterCustomColorsChangedEventArgs afterArgs = new AfterCustomColorsChangedEventArgs(CustomColorsChangeType.ColorAdded, color, index);
                this.FireEvent(PaletteInfoEventIds.AfterCustomColorsChanged, afterArgs);
			}
		}

		#endregion // InsertCustomColor

		#region RemoveCustomColorAt

        /// <summary>
        /// Removes the item at the specified index from the <see cref="UltraPaletteInfo.CustomColors"/> collection.
        /// </summary>
        /// <param name="index">The index at which the <see cref="System.Drawing.Color"/> is removed form the collection</param>
        /// <see cref="UltraPaletteInfo.AddCustomColor(Color)"/>
		public void RemoveCustomColorAt( int index )
		{
			Color	color	=	(Color)this.CustomColors[ index ];

            BeforeCustomColorsChangedEventArgs beforeArgs = new BeforeCustomColorsChangedEventArgs(CustomColorsChangeType.ColorRemoved, color, index);
            this.FireEvent(PaletteInfoEventIds.BeforeCustomColorsChanged, beforeArgs);

            if ( !beforeArgs.Cancel )
            {
				this.CustomColors.RemoveAt( index );

                AfterCustomColorsChangedEventArgs afterArgs = new AfterCustomColorsChangedEventArgs(CustomColorsChangeType.ColorRemoved, color, index);
                this.FireEvent(PaletteInfoEventIds.AfterCustomColorsChanged, afterArgs);
            }
		}

		#endregion // RemoveCustomColorAt

        #region Reset
        /// <summary>
        /// Resets all properties associated with the <see cref="UltraPaletteInfo"/> back to their default values.
        /// </summary>
        public void Reset()
        {
            this.ResetAllowAlpha();
            this.ResetAppearance();
            this.ResetBorderStyle();
            this.ResetColorComponents();
            this.ResetColorGrabberZoomAreaLocation();
            this.ResetColumnWidth();            
            this.ResetCustomColors();
            this.ResetCustomPaletteAppearance();
            this.ResetLabelAppearance();
            this.ResetRowHeight();
            this.ResetShowColorGrabber();
            this.ResetShowCustomColors();
            this.ResetShowOptionsButton();
            this.ResetShowSecondaryColor();
            this.ResetShowSwapButton();
            this.ResetTextBoxAppearance();
            this.ResetToDefaultPalette();
            this.ResetViewStyle();
        }

        #endregion //Reset

		#region ResetToDefaultPalette

		/// <summary>
		/// Resets the palette rows and columns to their default palette layout.
		/// </summary>
		public void ResetToDefaultPalette()
		{  
			this.Rows.Clear();
			this.Columns.Clear();

			int rows = 10;
			int cols = DEFAULT_ColumnCount;

			for ( int i = 0; i < cols; i++ )
			{
				GridPaletteColumn c = this.Columns.Add();
				if ( i != 0 )
					c.SpacingBefore = 2;
			}

			for ( int i = 0; i < rows; i++ )
			{
				GridPaletteRow r = this.Rows.Add();
				if ( i != 0 )
				    r.SpacingBefore = 2;
			}

			this.Rows[0][0] = Color.FromArgb(0, 0, 0);
			this.Rows[0][1] = Color.FromArgb(147, 153, 156);
			this.Rows[0][2] = Color.FromArgb(185, 192, 197);
			this.Rows[0][3] = Color.FromArgb(216, 216, 221);
			this.Rows[0][4] = Color.FromArgb(235, 235, 238);
			this.Rows[0][5] = Color.FromArgb(245, 245, 248);
			this.Rows[0][6] = Color.FromArgb(255, 255, 255);									    
			this.Rows[1][0] = Color.FromArgb(102, 0, 6);
			this.Rows[1][1] = Color.FromArgb(145, 0, 5);
			this.Rows[1][2] = Color.FromArgb(207, 0, 15);
			this.Rows[1][3] = Color.FromArgb(203, 32, 46);
			this.Rows[1][4] = Color.FromArgb(215, 80, 91);
			this.Rows[1][5] = Color.FromArgb(236, 153, 159);
			this.Rows[1][6] = Color.FromArgb(245, 204, 207);
		    
			this.Rows[2][0] = Color.FromArgb(124, 55, 19);
			this.Rows[2][1] = Color.FromArgb(176, 77, 24);
			this.Rows[2][2] = Color.FromArgb(242, 121, 53);
			this.Rows[2][3] = Color.FromArgb(238, 129, 69);
			this.Rows[2][4] = Color.FromArgb(242, 159, 111);
			this.Rows[2][5] = Color.FromArgb(250, 201, 174);
			this.Rows[2][6] = Color.FromArgb(252, 228, 215);
		    
			this.Rows[3][0] = Color.FromArgb(127, 106, 16);
			this.Rows[3][1] = Color.FromArgb(181, 152, 20);
			this.Rows[3][2] = Color.FromArgb(244, 208, 63);
			this.Rows[3][3] = Color.FromArgb(246, 217, 101);
			this.Rows[3][4] = Color.FromArgb(248, 227, 140);
			this.Rows[3][5] = Color.FromArgb(251, 236, 178);
			this.Rows[3][6] = Color.FromArgb(253, 246, 217);
		    
			this.Rows[4][0] = Color.FromArgb(66, 109, 54);
			this.Rows[4][1] = Color.FromArgb(92, 154, 75);
			this.Rows[4][2] = Color.FromArgb(135, 211, 124);
			this.Rows[4][3] = Color.FromArgb(145, 215, 126);
			this.Rows[4][4] = Color.FromArgb(171, 225, 157);
			this.Rows[4][5] = Color.FromArgb(198, 234, 189);
			this.Rows[4][6] = Color.FromArgb(231, 246, 229);
		    
			this.Rows[5][0] = Color.FromArgb(23, 82, 38);
			this.Rows[5][1] = Color.FromArgb(31, 115, 52);
			this.Rows[5][2] = Color.FromArgb(38, 166, 91);
			this.Rows[5][3] = Color.FromArgb(71, 172, 101);
			this.Rows[5][4] = Color.FromArgb(110, 193, 137);
			this.Rows[5][5] = Color.FromArgb(154, 212, 173);
			this.Rows[5][6] = Color.FromArgb(212, 237, 222);
		    
			this.Rows[6][0] = Color.FromArgb(27, 71, 114);
			this.Rows[6][1] = Color.FromArgb(36, 100, 162);
			this.Rows[6][2] = Color.FromArgb(52, 152, 219);
			this.Rows[6][3] = Color.FromArgb(80, 155, 223);
			this.Rows[6][4] = Color.FromArgb(118, 179, 231);
			this.Rows[6][5] = Color.FromArgb(160, 204, 240);
			this.Rows[6][6] = Color.FromArgb(214, 234, 248);
		    
			this.Rows[7][0] = Color.FromArgb(32, 47, 91);
			this.Rows[7][1] = Color.FromArgb(42, 66, 127);
			this.Rows[7][2] = Color.FromArgb(68, 108, 179);
			this.Rows[7][3] = Color.FromArgb(88, 116, 184);
			this.Rows[7][4] = Color.FromArgb(126, 149, 201);
			this.Rows[7][5] = Color.FromArgb(166, 182, 220);
			this.Rows[7][6] = Color.FromArgb(218, 226, 240);
		    
			this.Rows[8][0] = Color.FromArgb(46, 19, 75);
			this.Rows[8][1] = Color.FromArgb(63, 24, 106);
			this.Rows[8][2] = Color.FromArgb(102, 51, 152);
			this.Rows[8][3] = Color.FromArgb(113, 69, 161);
			this.Rows[8][4] = Color.FromArgb(145, 110, 184);
			this.Rows[8][5] = Color.FromArgb(180, 155, 207);
			this.Rows[8][6] = Color.FromArgb(243, 239, 248);
		    
			this.Rows[9][0] = Color.FromArgb(78, 17, 65);
			this.Rows[9][1] = Color.FromArgb(104, 23, 87);
			this.Rows[9][2] = Color.FromArgb(131, 29, 109);
			this.Rows[9][3] = Color.FromArgb(156, 74, 138);
			this.Rows[9][4] = Color.FromArgb(181, 120, 167);
			this.Rows[9][5] = Color.FromArgb(205, 165, 197);
            this.Rows[9][6] = Color.FromArgb(230, 210, 226);											
        }

		#endregion // ResetToDefaultPalette	

		#region SerializationHelper
        /// <summary>
        /// Writes the properties of the selected categories that differ from their defaults into the serialization info.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that the object is being serialized to.</param>
        /// <param name="context">The <see cref="StreamingContext"/> for the serialization process.</param>
        protected internal virtual void SerializationHelper(SerializationInfo info, StreamingContext context)
        {
            PaletteInfoCategories categories;

            if (context.Context is PaletteInfoCategories)
                categories = (PaletteInfoCategories)context.Context;
            else
                categories = PaletteInfoCategories.All;

            bool serializeAppearance = (categories & PaletteInfoCategories.Appearance) == PaletteInfoCategories.Appearance;
            bool serializeData = (categories & PaletteInfoCategories.Data) == PaletteInfoCategories.Data;
            bool serializeBehavior = (categories & PaletteInfoCategories.Behavior) == PaletteInfoCategories.Behavior;
            bool serializeMisc = (categories & PaletteInfoCategories.Miscellaneous) == PaletteInfoCategories.Miscellaneous;

            if (serializeBehavior)
            {
                // AllowAlpha
                if (this.ShouldSerializeAllowAlpha())
                    Utils.SerializeProperty(info, "AllowAlpha", this.allowAlpha);

                // Borderstyle
                if (this.ShouldSerializeBorderStyle())
                    Utils.SerializeProperty(info, "BorderStyle", this.borderStyle);

                // ColorComponents
                if (this.ShouldSerializeColorComponents())
                    Utils.SerializeProperty(info, "ColorComponents", this.colorComponents);

                // ColorGrabberZoomAreaLocation
                if (this.ShouldSerializeColorGrabberZoomAreaLocation())
                    Utils.SerializeProperty(info, "ColorGrabberZoomAreaLocation", this.colorGrabberZoomAreaLocation);

                // ShowColorGrabber
                if (this.ShouldSerializeShowColorGrabber())
                    Utils.SerializeProperty(info, "ShowColorGrabber", this.showColorGrabber);

                // ShowCustomColors
                if (this.ShouldSerializeShowCustomColors())
                    Utils.SerializeProperty(info, "ShowCustomColors", this.showCustomColors);

                // ShowOptionsButton
                if (this.ShouldSerializeShowOptionsButton())
                    Utils.SerializeProperty(info, "ShowOptionsButton", this.showOptionsButton);

                // ShowSecondaryColor
                if (this.ShouldSerializeShowSecondaryColor())
                    Utils.SerializeProperty(info, "ShowSecondaryColor", this.showSecondaryColor);

                // ShowSwapButton
                if (this.ShouldSerializeShowSwapButton())
                    Utils.SerializeProperty(info, "ShowSwapButton", this.showSwapButton);

                // ViewStyle
                if (this.ShouldSerializeViewStyle())
                    Utils.SerializeProperty(info, "ViewStyle", this.viewStyle);
            }

            if (serializeAppearance && this.appearancesManager != null && this.appearancesManager.ShouldSerialize())
                Utils.SerializeProperty(info, "AppearancesManager", this.appearancesManager);

            if (serializeData)
            {
                // ColumnWidth
                if (this.ShouldSerializeColumnWidth())
                    Utils.SerializeProperty(info, "ColumnWidth", this.columnWidth);

                // Columns
                if (this.ShouldSerializeColumns())
                    Utils.SerializeProperty(info, "Columns", this.columns);

                // RowHeight
                if (this.ShouldSerializeRowHeight())
                    Utils.SerializeProperty(info, "RowHeight", this.rowHeight);

                // Rows
                if (this.ShouldSerializeRows())
                    Utils.SerializeProperty(info, "Rows", this.rows);
            }

            if (serializeMisc)
            {
                // CustomColors
                if (this.ShouldSerializeCustomColors())
                    Utils.SerializeProperty(info, "CustomColors", this.customColors);
            }

        }

		#endregion // SerializationHelper
		
        #region ShouldSerialize

        /// <summary>
        /// Returns true if the properties of the <see cref="UltraPaletteInfo"/> object have changed from their default values
        /// and thus, should be serialized.
        /// </summary>
        protected internal bool ShouldSerialize()
        {
            if ((this.appearancesManager != null && this.appearancesManager.ShouldSerialize()) ||
                this.ShouldSerializeAllowAlpha() ||
                this.ShouldSerializeBorderStyle() ||
                this.ShouldSerializeColorComponents() ||
                this.ShouldSerializeColorGrabberZoomAreaLocation() ||
                this.ShouldSerializeColumnWidth() ||
                this.ShouldSerializeColumns() ||
                this.ShouldSerializeCustomColors() ||
                this.ShouldSerializeRowHeight() ||
                this.ShouldSerializeRows() ||
                this.ShouldSerializeShowColorGrabber() ||
                this.ShouldSerializeShowCustomColors() ||
                this.ShouldSerializeShowOptionsButton() ||
                this.ShouldSerializeShowSecondaryColor() ||
                this.ShouldSerializeShowSwapButton() ||
                this.ShouldSerializeViewStyle())
                return true;
            return false;
        }

        #endregion //ShouldSerialize	

		#region Appearance Public Properties

        #region AllowAlpha

		/// <summary>
		/// Returns or sets a value indicating whether the Color Palette allows users to 
		/// modify the alpha color portion of colors.
		/// </summary>
		/// <remarks>
		/// <p class="body">Starting with Infragistics NetAdvantage for .NET 2007 Volume 1, you can use the 
		/// <see cref="AllowAlpha"/> along with the 
		/// <see cref="ColorComponents"/> to determine whether the alpha color value is displayed in 
		/// the Options dialog.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_AllowAlpha")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean AllowAlpha
		{
			get
			{
				return this.allowAlpha;
			}
			set
			{
				if ( this.allowAlpha == value )
					return;

                Utilities.VerifyEnumIsValid(value, "AllowAlpha");
								
				this.allowAlpha = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.AllowAlpha);
			}
		}

		/// <summary>
		/// Determines whether the <see cref="AllowAlpha"/> property should be persisted in the code-serializer.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeAllowAlpha()
        {
            return this.allowAlpha != DefaultableBoolean.Default;
        }

		/// <summary>
		/// Resets AllowAlpha to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllowAlpha()
		{
			this.AllowAlpha = DefaultableBoolean.Default;
		}
		#endregion // AllowAlpha

        #region Appearance

		/// <summary>
		/// Returns or sets the appearance used by an <see cref="UltraColorPickerControl"/> instance.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <see cref="ColorPickerAppearance"/> class provides all the appearance properties 
		/// used by the <see cref="UltraColorPickerControl"/> class.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_Appearance")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)] 
		public AppearanceBase Appearance
		{
			get
			{
				return this.AppearancesManager.GetAppearance( (int)AppearanceIds.Appearance );
			}
			set
			{
				this.AppearancesManager.SetAppearance( (int)AppearanceIds.Appearance, value );
			}
		}

		/// <summary>
		/// Determines whether the Appearance property contains a default instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasAppearance
		{
			get
			{
				return this.AppearancesManager.HasAppearance( (int)AppearanceIds.Appearance );
			}
		}

		/// <summary>
		/// Determines whether the <see cref="Appearance"/> should be serialized by any code-serialization which may be occurring.
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance( (int)AppearanceIds.Appearance );
		}

		/// <summary>
		/// Resets <see cref="Appearance"/> to its default value. The <see cref="Appearance"/> value will be null after call to the method.
		/// </summary>
		///<remarks>
		/// <p class="body">You can use the HasAppearance property to determine whether the <see cref="Appearance"/> has been created.</p>
		///</remarks>
		public void ResetAppearance()
		{
			this.AppearancesManager.ResetAppearance( (int)AppearanceIds.Appearance );
		}

		#endregion // Appearance

        #region LabelAppearance
		/// <summary>
		/// Returns or sets the appearance for the color labels.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <see cref="ColorPickerAppearance"/> class provides all the appearance properties 
		/// used by the <see cref="UltraColorPickerControl"/> class.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_LabelAppearance")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase LabelAppearance
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)AppearanceIds.LabelAppearance);
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)AppearanceIds.LabelAppearance, value);
			}
		}

		/// <summary>
		/// Determines whether the LabelAppearance property contains a default instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasLabelAppearance
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)AppearanceIds.LabelAppearance);
			}
		}

		/// <summary>
		/// Determines whether the <see cref="LabelAppearance"/> should be serialized by any code-serialization which may be occurring.
		/// </summary>
		protected bool ShouldSerializeLabelAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)AppearanceIds.LabelAppearance);
		}

		/// <summary>
		/// Resets <see cref="LabelAppearance"/> to its default value. The <see cref="LabelAppearance"/> value will be null after call to the method.
		/// </summary>
		///<remarks>
		/// <p class="body">You can use the HasAppearance property to determine whether the <see cref="LabelAppearance"/> has been created.</p>
		///</remarks>
		public void ResetLabelAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)AppearanceIds.LabelAppearance);
		}

        #endregion // LabelAppearance

        #region TextBoxAppearance
		/// <summary>
		/// Returns or sets the textbox appearance.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <see cref="ColorPickerAppearance"/> class provides all the appearance properties 
		/// used by the <see cref="UltraColorPickerControl"/> class.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_TextBoxAppearance")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase TextBoxAppearance
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)AppearanceIds.TextBoxAppearance);
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)AppearanceIds.TextBoxAppearance, value);
			}
		}

		/// <summary>
		/// Determines whether the TextBoxAppearance property contains a default instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasTextBoxAppearance
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)AppearanceIds.TextBoxAppearance);
			}
		}

		/// <summary>
		/// Determines whether the <see cref="TextBoxAppearance"/> should be serialized by any code-serialization which may be occurring.
		/// </summary>
		protected bool ShouldSerializeTextBoxAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)AppearanceIds.TextBoxAppearance);
		}

		/// <summary>
		/// Resets <see cref="TextBoxAppearance"/> to its default value. The <see cref="TextBoxAppearance"/> value will be null after call to the method.
		/// </summary>
		///<remarks>
		/// <p class="body">You can use the HasAppearance property to determine whether the <see cref="TextBoxAppearance"/> has been created.</p>
		///</remarks>
		public void ResetTextBoxAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)AppearanceIds.TextBoxAppearance);
		}

        #endregion // TextBoxAppearance

        #region CustomPaletteAppearance
		/// <summary>
		/// Returns or sets the appearance of the custom color region.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <see cref="ColorPickerAppearance"/> class provides all the appearance properties 
		/// used by the <see cref="UltraColorPickerControl"/> class.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_CustomPaletteAppearance")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase CustomPaletteAppearance
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)AppearanceIds.CustomPaletteAppearance);
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)AppearanceIds.CustomPaletteAppearance, value);
			}
		}

		/// <summary>
		/// Determines whether the CustomPaletteAppearance property contains a default instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasCustomPaletteAppearance
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)AppearanceIds.CustomPaletteAppearance);
			}
		}

		/// <summary>
		/// Determines whether the <see cref="CustomPaletteAppearance"/> should be serialized by any code-serialization which may be occurring.
		/// </summary>
		protected bool ShouldSerializeCustomPaletteAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)AppearanceIds.CustomPaletteAppearance);
		}

		/// <summary>
		/// Resets <see cref="CustomPaletteAppearance"/> to its default value. The <see cref="CustomPaletteAppearance"/> value will be null after call to the method.
		/// </summary>
		///<remarks>
		/// <p class="body">You can use the HasAppearance property to determine whether the <see cref="CustomPaletteAppearance"/> has been created.</p>
		///</remarks>
		public void ResetCustomPaletteAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)AppearanceIds.CustomPaletteAppearance);
		}

        #endregion // CustomPaletteAppearance

        #region BorderStyle

		/// <summary>
		/// Returns or sets the border style for the color pane.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_BorderStyle")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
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

				if( !Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
					throw new InvalidEnumArgumentException( "value", (int)value, typeof( UIElementBorderStyle ) );
				
				this.borderStyle = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.BorderStyle);
			}
		}

		/// <summary>
		/// Determines whether the <see cref="BorderStyle"/> property should be serialized
		/// by a code-serializer.
		/// </summary>
		protected bool ShouldSerializeBorderStyle()
		{
			return this.BorderStyle != UIElementBorderStyle.Default;
		}

        /// <summary>
        /// Resets <see cref="BorderStyle"/> to its default value.
        /// </summary>
        public void ResetBorderStyle()
		{
			if ( this.ShouldSerializeBorderStyle() )
				this.BorderStyle = UIElementBorderStyle.Default;
		}
        
        #endregion // BorderStyle

		#endregion // Appearance Public Properties

		#region Data Public Properties

		#region Columns

		/// <summary>
		/// Returns a collection of columns used by a Color Palette.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The number of columns displayed in the <see cref="UltraColorPickerControl"/> instance represents
		/// the number of custom colors supported. The <see cref="Rows"/> and <see cref="Columns"/> collections
		/// are populated at design time when you modify the appearance of the <see cref="UltraColorPickerControl">color palette</see>
		/// using the palette editor that is accessible from the <b>Grid Layout</b> tab
		/// on the <b>Custom Palette Editor</b>.</para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_Columns")]
		[Infragistics.Shared.LocalizedCategory("LC_Data")]
		public GridPaletteColumnsCollection Columns
		{
			get
			{
				if ( this.columns == null )
				{
					this.columns = new GridPaletteColumnsCollection( DEFAULT_ColumnCount, this );
					this.columns.SubObjectPropChanged +=  new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				}

				return this.columns;
			}
		}

		/// <summary>
		/// Returns true if there are columns in the collection
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal bool HasColumns
		{
			get
			{
				if ( this.columns == null )
					return false;

				return this.Columns.Count > 0;
			}
		}

		/// <summary>
		/// Returns true if the Columns collection should be serialized
		/// </summary>
        protected internal bool ShouldSerializeColumns()
		{
			if ( !this.HasColumns )
				return false;

			return this.Columns.ShouldSerialize();
		}

		#endregion // Columns

		#region ColumnWidth

		/// <summary>
		/// Indicates the width of a column within the grid-style color palette.
		/// </summary>
		/// <remarks>
		/// <p class="body">The value indicates the width only, not the size of the resulting color swatch. To determine the final
		/// color swatch you need to factor in the <see cref="Columns">spacing</see> between the columns as well.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ColumnWidth")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public int ColumnWidth
		{
			get
			{
				return columnWidth;
			}
			set
			{
				if ( this.columnWidth == value )
					return;

				if ( value < 1 )
					throw new ArgumentOutOfRangeException(Shared.SR.GetString("LE_ColumnWidth_Cannot_Be_Less_Than_One"));

				this.columnWidth = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ColumnWidth);
			}
		}

		/// <summary>
		/// Determines whether <see cref="ColumnWidth"/> property is serialized by the code-serializer.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeColumnWidth()
        {
            return this.columnWidth != DEFAULT_ColumnWidth;
        }

		/// <summary>
		/// Resets <see cref="ColumnWidth"/> to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnWidth()
		{
			this.ColumnWidth = DEFAULT_ColumnWidth;
		}

		#endregion // ColumnWidth

		#region CustomColors

		/// <summary>
		/// Returns the collection of colors that appear beneath the standard color displayed in the Color Options dialog.
		/// </summary>
		/// <remarks>
		/// <para class="body">Custom colors are displayed in the Color Options dialog only when <see cref="ShowCustomColors"/>
		/// is enabled. The <b>Custom Colors</b> collection can be populated via the palette editor by
		/// using the color picker drop-down on the <b>Grid Layout</b> tab of the 
		/// <b>Custom Palette Editor</b> accessible from the 
		/// <see cref="UltraColorPickerControl"/> st design-time.</para>
		/// <p class="body">In addition, you can use the following methods to add or remove custom colors at run-time:</p>
		/// <ul>
		/// <li>
		/// the <see cref="InsertCustomColor(int,Color)"/> and <see cref="AddCustomColor(Color)"/> 
		/// methods are available to append a custom color to the collection.
		/// </li>
		/// <li>
		/// the <see cref="RemoveCustomColorAt(int)"/> method is provided to remove a color from a specified location.
		/// </li>
		/// </ul>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_CustomColors")]
		[Infragistics.Shared.LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CustomColorsCollection CustomColors
		{
			get
			{
				if ( null == this.customColors )
				{
					this.customColors = new CustomColorsCollection();
					this.customColors.CollectionChanged += new EventHandler( this.CustomColors_CollectionChanged );
				}

				return this.customColors;
			}
		}

		/// <summary>
		/// Determines whether the <see cref="CustomColors"/> contains colors to serialize.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		internal bool HasCustomColors
		{
			get
			{
				return null != this.customColors && this.customColors.Count > 0;
			}
		}

		/// <summary>
		/// Determines whether Custom Colors should be serialized by code-serialization which may be occurring.
		/// </summary>
		protected internal bool ShouldSerializeCustomColors()
		{
			if ( this.HasCustomColors )
				return this.CustomColors.Count > 0;					
			return false;
		}

		/// <summary>
		/// Resets <see cref="CustomColors"/> to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCustomColors()
		{
			if ( this.HasCustomColors )
				this.CustomColors.Clear();
		}

		#endregion // CustomColors

        #region EventManager

        /// <summary>
        /// Returns the event manager class for the palette info object.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public UltraPaletteInfoEventManager EventManager
        {
            get
            {
                if ( null == this.eventManager )
                    this.eventManager = new UltraPaletteInfoEventManager( this );

                return this.eventManager;
            }
        }

        #endregion // EventManager

		#region Rows

		/// <summary>
		/// Returns a collection of rows used by a Color Palette.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The number of rows displayed in the <see cref="UltraColorPickerControl"/> instance represents
		/// the number of values for each color observed by the end-user in the <see cref="UltraColorPopup"/> instance. 
		/// By setting the number of rows, you can customize the number of shades available for each color and in essence, 
		/// display your own, preferred shading pattern.
		/// </para>
		/// <para class="body">
		/// The <see cref="Rows"/> and 
		/// <see cref="Columns"/> collections are populated at design time when you modify the appearance 
		/// of the <see cref="UltraColorPickerControl">color palette</see> using the palette editor 
		/// that is accessible from the <b>Grid Layout</b> tab on the <b>Custom Palette Editor</b>.
		/// </para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_Rows")]
		[Infragistics.Shared.LocalizedCategory("LC_Data")]
		public GridPaletteRowsCollection Rows
		{
			get
			{
				if ( this.rows == null )
				{
					this.rows = new GridPaletteRowsCollection( DEFAULT_RowCount, this );
					this.rows.SubObjectPropChanged +=  new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				}

				return this.rows;
			}
		}

		/// <summary>
		/// Returns true if there are rows in the collection
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool HasRows
		{
			get
			{
				if ( this.rows == null )
					return false;

				return this.Rows.Count > 0;
			}
		}

		/// <summary>
		/// Returns true if the <see cref="Rows"/> collection should be serialized.
		/// </summary>
        protected internal bool ShouldSerializeRows()
		{
			if ( !this.HasRows )
				return false;
			
			return this.Rows.ShouldSerialize();
		}

		#endregion // Rows

		#region RowHeight

		/// <summary>
		/// Indicates the height of a row within the <see cref="UltraColorPickerControl">Color Palette</see>
		/// </summary>
		/// <remarks>
		/// <p class="body">The value indicates the height only, not the size of the resulting color swatch. To determine the final
		/// color swatch you need to factor in the <see cref="Rows">spacing</see> between the rows as well.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_RowHeight")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public int RowHeight
		{
			get
			{
				return rowHeight;
			}
			set
			{
				if ( this.rowHeight == value )
					return;

				if ( value < 1 )
					throw new ArgumentOutOfRangeException(Shared.SR.GetString("LE_RowHeight_Cannot_Be_Less_Than_One"));

				this.rowHeight = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.RowHeight);
			}
		}

        /// <summary>
        /// Determines whether <see cref="RowHeight"/> property is serialized by the code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeRowHeight()
        {
            return this.rowHeight != DEFAULT_RowHeight;
        }

        /// <summary>
        /// Resets <see cref="RowHeight"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetRowHeight()
        {
            this.RowHeight = DEFAULT_RowHeight;
        }

		#endregion // RowHeight

        #endregion // Data Public Properties

		#region Behavior Public Properties

		#region ColorComponents

		/// <summary>
		/// Returns or specifies the color components that are displayed in the <see cref="UltraColorPickerControl"/> instance.
		/// </summary>
		/// <remarks>
		/// <para class="body">If this property is not set to a value other than <see cref="ColorComponents"/>.<b>Default</b>, 
		/// the value set on the <see cref="UltraColorPopup"/> instance is observed when the dropdown arrow is clicked.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ColorComponents")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public ColorComponents ColorComponents
		{
			get
			{
				return colorComponents;
			}
			set
			{
				if ( this.colorComponents == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ColorComponents");
								
				this.colorComponents = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ColorComponents);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ColorComponents"/> property should be serialized
        /// by a code-serializer.
	    /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeColorComponents()
        {
            return this.colorComponents != ColorComponents.Default;
        }

		/// <summary>
		/// Resets <see cref="ColorComponents"/> to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColorComponents()
		{
            this.ColorComponents = ColorComponents.Default;
		}
		#endregion // ColorComponents

        #region ColorGrabberZoomAreaLocation

        /// <summary>
        /// Defines where the Color Grabber's zoom area will be located relative to the cursor.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Use this property to specify where the Color Picker will show its zoom area relative 
        /// to the mouse cursor position. If your screen resolution is 800x600 and the mouse cursor 
        /// is near the edge of the screen, the default zoom direction 
        /// (<see cref="ColorGrabberZoomAreaLocation"/> Properties: RightDown, LeftDown, LeftUp or RightUp) 
        /// would make the zoom area larger than the whole screen, but the 
        /// <see cref="ColorGrabberZoomAreaLocation"/> Property can help you choose a direction
        /// of zooming that is better for your application.
        /// </para>
        /// </remarks>
        /// <seealso cref="ColorGrabberZoomAreaLocation"/>
        /// <seealso cref="ColorGrabberZoomAreaLocation.Default"/>
        /// <seealso cref="ColorGrabberZoomAreaLocation.RightDown"/>
        /// <seealso cref="ColorGrabberZoomAreaLocation.LeftDown"/>
        /// <seealso cref="ColorGrabberZoomAreaLocation.LeftUp"/>
        /// <seealso cref="ColorGrabberZoomAreaLocation.RightUp"/>
        [Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ColorGrabberZoomAreaLocation")]

        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [DefaultValue(ColorGrabberZoomAreaLocation.Default)]
        public ColorGrabberZoomAreaLocation ColorGrabberZoomAreaLocation
        {
            get
            {
                return this.colorGrabberZoomAreaLocation;
            }
            set
            {
                if (this.colorGrabberZoomAreaLocation != value)
                {
                    Utilities.VerifyEnumIsValid(value, "ColorGrabberZoomAreaLocation");
                    this.colorGrabberZoomAreaLocation = value;
                    this.NotifyPropChange(PaletteInfoPropertyIds.ColorGrabberZoomAreaLocation);
                }
            }
        }

        /// <summary>
        /// Determines whether the ColorGrabberZoomAreaLocation Property value is different than the default value
        /// and must be serialized in designer generated code.
        /// </summary>
        /// <returns>True: when the value for ColorGrabberZoomAreaLocation Property is different than the default value.</returns>
        protected bool ShouldSerializeColorGrabberZoomAreaLocation()
        {
            return this.colorGrabberZoomAreaLocation != ColorGrabberZoomAreaLocation.Default; 
        }

        /// <summary>
        /// Resets the ColorGrabberZoomAreaLocation Property to the default value.
        /// </summary>
        public void ResetColorGrabberZoomAreaLocation()
        {
            if (this.ShouldSerializeColorGrabberZoomAreaLocation())
            {
                this.ColorGrabberZoomAreaLocation = ColorGrabberZoomAreaLocation.Default;
            }
        }

        #endregion //ColorGrabberZoomAreaLocation 
		
		#region ShowColorGrabber

		/// <summary>
		/// Specifies whether the <see cref="UltraColorPickerControl"/> instance displays a 
		/// <see cref="UltraPaletteInfo">Color Grabber</see> tool or not.
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ShowColorGrabber")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean ShowColorGrabber
		{
			get
			{
				return this.showColorGrabber;
			}
			set
			{
				if ( this.showColorGrabber == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ShowColorGrabber");
								
				this.showColorGrabber = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ShowColorGrabber);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ShowColorGrabber"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowColorGrabber()
        {
            return this.showColorGrabber != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowColorGrabber"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowColorGrabber()
		{
			this.ShowColorGrabber = DefaultableBoolean.Default;
		}
		#endregion // ShowColorGrabber

		#region ShowCustomColors

		/// <summary>
		/// Specifies whether the <see cref="UltraColorPickerControl"/> instance displays custom colors displayed 
		/// in the Color Options dialog.
		/// </summary>
		/// <remarks>
		/// <para class="body">If this property is not set to a value other than <see cref="ColorComponents"/>.<b>Default</b>, 
		/// the value set on the <see cref="UltraColorPopup"/> instance is observed when the dropdown arrow is clicked.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ShowCustomColors")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean ShowCustomColors
		{
			get
			{
				return this.showCustomColors;
			}
			set
			{
				if ( this.showCustomColors == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ShowCustomColors");
								
				this.showCustomColors = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ShowCustomColors);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ShowCustomColors"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowCustomColors()
        {
            return this.showCustomColors != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowCustomColors"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowCustomColors()
		{
			this.ShowCustomColors = DefaultableBoolean.Default;
		}
		#endregion // ShowCustomColors

		#region ShowOptionsButton

		/// <summary>
		/// Returns or sets the visibilty of the options menu
		/// </summary>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ShowOptionsButton")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean ShowOptionsButton
		{
			get
			{
				return this.showOptionsButton;
			}
			set
			{
				if ( this.showOptionsButton == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ShowOptionsButton");
								
				this.showOptionsButton = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ShowOptionsButton);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ShowOptionsButton"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowOptionsButton()
        {
            return this.showOptionsButton != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowOptionsButton"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowOptionsButton()
		{
			this.ShowOptionsButton = DefaultableBoolean.Default;
		}
		#endregion // ShowOptionsButton

		#region ShowSecondaryColor

		/// <summary>
		/// Specifies whether the <see cref="UltraColorPickerControl"/> instance displays the secondary color swatch.
		/// </summary>
		/// <remarks>
		/// <para class="body">If you enable this property, a swatch supporting the display of a secondary color will be displayed to the bottom of the primary color in
		/// the in the <see cref="UltraColorPickerControl"/> instance.</para>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ShowSecondaryColor")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean ShowSecondaryColor
		{
			get
			{
				return this.showSecondaryColor;
			}
			set
			{
				if ( this.showSecondaryColor == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ShowSecondaryColor");
				
				this.showSecondaryColor = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ShowSecondaryColor);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ShowSecondaryColor"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowSecondaryColor()
        {
            return this.showSecondaryColor != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowSecondaryColor"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowSecondaryColor()
		{
			this.ShowSecondaryColor = DefaultableBoolean.Default;
		}
		#endregion // ShowSecondaryColor

		#region ShowSwapButton

		/// <summary>
		/// Returns or specifies whether the <see cref="UltraColorPickerControl"/> instance displays the <b>Swap Buttons</b> on 
		/// the <see cref="UltraColorPickerControl"/> instance.
		/// </summary>
		/// <remarks>
		/// <p class="body">If this property is not set to a value other than <b>False</b>, then the value set on the 
		/// <see cref="UltraColorPopup"/> instance is observed when the dropdown arrow is clicked.</p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ShowSwapButton")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public DefaultableBoolean ShowSwapButton
		{
			get
			{
				return this.showSwapButton;
			}
			set
			{
				if ( this.showSwapButton == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ShowSwapButton");
				
				this.showSwapButton = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ShowSwapButton);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ShowSwapButton"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeShowSwapButton()
        {
            return this.showSwapButton != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ShowSwapButton"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetShowSwapButton()
		{
			this.ShowSwapButton = DefaultableBoolean.Default;
		}
		#endregion // ShowSwapButton

		#region ViewStyle

		/// <summary>
		/// Returns or specifies the style of palette displayed in the <see cref="UltraColorPickerControl"/> instance. See <see cref="ColorPaletteViewStyle"/> for more details.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Depending on the setting by the user, the 
		/// <see cref="UltraColorPickerControl"/> instance can support the following modes for color 
		/// selection and continue to support the Color Options dialog:
		/// </p>
		/// <ul class="terms">
		/// <li class="terms">
		/// A contiguous color range displayed only in a vertical orientation; less colorful range sprectrum is presented horizontally
		/// (Name: <b>LinearGrid</b>
		/// Value: <b><see cref="ColorPaletteViewStyle.LinearGrid"/></b>)
		/// </li>
		/// <li class="terms">
		/// A contiguous color range displayed only in a horizontal orientation; less colorful range sprectrum is presented vertically
		/// (Name: <b>LinearVertical</b>
		/// Value: <b><see cref="ColorPaletteViewStyle.LinearVertical"/></b>)
		/// </li>
		/// <li class="terms">
		/// Discrete colors arranged in rows and columns (Name: <b>Grid</b>
		/// Value: <b><see cref="ColorPaletteViewStyle.Grid"/></b>)
		/// </li>
		/// <li class="terms">
		/// Both the grid and linear views simultaneously, with the linear view displayed above the grid view (Name: <b>Combined</b>
		/// Value: <b><see cref="ColorPaletteViewStyle.Combined"/></b>)
		/// </li>
		/// </ul>
		/// <p class="body">
		/// If the <b>LinearGrid</b> or <b>LinearVertical</b> value is selected, note 
		/// that only the colors available from the linear plot are consupported when 
		/// selecting the color.
		/// </p>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_UltraPaletteInfo_P_ViewStyle")]
		[Infragistics.Shared.LocalizedCategory("LC_Appearance")]
		public ColorPaletteViewStyle ViewStyle
		{
			get
			{
				return viewStyle;
			}
			set
			{
				if ( this.viewStyle == value )
					return;

                Utilities.VerifyEnumIsValid(value, "ViewStyle");
								
				this.viewStyle = value;

                this.NotifyPropChange(PaletteInfoPropertyIds.ViewStyle);
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ViewStyle"/> property should be serialized
        /// by a code-serializer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeViewStyle()
        {
            return this.viewStyle != ColorPaletteViewStyle.Combined;
        }

        /// <summary>
        /// Resets <see cref="ViewStyle"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetViewStyle()
		{
			this.ViewStyle = ColorPaletteViewStyle.Combined;
		}

		#endregion // ViewStyle
        
        #endregion // Behavior Public Properties
        
        #endregion // Methods

        #region Public Methods

        // Public Serialization/Deserialization Methods
        #region Public Save/Load Methods

        /// <summary>
        /// Deserializes the <see cref="UltraPaletteInfo"/> properties from the specified stream.
        /// </summary>
        /// <param name="stream">A <see cref="System.IO.Stream"/> from which to load the <see cref="UltraPaletteInfo"/> properties.</param>
        /// <param name="categories">Specifies which categories of properties should be loaded.</param>
        /// <seealso cref="Save(System.IO.Stream,PaletteInfoCategories)"/>
        public void Load(System.IO.Stream stream, PaletteInfoCategories categories)
        {
            if (categories == PaletteInfoCategories.None)
                return;

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Context = new System.Runtime.Serialization.StreamingContext(
                System.Runtime.Serialization.StreamingContextStates.Persistence, categories);

            UltraPaletteInfoStreamer paletteInfoStreamer = null;

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new Infragistics.Win.Serialization.Binder();

            paletteInfoStreamer = formatter.Deserialize(stream) as UltraPaletteInfoStreamer;

            if (null != paletteInfoStreamer)
                this.DeserializationHelper(paletteInfoStreamer, categories);
        }

        /// <summary>
        /// Deserializes the <see cref="UltraPaletteInfo"/> properties from the specified file.
        /// </summary>
        /// <param name="filename">Specifies the name of the file from which to load the UltraPaletteInfo properties.</param>
        /// <param name="categories">Specifies which categories of properties should be loaded.</param>
        /// <seealso cref="Save(System.IO.Stream,PaletteInfoCategories)"/>
        public void Load(string filename, PaletteInfoCategories categories)
        {
            System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                this.Load(stream, categories);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Serializes the <see cref="UltraPaletteInfo"/> properties to the specified stream.
        /// </summary>
        /// <param name="stream">A <see cref="System.IO.Stream"/> to which the UltraPaletteInfo properties are saved.</param>
        /// <param name="categories">Specifies which categories of properties to save.</param>
        /// <seealso cref="Load(System.IO.Stream,PaletteInfoCategories)"/>
        public void Save(System.IO.Stream stream, PaletteInfoCategories categories)
        {
            if (categories == PaletteInfoCategories.None)
                return;

            UltraPaletteInfoStreamer paletteInfoStreamer =
                        new UltraPaletteInfoStreamer(this, categories);

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null,
                new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Persistence));

            formatter.Context = new System.Runtime.Serialization.StreamingContext(
                        System.Runtime.Serialization.StreamingContextStates.Persistence, categories);

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Serialize(stream, paletteInfoStreamer);
        }

        /// <summary>
        /// Serializes the <see cref="UltraPaletteInfo"/> properties to the specified file.
        /// </summary>
        /// <param name="filename">Specifies the name of the file in which to save the UltraPaletteInfo properties.</param>
        /// <param name="categories">Specifies which categories of properties to save.</param>
        /// <seealso cref="Load(System.IO.Stream,PaletteInfoCategories)"/>
        public void Save(string filename, PaletteInfoCategories categories)
        {
            System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            try
            {
                this.Save(stream, categories);
            }
            finally
            {
                stream.Close();
            }
        }
        #endregion // Public Save/Load Methods

        #region Public SaveAsXml/LoadFromXml Methods

        /// <summary>
        /// Serializes the <see cref="UltraPaletteInfo"/> properties to the specified stream in XML format.
        /// </summary>
        /// <param name="stream">A <see cref="System.IO.Stream"/> to which the UltraPaletteInfo properties are saved.</param>
        /// <param name="categories">Specifies which categories of properties to save.</param>
        /// <seealso cref="LoadFromXml(System.IO.Stream,PaletteInfoCategories)"/>
        public void SaveAsXml(System.IO.Stream stream, PaletteInfoCategories categories)
        {
            if (categories == PaletteInfoCategories.None)
                return;

            UltraPaletteInfoStreamer paletteInfoStreamer =
                new UltraPaletteInfoStreamer(this, categories);

            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter =
                new System.Runtime.Serialization.Formatters.Soap.SoapFormatter(null,
                new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Persistence));

            formatter.Context = new System.Runtime.Serialization.StreamingContext(
                                System.Runtime.Serialization.StreamingContextStates.Persistence, categories);

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Serialize(stream, paletteInfoStreamer);
        }

        /// <summary>
        /// Serializes the <see cref="UltraPaletteInfo"/> properties to the specified file in XML format.
        /// </summary>
        /// <param name="filename">Specifies the name of the file in which to save the <see cref="UltraPaletteInfo"/> properties.</param>
        /// <param name="categories">Specifies which categories of properties to save.</param>
        /// <seealso cref="LoadFromXml(System.IO.Stream,PaletteInfoCategories)"/>
        public void SaveAsXml(string filename, PaletteInfoCategories categories)
        {
            System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            try
            {
                this.SaveAsXml(stream, categories);
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Deserializes the <see cref="UltraPaletteInfo"/> options from the specified stream.
        /// </summary>
        /// <param name="stream">A <see cref="System.IO.Stream"/> from which to load the layout.</param>
        /// <param name="categories">Specifies which categories of properties to restore from the serialization file.</param>
        /// <seealso cref="SaveAsXml(System.IO.Stream,PaletteInfoCategories)"/>
        public void LoadFromXml(Stream stream, PaletteInfoCategories categories)
        {
            if (categories == PaletteInfoCategories.None)
                return;

            System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter =
                new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();

            UltraPaletteInfoStreamer paletteInfoStreamer = null;
            formatter.Context = new System.Runtime.Serialization.StreamingContext(
                                System.Runtime.Serialization.StreamingContextStates.Persistence, categories);

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new Infragistics.Win.Serialization.Binder();

            paletteInfoStreamer = formatter.Deserialize(stream) as UltraPaletteInfoStreamer;

            if (null != paletteInfoStreamer)
                this.DeserializationHelper(paletteInfoStreamer, categories);
        }

        /// <summary>
        /// Deserializes the <see cref="UltraPaletteInfo"/> options from the specified file.
        /// </summary>
        /// <param name="filename">Specifies the name of the file from which to load the <see cref="UltraPaletteInfo"/> properties.</param>
        /// <param name="categories">Specifies which categories of properties to restore from the serialization file.</param>
        /// <seealso cref="SaveAsXml(System.IO.Stream,PaletteInfoCategories)"/>
        public void LoadFromXml(string filename, PaletteInfoCategories categories)
        {
            System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                this.LoadFromXml(stream, categories);
            }
            finally
            {
                stream.Close();
            }
        }
        #endregion // Public SaveAsXml/LoadFromXml Methods

        #region DeserializationHelper

        /// <summary>
        /// Applies the properties of the selected categories from a deserialized streamer to this instance.
        /// </summary>
        /// <param name="paletteInfoStreamer">The <see cref="UltraPaletteInfoStreamer"/> that was created during the deserialization process.</param>
        /// <param name="categories">The <see cref="PaletteInfoCategories"/> that indicate the categories that will be deserialized.</param>
        private void DeserializationHelper(UltraPaletteInfoStreamer paletteInfoStreamer, PaletteInfoCategories categories)
        {
            if ((categories & PaletteInfoCategories.Appearance) == PaletteInfoCategories.Appearance)
            {
                if (this.appearancesManager != null)
                    this.appearancesManager.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

                this.appearancesManager = paletteInfoStreamer.appearancesManager;

                if (paletteInfoStreamer.appearancesManager != null)
                {
                    appearancesManager.Initialize(null, UltraPaletteInfo.AppearancesManagerPropIds);
                    this.appearancesManager.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                }

                foreach (Enum id in AppearancesManagerPropIds)
                    this.NotifyPropChange((PaletteInfoPropertyIds)id);
            }

            if ((categories & PaletteInfoCategories.Behavior) == PaletteInfoCategories.Behavior)
            {
                this.AllowAlpha = paletteInfoStreamer.allowAlpha;
                this.BorderStyle = paletteInfoStreamer.borderStyle;
                this.BorderStyle = paletteInfoStreamer.borderStyle;
                this.ColorComponents = paletteInfoStreamer.colorComponents;
                this.ColorGrabberZoomAreaLocation = paletteInfoStreamer.colorGrabberZoomAreaLocation;
                this.ShowColorGrabber = paletteInfoStreamer.showColorGrabber;
                this.ShowOptionsButton = paletteInfoStreamer.showOptionsButton;
                this.ShowSecondaryColor = paletteInfoStreamer.showSecondaryColor;
                this.ShowSwapButton = paletteInfoStreamer.showSwapButton;
                this.RowHeight = paletteInfoStreamer.rowHeight;
                this.ViewStyle = paletteInfoStreamer.viewStyle;
            }
            if ((categories & PaletteInfoCategories.Data) == PaletteInfoCategories.Data)
            {
                this.ColumnWidth = paletteInfoStreamer.columnWidth;
                this.RowHeight = paletteInfoStreamer.rowHeight;

                if (paletteInfoStreamer.columns != null)
                    this.Columns.InitializeFrom(paletteInfoStreamer.columns);
                if (paletteInfoStreamer.rows != null)
                    this.Rows.InitializeFrom(paletteInfoStreamer.rows);
            }

            if ((categories & PaletteInfoCategories.Miscellaneous) == PaletteInfoCategories.Miscellaneous)
            {
                this.showCustomColors = paletteInfoStreamer.showCustomColors;
                if (this.customColors != null)
                    this.customColors.Clear();
                if (paletteInfoStreamer.customColors != null)
                {
                    foreach (Color color in paletteInfoStreamer.customColors)
                        this.CustomColors.Add(color);
                }
            }
        }
        #endregion // DeserializationHelper
        #endregion // Public Methods

        #region FireEvent

		internal void FireEvent( PaletteInfoEventIds id, EventArgs e )
		{
            if (!this.EventManager.CanFireEvent(id))
                return;
			
			if ( !Enum.IsDefined( typeof( PaletteInfoEventIds ), id ) )
				return;

			this.EventManager.IncrementInProgress( id );

			try
			{
				switch( id )
				{
                    case PaletteInfoEventIds.BeforeCustomColorsChanged:
                        this.OnBeforeCustomColorsChanged(e as BeforeCustomColorsChangedEventArgs);
                        break;

                    case PaletteInfoEventIds.AfterCustomColorsChanged:
                        this.OnAfterCustomColorsChanged(e as AfterCustomColorsChangedEventArgs);
                        break;
                }
			}
			finally
			{
                this.EventManager.DecrementInProgress(id);
            }
		}

		#endregion // FireEvent

        #region Events

		#region BeforeCustomColorsChanged

        /// <summary>
        /// Occurs just prior to the <see cref="UltraColorPopup"/> modifying an item in the <see cref="CustomColorsCollection"/>.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note:</b>The method allows you run pre-processing before the operation completes. The post-processing method 
        /// is the <see cref="AfterCustomColorsChanged"/> method.</para>
        /// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_UltraColorPalette_E_BeforeCustomsColorChanged")]
        public event EventHandler<BeforeCustomColorsChangedEventArgs> BeforeCustomColorsChanged
        {
            add
            {
                Events.AddHandler( UltraPaletteInfo.EVENT_BEFORECUSTOMCOLORSCHANGED, value );
            }
            remove
            {
                Events.RemoveHandler( UltraPaletteInfo.EVENT_BEFORECUSTOMCOLORSCHANGED, value );
            }
        }

        #endregion // BeforeCustomColorsChanged

        #region AfterCustomColorsChanged

        /// <summary>
        /// Occurs after the <see cref="UltraColorPopup"/> has modified the <see cref="CustomColorsCollection"/>.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note:</b>The method allows you run post-processing after the operation completes. The pre-processing method 
        /// is the <see cref="BeforeCustomColorsChanged"/> method.</para>
        /// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_UltraColorPalette_E_AfterCustomsColorChanged")]
        public event EventHandler<AfterCustomColorsChangedEventArgs> AfterCustomColorsChanged
        {
            add
            {
                Events.AddHandler( UltraPaletteInfo.EVENT_AFTERCUSTOMCOLORSCHANGED, value );
            }
            remove
            {
                Events.RemoveHandler( UltraPaletteInfo.EVENT_AFTERCUSTOMCOLORSCHANGED, value );
            }
        }

        #endregion // AfterCustomColorsChanged

        #region Fire Virtual Methods
        
        
		/// <summary>
		/// Called when [BeforeCustomColorsChanged].
		/// </summary>
		/// <param name="e">Event Args</param>
		protected internal virtual void OnBeforeCustomColorsChanged( BeforeCustomColorsChangedEventArgs e )
		{
			if ( null == e )
				throw new ArgumentNullException( "e" );

			EventHandler<BeforeCustomColorsChangedEventArgs> eventDelegate = (EventHandler<BeforeCustomColorsChangedEventArgs>)this.Events[ UltraPaletteInfo.EVENT_BEFORECUSTOMCOLORSCHANGED ];

			if ( null != eventDelegate )
				eventDelegate( this, e );
		}

		/// <summary>
		/// Called when [AfterCustomColorsChanged].
		/// </summary>
		/// <param name="e">Event Args</param>
		protected internal virtual void OnAfterCustomColorsChanged( AfterCustomColorsChangedEventArgs e )
		{
			if ( null == e )
				throw new ArgumentNullException( "e" );

			EventHandler<AfterCustomColorsChangedEventArgs> eventDelegate = (EventHandler<AfterCustomColorsChangedEventArgs>)this.Events[ UltraPaletteInfo.EVENT_AFTERCUSTOMCOLORSCHANGED ];

			if ( null != eventDelegate )
				eventDelegate( this, e );
		}
        #endregion // Fire Virtual Methods

        #region Events ValueChanged Handlers

        private void CustomColors_CollectionChanged( object sender, EventArgs e )
        {
			this.DirtyMetrics();

            this.NotifyPropChange(PaletteInfoPropertyIds.CustomColors);
        }

        #endregion // Events ValueChanged Handlers

        #endregion //Events

		#region ISupportInitialize

#pragma warning disable 1591

		/// <summary>
		/// Called when the component has begun initialization
		/// </summary>
		protected virtual void OnBeginInit()
		{	
		}

		/// <summary>
		/// Called when the component has completed initialization
		/// </summary>
		protected virtual void OnEndInit()
		{
		}
		void ISupportInitialize.BeginInit()
		{
			this.OnBeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			this.OnEndInit();
		}
#pragma warning restore 1591

		#endregion

		#region IDeserializationCallback

		/// <summary>
		/// Called after the object has been deserialized.
		/// </summary>
		protected virtual void OnDeserialization()
		{
			// make sure the cached color values are still valid
			if ( this.rows != null )
			{
				foreach( GridPaletteRow row in this.rows )
					row.VerifyColors( true );
			}
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.OnDeserialization();
		}

		#endregion
	}

	#endregion // UltraPaletteInfo_Class
}
