namespace Infragistics.Win.UltraDataGridView
{
	using System;
	using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
	using System.ComponentModel;

	using Infragistics.Win.UltraWinProgressBar;
	using Infragistics.Shared;

	/// <summary>
    /// A column that is initialized to use the <see cref="ProgressBarEditor"/>, which displays progress by 
    /// drawing boxes in a progress pipe whose dimensions reflect a percentage portion of a real number.
	/// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraControlBase), "ToolboxBitmaps.CLR2.UltraProgressBar.png")]
	public class UltraProgressBarEditorColumn : UltraColumnBase
	{
        #region Private Members

		/// <summary>
		/// Stays null until a fill appearance exists. HasFillAppearance treats null as having no
		/// appearance.
		/// </summary>
		private AppearanceHolder fillAppearanceHolder;
		/// <summary>
		/// Orientation is held on the column, not on the editor. The owner's IsVertical reads this
		/// field.
		/// </summary>
		private Orientation orientation;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Creates an instance of an UltraProgressBarEditorColumn.
		/// </summary>
		public UltraProgressBarEditorColumn() : base()
		{			
		}

		/// <summary>
		/// Constructs an UltraProgressBarEditorColumn with a specific <see cref="IContainer"/>. 
        /// </summary>
		/// <param name="container">The container this UltraProgressBarEditorColumn is a part of.</param>
		public UltraProgressBarEditorColumn( System.ComponentModel.IContainer container ) : base( container )
		{
		}

		#endregion //Constructor

        #region Overrides

        #region CreateEditor
        /// <summary>
        /// Creates an instance of an editor (Infragistics.Win.UltraWinProgressBar.ProgressBarEditor) that this column will use.
        /// </summary>
        /// <returns>An instance of an editor (in this case, Infragistics.Win.UltraWinProgressBar.ProgressBarEditor).</returns>
        protected override EmbeddableEditorBase CreateEditor()
        {
            return this.CreateEditorInternal();
        }

        #endregion //CreateEditor

        #region CreateOwner

        /// <summary>
		/// Creates an instance of the column specific ColumnOwner object
		/// </summary>
		/// <returns>instance of the ColumnOwner</returns>
		protected override UltraColumnBase.ColumnOwner CreateOwner( )
		{
			return new UltraProgressBarEditorColumn.ColumnOwner( this );
		}

		#endregion // CreateOwner

		#region FormattedValueType

		/// <summary>
		/// Specifies the type of the formatted value associated with the cell.
		/// </summary>
		protected internal override System.Type FormattedValueType
		{
			get
			{
				// SSP 7/23/04 UWG3579
				// WinForms doesn't like the formatted value to be null when the value type is string.
				// If it is we get the following exception:
				// System.ArgumentException: Value null, of type 'Null' cannot be converted to type 'System.String'. 
				//
				return typeof( object );
			}
		}

		#endregion // FormattedValueType
		
		#region InitializeFrom

		/// <summary>
		/// Initializes a newly created instance of a UltraDataGridViewColumn by copying the
		/// properties of an existing instance.
		/// </summary>
		/// <param name="source">The source object to copy</param>
		protected override void InitializeFrom( UltraColumnBase source )
		{
			base.InitializeFrom( source );

			// A null source or a different column type copies only the base settings.
			UltraProgressBarEditorColumn sourceCol = source as UltraProgressBarEditorColumn;
			if ( null == sourceCol )
				return;
			
			// Cloned a FillAppearance of the sourceCol
			
			// JJD 12/06/11 - TFS97449 
			// Use the HasFillAppearance and ResetFillAppearance instead of FillAppearance and ResetFillAppearance
			// respectively so as not to cause the appearance to be lazily created.
			if (sourceCol.HasFillAppearance)
			{
				// The appearance is cloned so the two columns do not share one appearance object.
				this.FillAppearance = sourceCol.FillAppearance.Clone() as AppearanceBase;
			}
			else if (this.HasFillAppearance)
			{
				// Reset runs only when an appearance exists. Calling FillAppearance here could
				// create one lazily.
				this.ResetFillAppearance();
			}

			// Maximum is copied before Minimum. Each setter skips the editor when the value is
			// unchanged.
			this.Maximum = sourceCol.Maximum;
			this.Minimum = sourceCol.Minimum;
			// The field is copied directly. This bypasses the enum check and the dirtying done by
			// the Orientation setter.
			this.orientation = sourceCol.orientation;
			// Clones of the source's entries are appended to this column's collection.
			this.PercentSettings.CloneAndAppendContents(sourceCol.PercentSettings);
			this.SegmentWidth = sourceCol.SegmentWidth;
			this.Style = sourceCol.Style;
			this.TextVisible = sourceCol.TextVisible;
		}

		#endregion // InitializeFrom

		#region ResolveAppearancePhase

		/// <summary>
		/// Invoked during the resolve appearance process, these methods are responsible for
		/// returning the properties of an appearance.
		/// </summary>
		/// <param name="ownerContext">Context of the element (e.g. ColumnHeader) that owns the element to
		/// which the return appearance applies. In addition, this parameter can be used to determine
		/// whether the property can be resolved at design-time or run time. For example, a row
		/// return significantly different appearance properties at design time versus run time.
		/// Also, this parameter could theoritically be used to return different
		/// appearances for different types of items in a data source. For example, rows of a
		/// certain type might return a different appearance than rows of a different type.</param>
		/// <param name="appearance">Reference to an AppearanceData that is to be initialized with the
		/// appearance's properties.</param>
		/// <param name="requestedProps">Out parameter that receives the properties that were resolved.</param>
		/// <param name="area">The area that is being rendered, e.g. Text, CellButtons, etc.</param>
		/// <param name="hotTracking">Indicates whether the mouse is over the element that is
		/// to receive the appearance.</param>
		/// <param name="customArea">If area is EmbeddableEditorArea.Custom, this parameter 
		/// indicates which custom area is being rendered.</param>
		/// <param name="phase">The phase being resolved. Not typically used, since this method
		/// is only being called for a specific phase anyway.</param>
		protected internal override void ResolveAppearancePhase(
			object								ownerContext,
			ref AppearanceData					appearance,
			ref AppearancePropFlags				requestedProps,
			EmbeddableEditorArea				area,
			bool								hotTracking,
			string								customArea,
			AppearancePhase						phase)
		{
			// SSP 3/8/05 BR02658
			// UltraProgressBarEditor supports resolving of FillAppearance via the
			// ResovleAppearance event. Appearance that are applied to the items of the column e.g.
			// column.CellAppearance.ForeColor need to be applied on the fill appearance using the
			// ResolveAppearance event on the UltraProgressBarEditor. To facilitate that we are
			// snooping in for Fill area here and if the area is Fill then we are calling the
			// ResolveAppearance protected method on the UltraProgressBarEditor which causes
			// the event to be invoked.
			// 
			if ( Infragistics.Win.EmbeddableEditorArea.Fill == area )
			{
				// Only the Fill area goes through the progress bar's fill resolution, using the
				// cell's element. This lets column-level appearances reach the fill.
				UltraDataGridViewCell cell = ownerContext as UltraDataGridViewCell;
				ProgressBarEmbeddableUIElement progressBarUIElement = 
					this.GetElementFromCell( cell ) as ProgressBarEmbeddableUIElement;
				UltraProgressBar.ResolveFillAppearance( progressBarUIElement, ref appearance, ref requestedProps );
			}

			// Base resolution always runs afterwards, including for the Fill area, to fill in any
			// properties still requested.
			base.ResolveAppearancePhase( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea, phase );
		}

		#endregion // ResolveAppearancePhase

		#endregion // Overrides

        #region Methods

		#region CreateEditorInternal
		
		private ProgressBarEditor CreateEditorInternal()
		{
			// The editor is bound to this column's Owner, which supplies format and orientation.
			ProgressBarEditor editor = new ProgressBarEditor(this.Owner);
			return editor;
		}

		#endregion // CreateEditorInternal

		#endregion // Methods

		#region Properties

		#region Public Properties

		#region ProgressBarEditor
		
		private ProgressBarEditor ProgressBarEditor
		{
			get
			{
				// Null when the editor is not a ProgressBarEditor. The accessors below dereference
				// it without a check.
				return this.Editor as ProgressBarEditor;
			}
		}

		#endregion // ProgressBarEditor
		
		#region FillAppearance

		/// <summary>
		/// Returns or sets a <see cref="AppearanceBase"/> object that contains the non-default property settings for the fill appearance.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>FillAppearance</b> refers to the sliding portion of the progress bar that indicates how much work has been completed.</p>
		/// <p class="body"> The <b>FillAppearance</b>.Image determines the tiled image used to render the fill.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_FillAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public AppearanceBase FillAppearance 
		{
			get
			{
				AppearanceBase appearance = this.ProgressBarEditor.FillAppearance;
				this.SyncFillAppearanceHolder( appearance );
				return appearance;
			}

			set
			{
				this.ProgressBarEditor.FillAppearance = value;
				this.SyncFillAppearanceHolder( this.ProgressBarEditor.FillAppearance );
			}
		}

		private void SyncFillAppearanceHolder( AppearanceBase appearance )
		{
			if ( this.fillAppearanceHolder == null )
				this.fillAppearanceHolder = new AppearanceHolder();

			this.fillAppearanceHolder.Appearance = appearance;
		}

		/// <summary>
		/// Returns true if the object has a FillAppearance instance.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public bool HasFillAppearance
		{
			get
			{
				// A null holder means no fill appearance, and checking it does not create one.
				if (this.fillAppearanceHolder == null)
					return false;

				return this.fillAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// Indicates whether the properties of the FillAppearance object need to be persisted.
		/// </summary>
		/// <returns>True is the properties of the object are not the default, otherwise false</returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeFillAppearance()
		{
			// Serialization is delegated to the holder only when an appearance exists, so checking
			// does not create one.
			if ( this.HasFillAppearance )
				return this.fillAppearanceHolder.ShouldSerialize( );
			
			return false;
		}

		/// <summary>
		/// Resets the properties of the FillAppearance object.
		/// </summary>        
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetFillAppearance()
		{
			if ( this.HasFillAppearance )
				this.fillAppearanceHolder.Reset();
		}

		#endregion FillAppearance

		#region Maximum
		/// <summary>
		/// Determines the maximum value the progress bar can represent.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Maximum</b> value is used to calculate the numeric percent of work completed by dividing Value by the difference between Maximum and Minimum.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_Maximum")]
		[LocalizedCategory("LC_Behavior")]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(100)]
		public int Maximum
		{
			get
			{
				return this.ProgressBarEditor.Maximum;
			}

			set
			{
				// If the value is unchanged, the editor is left untouched. The same early return
				// is used by the other setters here.
				if ( value == this.Maximum )
					return;

				this.ProgressBarEditor.Maximum = value;
			}
		}
		#endregion Maximum
		
		#region Minimum
		/// <summary>
		/// Determines the minimum value the progress bar can represent in the range.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Minimum</b> value is used to calculate the numeric percent of work completed by dividing Value by the difference between Maximum and Minimum.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_Minimum")]
		[LocalizedCategory("LC_Behavior")]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(0)]
		public int Minimum
		{
			get
			{
				return this.ProgressBarEditor.Minimum;
			}

			set
			{
				if ( value == this.Minimum )
					return;

				this.ProgressBarEditor.Minimum = value;
			}
		}
		#endregion Minimum
		
		#region Orientation
		/// <summary>
		/// Determines whether the progress bar progresses horizontally or vertically from the starting point.
		/// </summary>
		/// <remarks>
		/// <p class="body">Normally, if <b>Style</b> is set to <b>Contiguous</b> and Orientation is <b>Horizontal</b> the progress bar will progress from left to right, e.g. zero at the left end and maximum at the right end. </p>
		/// <p class="note"><b>Note:</b> If the <b>Orientation</b> is <b>Vertical</b>, the progress bar progresses from bottom to top.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_Orientation")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(Orientation.Horizontal)]
		public Orientation Orientation
		{
			get
			{
				return this.orientation;
			}

			set
			{
				// Unchanged values return before validation and before dirtying the cells.
				if ( value == this.orientation )
					return;

				// Undefined enum values are rejected before the field changes.
				if( !Enum.IsDefined( typeof( Orientation ), value) )
					throw new InvalidEnumArgumentException("value", (int)value, typeof(Orientation) );

				// reset the val as specified.
				this.orientation = value;

				// dirty the relative cells.
				this.SafeDirtyChildElements();				
			}
		}
		#endregion Orientation
		
		#region PercentSettings

		/// <summary>
		/// Returns the collection of PercentSetting objects that control how the Value is displayed as a percent.
		/// </summary>
		/// <remarks>
		/// <p class="body">The predefined PercentSetting objects can be modified so that the <b>Text</b> that is displayed inside the progress bar element is changed, depending on the Value.</p>
		/// <p class="body">For example, some applications, such as hardware installation programs, would display a phrase such as "Almost finished." near the end of the range.</p>
		/// <p class="body">In addition, you can change the color(s) of the text displayed in the element by specifying a different <br><b>FontColor</b></br> or <br><b>FontColor2</b></br>.</p>
		/// <p class="body">  Some colors are provided already. The <b>FontColor</b> and <b>FontColor2</b> property of the 0%, 50%, and 100% PercentSetting objects returns a number representing the color to use.</p>
		/// <p class="note"><b>Note:</b> Because the PercentSettings are stored as a collection, you cannot change the number of settings.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_PercentSettings")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Infragistics.Win.UltraWinProgressBar.PercentSettingsCollection PercentSettings
		{
			get
			{
				return this.ProgressBarEditor.PercentSettings;
			}
		}
		
		/// <summary>
		/// Returns true if the PercentSettings need to be persisted.
		/// </summary>
		/// <returns>True to serialize PercentSettings</returns>
		protected bool ShouldSerializePercentSettings()
		{
			// The settings are persisted only when the collection has entries.
			return this.PercentSettings.Count > 0;
		}

		/// <summary>
		/// Clear this collection.
		/// </summary>
		public void ResetPercentSettings()
		{
			// Clear runs only on a non-empty collection.
			if ( this.ShouldSerializePercentSettings() )
				this.PercentSettings.Clear();
		}        

		#endregion PercentSettings
		
		#region SegmentWidth
		/// <summary>
		/// Determines the width of the segments that the progress bar is drawn in.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>Style</b> must be set to <b>Segmented</b> to use <b>SegmentWidth</b> to set the width of the segments.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_SegmentWidth")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(-1)]
		public int SegmentWidth
		{
			get
			{
				return this.ProgressBarEditor.SegmentWidth;
			}

			set
			{
				if ( value == this.SegmentWidth )
					return;

				this.ProgressBarEditor.SegmentWidth = value;
			}
		}
		#endregion SegmentWidth
		
		#region Style
		/// <summary>
		/// Determines the progress bar style.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property determines how the progress bar is drawn.</p>
		/// <p class="body">If you specify a continuous style (eg. Continuous), The progress bar is drawn in boxes that whose edges are not delineated.</p>
		/// <p class="body">If you specify a segmented style (e.g. SegmentedBlock), then the progress bar is drawn in a series of blocks whose edges are delineated.</p>
		/// <p class="body">For example, the smooth shape the progress bar is drawn in when Style is set to Contiguous is provided by the default Fill image.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_Style")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(ProgressBarStyle.Default)]
		public ProgressBarStyle Style
		{
			get
			{
				return this.ProgressBarEditor.Style;
			}

			set
			{
				if ( value == this.Style )
					return;

				// Undefined styles throw, and the editor keeps its previous style.
				if ( !Enum.IsDefined( typeof( ProgressBarStyle ), value ) )
					throw new InvalidEnumArgumentException( "value", (int)value, typeof( ProgressBarStyle ) );

				this.ProgressBarEditor.Style = value;
			}
		}
		#endregion Style
		
		#region TextVisible
		/// <summary>
		/// Determines whether or not to display text inside the progress bar.
		/// </summary>
		/// <remarks>
		/// <p class="body">If <b>TextVisible</b> is true, the text specified in the PercentSetting objects will be displayed inside the progress bar element. If <b>TextVisible</b> is false, the text will not be displayed.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraProgressBarEditorColumn_P_TextVisible")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool TextVisible
		{
			get
			{
				// TextVisible maps onto the editor's LabelVisible.
				return this.ProgressBarEditor.LabelVisible;
			}

			set
			{
				if ( value == this.TextVisible )
					return;

				this.ProgressBarEditor.LabelVisible = value;
			}
		}
		#endregion TextVisible

		#endregion Public Properties

		#endregion Properties

        #region ProgressBarEditorColumnOwner

        /// <summary>
        /// The column specific ColumnOwner
        /// </summary>
        protected internal class ColumnOwner : UltraColumnBase.ColumnOwner
        {
            /// <summary>
            /// Creates an instance of the ColumnOwner
            /// </summary>
            /// <param name="column">Column to which the COlumnOwner object belongs to</param>
            public ColumnOwner(UltraProgressBarEditorColumn column) : base(column) 
            {
            }

			private UltraProgressBarEditorColumn UltraProgressBarEditorColumn
            {
                get
                {
                    return this.Column as UltraProgressBarEditorColumn;
                }
            }

            /// <summary>
            /// Determines the format string to use when displaying the value. 
            /// </summary>
            /// <param name="format">The format String. See String.Format.</param>
            /// <param name="ownerContext">Owner's context</param>
            /// <param name="provider">An IFormatProvider that will be used when displaying the value.</param>
            public override void GetFormatInfo(object           ownerContext,
                                               out string       format,
                                               out IFormatProvider provider )
            {
				UltraDataGridViewCell cell = ownerContext as UltraDataGridViewCell;

				// An empty or null cell format falls back to "P0", a percent with no decimals. For
				// example, 0.5 shows as 50 %, with spacing set by the culture.
				if ( string.IsNullOrEmpty( cell.InheritedStyle.Format ) )
					format = "P0";	
				else
					format = cell.InheritedStyle.Format;

				// The provider always comes from the cell style, even when the format is the
				// fallback.
				provider = cell.InheritedStyle.FormatProvider;
            }

			/// <summary>
			/// Determine the orientation.
			/// </summary>
			/// <param name="ownerContext">An object owning the editor.</param>
			/// <returns>True to display Vertically</returns>
			public override bool IsVertical( object ownerContext )
			{
				// Vertical only when the column's orientation is Vertical. Any other value draws
				// horizontally.
				return this.UltraProgressBarEditorColumn.Orientation == Orientation.Vertical;
			}
        }
        #endregion
    }
}
