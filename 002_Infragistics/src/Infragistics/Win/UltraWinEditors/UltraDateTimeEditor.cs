using System;
using System.Text;
using System.IO;
using System.Drawing;
using Drawing = System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Design=System.ComponentModel.Design;
using System.Drawing.Design;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// UltraDateTimeEditor. A WinForms Control used to validate and manipulate date/time values including date and time portions.
	/// </summary>
	[ DesignerAttribute("Infragistics.Win.UltraWinEditors.UltraDateTimeEditorDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(Design.IDesigner)), 
		DefaultProperty("DateTime"), 
		DefaultEvent("ValueChanged"),
		LicenseProvider( typeof( Infragistics.Shared.UltraLicenseProvider ) ),
		Infragistics.Shared.LocalizedToolboxItem( "UltraDateTimeEditor" ),
		ToolboxBitmap( typeof(Infragistics.Win.UltraWinEditors.UltraTextEditor),
		"ToolboxBitmaps.CLR2.UltraDateTimeEditor.png" ),
		DefaultBindingProperty("Value"),
		LocalizedDescription("LD_UltraDateTimeEditor")]
	public class UltraDateTimeEditor : UltraWinEditorMaskedControlBase, IProvidesEmbeddableEditor, IUltraLicensedComponent, IEditType
	{
		private const UIElementBorderStyle	defaultBorderStyle = UIElementBorderStyle.Default;
		private const ButtonAlignment		defaultDropDownButtonAlignment = ButtonAlignment.Right;
		private const ButtonAlignment		defaultSpinButtonAlignment = ButtonAlignment.Right;
		private const ButtonDisplayStyle	defaultDropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
		private const ButtonDisplayStyle	defaultSpinButtonDisplayStyle = ButtonDisplayStyle.Never;
		private const EmbeddableElementDisplayStyle	defaultDisplayStyle = EmbeddableElementDisplayStyle.Default;
		private const Infragistics.Win.UltraWinMaskedEdit.MaskMode		defaultDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
		private const Infragistics.Win.UltraWinMaskedEdit.MaskMode		defaultDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
		private const Infragistics.Win.UltraWinMaskedEdit.MaskMode		defaultClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
		private const UIElementButtonStyle	defaultButtonStyle = UIElementButtonStyle.Default;
		private const DropDownListAlignment	defaultDropDownCalendarAlignment = DropDownListAlignment.Right;
		private const bool					defaultNullable = true;
		private const char					defaultPromptChar = '_';
		private const InvalidTextBehavior   defaultInvalidTextBehavior = Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertToLastValidValue;
		private const Infragistics.Win.UltraWinMaskedEdit.AutoFillDate		defaultAutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.None;
		private const Infragistics.Win.UltraWinMaskedEdit.AutoFillTime		defaultAutoFillTime = Infragistics.Win.UltraWinMaskedEdit.AutoFillTime.None;
		internal const int defaultTextPadding = 4;
        private const DropDownStyle			defaultDropDownStyle = DropDownStyle.DropDown;

		internal DateTime				defaultMinDate;
		internal DateTime				defaultMaxDate;

		private UltraLicense					license = null;
		internal DateTime						minDate;
		internal DateTime						maxDate;
		internal DateTime						dateTime;
		private UIElement						mainElement;
		internal DateTimeEditorOwner			embeddableOwner;
		private	UIElementBorderStyle			borderStyle;
		private	SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		private	PropertyChangedEventHandler propChangedEventHandler = null;
		private EmbeddableElementDisplayStyle	displayStyle;
		private Infragistics.Win.UltraWinMaskedEdit.MaskMode		dataMode;
		private Infragistics.Win.UltraWinMaskedEdit.MaskMode		displayMode;
		private Infragistics.Win.UltraWinMaskedEdit.MaskMode		clipMode;
		private string							inputMask;
		private IFormatProvider					formatProvider;
		private string							formatString;
		private AppearanceHolder				controlAppearance = null;
		private AppearanceHolder				buttonAppearance = null;
		private AppearanceHolder				dropdownAppearance = null;
		private ButtonAlignment					dropDownButtonAlignment;
		private ButtonAlignment					spinButtonAlignment;
		private ButtonDisplayStyle				dropDownButtonDisplayStyle;
		private ButtonDisplayStyle				spinButtonDisplayStyle;
		private UIElementButtonStyle			buttonStyle;
		private DropDownListAlignment			dropdownCalendarAlignment;
		protected EmbeddableEditorBase     embeddableEditor = null;
        protected EmbeddableEditorBase     embeddableEditorCopy = null;
		private object							controlValue;
		private string							nullText;
		private bool							nullable;
		private char							promptChar;
		private bool							firstDraw;
		private object							lastValidValue;
		private Form							parentForm;
		private bool							wasDateValidWhenLastExitingEditMode;
		private object							lastOnEnterDate;
		private InvalidTextBehavior				invalidTextBehavior;
		private Drawing.Color					backColorInternal;
		private DateTimeIncrement				dateTimeIncrement;
        private DropDownStyle                   dropdownStyle;

        #region Spinner Interval Settings
        private SpinButtonIntervalSettings spinButtonIntervalSettings;
        #endregion Spinner Interval Settings

		// Events
		//
		private static readonly object EVENT_VALUECHANGED = new object();
		private static readonly object EVENT_BEFOREDROPDOWN = new object();
		private static readonly object EVENT_AFTERDROPDOWN = new object();
		private static readonly object EVENT_AFTERCLOSEUP = new object();
		private static readonly object EVENT_BEFOREENTEREDITMODE = new object();
		private static readonly object EVENT_BEFOREEXITEDITMODE = new object();
		private static readonly object EVENT_AFTERENTEREDITMODE = new object();
		private static readonly object EVENT_AFTEREXITEDITMODE = new object();

        // MD 8/2/07 - 7.3 Performance
        // Cache delegates
        #region Cached Delegates

        private System.EventHandler valueChangedEventHandler;
        private System.ComponentModel.CancelEventHandler beforeDropDownEventHandler;
        private System.EventHandler afterDropDownEventHandler;
        private System.EventHandler afterCloseUpEventHandler;
        private System.ComponentModel.CancelEventHandler beforeEnterEditModeEventHandler;
        private BeforeExitEditModeEventHandler beforeExitEditModeEventHandler;
        private System.EventHandler afterEnterEditModeEventHandler;
        private System.EventHandler afterExitEditModeEventHandler;
        private System.Windows.Forms.KeyEventHandler editorKeyDownEventHandler;
        private System.Windows.Forms.KeyPressEventHandler editorKeyPressEventHandler;
        private System.Windows.Forms.KeyEventHandler editorKeyUpEventHandler;

        #endregion Cached Delegates

        #region Events

		/// <summary>
		/// Occurs when the embedded DateTimeEditor's value has changed.  May occur before the embedded DateTimeEditor has exited EditMode.  If the embedded DateTimeEditor has exited EditMode, then this event is generated after the control has gotten the new value.
		/// </summary>
		/// <remarks>
		/// <seealso cref="Value"/>
		/// <seealso cref="DateTime"/>
		/// <seealso cref="InEditMode"/>
		/// </remarks>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_ValueChanged") ]
		public event System.EventHandler ValueChanged
		{
            add { this.Events.AddHandler(UltraDateTimeEditor.EVENT_VALUECHANGED, value); }
			remove { this.Events.RemoveHandler(UltraDateTimeEditor.EVENT_VALUECHANGED, value); }
		}

		/// <summary>
        /// Called before the embedded combo editor displays the list.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_BeforeDropDown") ]
        public event System.ComponentModel.CancelEventHandler BeforeDropDown
		{
            add { this.Events.AddHandler(UltraDateTimeEditor.EVENT_BEFOREDROPDOWN, value); }
			remove { this.Events.RemoveHandler(UltraDateTimeEditor.EVENT_BEFOREDROPDOWN, value); }
		}

		/// <summary>
        /// Called after the embedded combo editor displays the list
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_AfterDropDown") ]
        public event System.EventHandler AfterDropDown
		{
            add { this.Events.AddHandler(UltraDateTimeEditor.EVENT_AFTERDROPDOWN, value); }
			remove { this.Events.RemoveHandler(UltraDateTimeEditor.EVENT_AFTERDROPDOWN, value); }
		}

		/// <summary>
        /// Called after the embedded combo editor closes up the list.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_AfterCloseUp") ]
        public event System.EventHandler AfterCloseUp
		{
            add { this.Events.AddHandler(UltraDateTimeEditor.EVENT_AFTERCLOSEUP, value); }
			remove { this.Events.RemoveHandler(UltraDateTimeEditor.EVENT_AFTERCLOSEUP, value); }
		}

	 
		/// <summary>
		/// Called before we enter EditMode
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_BeforeEnterEditMode") ]
		public event System.ComponentModel.CancelEventHandler BeforeEnterEditMode 
		{
			add { this.Events.AddHandler(EVENT_BEFOREENTEREDITMODE, value); }
			remove { this.Events.RemoveHandler(EVENT_BEFOREENTEREDITMODE, value); }
		}
        
		/// <summary>
		/// Called before we exit EditMode
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_BeforeExitEditMode") ]
		public event BeforeExitEditModeEventHandler BeforeExitEditMode 
		{
			add { this.Events.AddHandler(EVENT_BEFOREEXITEDITMODE, value); }
			remove { this.Events.RemoveHandler(EVENT_BEFOREEXITEDITMODE, value); }
		}
        
		/// <summary>
		/// Called after we enter EditMode
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_AfterEnterEditMode") ]
        public event System.EventHandler AfterEnterEditMode 
		{
			add { this.Events.AddHandler(EVENT_AFTERENTEREDITMODE, value); }
			remove { this.Events.RemoveHandler(EVENT_AFTERENTEREDITMODE, value); }
		}
        
		/// <summary>
		/// Called after we exit EditMode
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_E_AfterExitEditMode") ]
        public event System.EventHandler AfterExitEditMode 
		{
			add { this.Events.AddHandler(EVENT_AFTEREXITEDITMODE, value); }
			remove { this.Events.RemoveHandler(EVENT_AFTEREXITEDITMODE, value); }
		}

        #endregion Events

        /// <summary>
        /// Constructor.
        /// </summary>
        public UltraDateTimeEditor()
		{
			// These are the widest bounds MinDate and MaxDate may take. 1753-01-01 matches the
			// lower limit of SQL Server's datetime type.
			this.defaultMinDate	= new DateTime(1753,1,1);
			this.defaultMaxDate	= new DateTime(9998,12,31);

			// The value set here is provisional. It is replaced once minDate and maxDate are
			// assigned below, because DefaultDateTime reads them.
			this.dateTime		= System.DateTime.Today;

			this.displayMode	= Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.clipMode		= Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;

			this.dropDownButtonDisplayStyle = ButtonDisplayStyle.Always;

			this.dropdownCalendarAlignment = DropDownListAlignment.Right;
			this.controlValue				= System.DateTime.Today;
			this.nullText					= string.Empty;
			this.nullable					= true;
			this.promptChar					= UltraDateTimeEditor.defaultPromptChar;
			this.firstDraw					= true;
			this.lastValidValue				= System.DateTime.Today;
			this.wasDateValidWhenLastExitingEditMode = true;
			this.lastOnEnterDate			= System.DateTime.Today;
			this.invalidTextBehavior		= Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertToLastValidValue;
			this.backColorInternal			= Drawing.Color.Empty;

			try
			{
				// License validation is attempted, but a missing licensing file leaves license
				// null rather than failing construction.
				this.license = LicenseManager.Validate( typeof( Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ), this ) as UltraLicense;
			}
			catch ( FileNotFoundException )
			{
			}

			this.TabNavigation = this.DefaultTabNavigation;

			this.SetStyle( ControlStyles.Selectable, true );

			this.minDate		= this.defaultMinDate;
			this.maxDate		= this.defaultMaxDate;
			// DefaultDateTime needs minDate and maxDate set, so this must follow the bound
			// assignments above.
			this.dateTime		= this.DefaultDateTime;
			this.controlValue	= this.dateTime;
			this.mainElement   = new UltraDateTimeEditorUIElement(this);
			// The owner must exist before the editor is touched, because cloning for the display
			// copy uses it.
			this.embeddableOwner = new DateTimeEditorOwner( this );
			// The first access to DateTimeEditor creates the embedded editor. The handlers are
			// attached once here through cached delegates, so the same instances can be detached
			// later.
			this.DateTimeEditor.ValueChanged += this.ValueChangedEventHandler;
			this.DateTimeEditor.BeforeDropDown += this.BeforeDropDownEventHandler;
			this.DateTimeEditor.AfterCloseUp += this.AfterCloseUpEventHandler;
			this.DateTimeEditor.AfterDropDown += this.AfterDropDownEventHandler;
			this.DateTimeEditor.BeforeEnterEditMode += this.BeforeEnterEditModeEventHandler;
			this.DateTimeEditor.BeforeExitEditMode += this.BeforeExitEditModeEventHandler;
			this.DateTimeEditor.AfterEnterEditMode += this.AfterEnterEditModeEventHandler;
			this.DateTimeEditor.AfterExitEditMode += this.AfterExitEditModeEventHandler;
			this.DateTimeEditor.KeyDown += this.EditorKeyDownEventHandler;
			this.DateTimeEditor.KeyPress += this.EditorKeyPressEventHandler;
			this.DateTimeEditor.KeyUp += this.EditorKeyUpEventHandler;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        
		#region ControlUIElement

		/// <summary>
		/// Returns the control's main UI element.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
                return (UltraDateTimeEditorUIElement)this.mainElement;
			}
		}
		#endregion

		#region DateTimeEditor

		/// <summary>
		/// Lazy accessor for the embedded DateTimeEditor. Should call this every time - do not check the member variable!
		/// </summary>
        protected internal virtual DateTimeEditor DateTimeEditor
		{
			get
			{
                // The editor is created lazily and never while disposing. During disposal this can
                // return null, and callers dereference the result.
                if ( this.embeddableEditor == null && !this.Disposing )
				{
					this.embeddableEditor = new DateTimeEditor();
                    ((EditorWithMask)this.embeddableEditor).TabNavigation = this.TabNavigation;
                    // The masked-control base is told this is the control's own editor, which
                    // applies shared settings such as spin intervals in OnEditorCreated.
                    base.OnEditorCreated(this.embeddableEditor, true /* control editor */ );
				}

                return this.embeddableEditor as DateTimeEditor;
			}
		}

        /// <summary>
		/// Returns the instance of the embedded DateTimeEditor that is rendered if something other than Standard DisplayStyle is used.
		/// </summary>
        protected internal virtual DateTimeEditor DateTimeEditorCopy
		{
			get
			{
				// During disposal there is no display copy. Callers that reach here while
				// disposing get null.
				if ( this.Disposing )
					return null;

                if ( this.embeddableEditorCopy == null )
				{
                    // The copy is cloned from the live editor, so settings made on the live editor
                    // before the first clone carry over. Later changes are pushed to both through
                    // the HasExternalEditor checks in each setter.
                    this.embeddableEditorCopy = this.DateTimeEditor.Clone(this.Owner) as DateTimeEditor;

					this.OnEditorCreated(this.embeddableEditorCopy, false /* not a control editor */ );
				}

                return this.embeddableEditorCopy as DateTimeEditor;
			}
		}
		#endregion

		internal DateTimeEditorOwner Owner 
		{
			get
			{
				if ( this.embeddableOwner == null )
					this.embeddableOwner = new DateTimeEditorOwner( this );

				return this.embeddableOwner;
			} 
		}

        // MD 8/1/07 - 7.3 Performance
        // No need to cast here anymore since EmbeddableEditorOwnerBase is the base class of the DateTimeEditorOwner class
        protected internal override EmbeddableEditorOwnerBase GetOwner()
		{
			return this.Owner;
		}

		/// <summary>
		/// Gets or sets the minimum value of the editor
		/// </summary>
		/// <remarks>
		/// <p>By default there is a minimum value of January 1, 1753 midnight. When displaying only dates, any time elements are ignored. If you are using a date/time mask the value is clipped to the time portion only i.e. no time portion and the value is displayed as formatted using the default format along with the time.</p>
		/// <seealso cref="Value" />
		/// <seealso cref="MaxDate" />
		/// <seealso cref="UltraMonthViewBase.MinDate" />
		/// <seealso cref="UltraCalendarInfo.MinDate" />
		/// </remarks>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_MinDate"),LocalizedCategory("LC_Behavior")]
		public DateTime MinDate 
		{
			get
			{
				return this.minDate;
			}
			set
			{
				if ( this.minDate != value )
				{
					// MinDate must stay strictly below MaxDate and not before 1753-01-01. Setting
					// both bounds wider can therefore need MaxDate to be set first, or vice versa.
					// The current date is not re-checked against the new bound.
					if ( value >= this.MaxDate )
						throw new Exception( Shared.SR.GetString("LER_UltraDateTimeEditor_Exception_MinDate") );

					if ( value < this.defaultMinDate )
						throw new Exception( Shared.SR.GetString("LER_UltraDateTimeEditor_Exception_DateOutOfRange") );

					this.minDate = value;
					this.NotifyPropChange( PropertyID.MinDate );
				}
			}
		}

		/// <summary>
		/// Gets or sets the maximum value for the editor.
		/// </summary>
		/// <remarks>
		/// <p>By default there is a Maximum value of December 31, 9998 23:59:59. When displaying only dates, any time elements are ignored.</p>
		/// </remarks>
		/// <seealso cref="Value" />
		/// <seealso cref="MinDate" />
		/// <seealso cref="UltraMonthViewBase.MaxDate" />
		/// <seealso cref="UltraCalendarInfo.MaxDate" />
		[LocalizedDescription("LD_UltraDateTimeEditor_P_MaxDate"),LocalizedCategory("LC_Behavior")]
		public DateTime MaxDate 
		{
			get
			{
				return this.maxDate;
			}
			set
			{
				if ( this.maxDate != value )
				{
					// The mirror rule: MaxDate must stay strictly above MinDate and not after
					// 9998-12-31.
					if ( value <= this.MinDate )
						throw new Exception( Shared.SR.GetString("LER_UltraDateTimeEditor_Exception_MaxDate") );

					if ( value > this.defaultMaxDate )
						throw new Exception( Shared.SR.GetString("LER_UltraDateTimeEditor_Exception_DateOutOfRange") );

					this.maxDate = value;
					this.NotifyPropChange( PropertyID.MaxDate );
				}
			}
		}

		/// <summary>
        /// Controls when the embedded combo editor displays its dropdown button.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_DropDownButtonDisplayStyle"), LocalizedCategory("LC_Appearance") ]
		public ButtonDisplayStyle DropDownButtonDisplayStyle
		{
			get
			{
				return this.dropDownButtonDisplayStyle;
			}
			set
			{
				if ( this.dropDownButtonDisplayStyle != value )
				{
					this.dropDownButtonDisplayStyle = value;
                    // Each button setting is written to the live editor and, only when it already
                    // exists, to the display copy. Touching DateTimeEditorCopy otherwise would
                    // create the copy.
                    this.DateTimeEditor.DropDownButtonDisplayStyle = value;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.DropDownButtonDisplayStyle = value;
                    }

                    this.mainElement.DirtyChildElements(true);

					this.NotifyPropChange(PropertyID.DropDownButtonDisplayStyle);
				}
			}
		}

		/// <summary>
        /// Controls when the embedded combo editor displays its spin buttons.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_SpinButtonDisplayStyle"), LocalizedCategory("LC_Appearance") ]
		public ButtonDisplayStyle SpinButtonDisplayStyle
		{
			get
			{
				return this.spinButtonDisplayStyle;
			}
			set
			{
				if ( this.spinButtonDisplayStyle != value )
				{
					this.spinButtonDisplayStyle = value;
                    this.DateTimeEditor.SetSpinButtonDisplayStyle(value);

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.SetSpinButtonDisplayStyle(value);
                    }

                    this.mainElement.DirtyChildElements(true);

					this.NotifyPropChange(PropertyID.SpinButtonDisplayStyle);
				}
			}
		}

		/// <summary>
		/// Controls the UIElementButtonStyle of the buttons.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_ButtonStyle"), LocalizedCategory("LC_Appearance") ]
		public UIElementButtonStyle ButtonStyle
		{
			get
			{
				return this.buttonStyle;
			}
			set
			{
				if ( this.buttonStyle != value )
				{
					this.buttonStyle = value;

					this.mainElement.DirtyChildElements( true );

					this.NotifyPropChange( PropertyID.ButtonStyle );
				}
			}
		}

		/// <summary>
        /// Controls the alignment of the embedded combo editor's dropdown button.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_DropDownButtonAlignment"), LocalizedCategory("LC_Appearance") ]
		public ButtonAlignment DropDownButtonAlignment
		{
			get
			{
				return this.dropDownButtonAlignment;
			}
			set
			{
				if ( this.dropDownButtonAlignment != value )
				{
					this.dropDownButtonAlignment = value;
                    this.DateTimeEditor.DropDownButtonAlignment = value;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.DropDownButtonAlignment = value;
                    }

                    this.mainElement.DirtyChildElements(true);

					this.NotifyPropChange(PropertyID.DropDownButtonAlignment);
				}
			}
		}

		/// <summary>
        /// Controls the alignment of the embedded combo editor's spin buttons.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_SpinButtonAlignment"), LocalizedCategory("LC_Appearance") ]
		public ButtonAlignment SpinButtonAlignment
		{
			get
			{
				return this.spinButtonAlignment;
			}
			set
			{
				if ( this.spinButtonAlignment != value )
				{
					this.spinButtonAlignment = value;
                    this.DateTimeEditor.SpinButtonAlignment = value;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.SpinButtonAlignment = value;
                    }

                    this.mainElement.DirtyChildElements(true);

					this.NotifyPropChange( PropertyID.SpinButtonAlignment );
				}
			}
		}


		/// <summary>
		/// Returns the UIElement of the control. This property is useful when hit testing. It can also be used as a reference element in order to position the control.
		/// </summary>
		[ Browsable(false) ]
		public UltraDateTimeEditorUIElement UIElement 
		{
			get
			{
                return this.mainElement as UltraDateTimeEditorUIElement;
			}
		}

		/// <summary>
		/// Gets and sets the Display Style of the control.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <b>Default</b> setting, combined with an assigned <b>StyleLibrary (obsolete in v2007.1)</b>, will cause the display style 
		/// to be supplied from the close, resource or application-wide style setting. (Design-Time Specifier: <b>Default</b>)</para>
		/// <para class="body"><b>Standard Style</b>: In a Standard style, the UI Element appears with a rounded corner border.  You can
		/// change the appearance of the UI Element using the Appearance object's properties, and assigning a StyleLibrary (obsolete in v2007.1) inherits
		/// the border shape from the resource's close style.  The hottracking appearance is also influenced by any style settings. (Design-Time Specifier: <b>Standard</b>)</para>
		/// <para class="body"><b>Office 2000 Style</b>: In this Microsoft Office 2000-like style, the UI Element appears with a thin flat border that thickens
		///when it is focused and transforms to a three-dimensional when hottracked.  The appearance is fixed and therefore setting
		/// the Appearance object will have no affect on its appearance.  The hottracking appearance is also influenced by any style settings. (Design-Time Specifier: <b>Office2000</b>)</para>
		/// <para class="body"><b>Office XP Style</b>: In this Microsoft Office XP-like style, the UI Element appears flat until it gets hottracked - then it transforms to three-dimensional.
		/// (Design-Time Specifier: <b>OfficeXP</b>)</para>
		/// <p class="note">An Appearance Setting always applies a NULL border style resulting in a Standard border shape, allowing you to fully customize the
		/// Border Style to your liking.  The Standard style then can be affected further by a supplied StyleLibrary.  To achieve the same appearance as the
		/// Office 2000 and OfficeXP settings is a matter of customizing, as described in the XPButtons Sample app.</p>
		/// <p class="body">See also <b>EmbeddableEditorBase.DisplayStyle</b>, <b>UIElement Design</b>.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_DisplayStyle"), LocalizedCategory("LC_Appearance")]
		public EmbeddableElementDisplayStyle DisplayStyle
		{
			get
			{
				return this.displayStyle;
			}
			set
			{

				if (value != this.displayStyle)
				{
					this.displayStyle = value;

					// Invalidate all caches
					StyleUtils.DirtyCachedPropertyVals(this);

					this.AutoSizeControl();

					this.NotifyPropChange( PropertyID.DisplayStyle );
				}
			}
		}
		
		/// <summary>
        /// Gets or sets the input mask of the embedded DateTimeEditor.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_MaskInput") ]
		[Editor(typeof(MaskUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(MaskTypeConverter))]
		public string MaskInput
		{
			get
			{
				return this.inputMask;
			}
			set
			{
				if ( this.inputMask != value )
				{
					this.inputMask = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange( PropertyID.MaskInput );
				}
			}
		}

        
        
        /// <summary>
		/// Obsolete - use the DataText or Value property instead since their value is the same as DataMode is set to Raw. Will always return Raw.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This property is no longer supported and will be removed in a future version of control.")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDataMode
		{
			get
			{
				return this.dataMode;
			}
			set
			{
				if ( this.dataMode != value )
				{
					this.dataMode = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange( PropertyID.DataMode );
				}
			}
		}

	 

		/// <summary>
		/// Specifies what mode the masked edit control uses when rendering its Text property.
		/// </summary>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_MaskDisplayMode")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode
		{
			get
			{
				return this.displayMode;
			}
			set
			{
				if ( this.displayMode != value )
				{
					this.displayMode = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange( PropertyID.DisplayMode );
				}
			}
		}

	 

		/// <summary>
		/// Specifies whether the masked edit control returns literals for erased mask elements by the ClipText and ClipValue properties.
		/// </summary>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_MaskClipMode")]
		[LocalizedCategory("LC_Behavior")]
		public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode
		{
			get
			{
				return this.clipMode;
			}
			set
			{
				if ( this.clipMode != value )
				{
					this.clipMode = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange( PropertyID.ClipMode );
				}
			}
		}

		/// <summary>
		/// Format Provider to be used by culture specific content of input mask
		/// </summary>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_FormatProvider")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[Editor(typeof(FormatProviderEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(FormatProviderTypeConverter))]
		[LocalizedCategory("LC_Behavior")]
		public IFormatProvider FormatProvider
		{
			get
			{
				return this.formatProvider;
			}
			set
			{
				if (!object.ReferenceEquals(this.formatProvider, value))
				{
					this.formatProvider = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange(PropertyID.FormatProvider);
				}
			}
		}

		/// <summary>
        /// Returns or sets the custom format string used to format the value of the embedded DateTimeEditor.  If set to null, the control uses the current culture's ShortDatePattern (DateTimeFormatInfo.ShortDatePattern).
		/// </summary>
		/// <seealso cref="DateTime"/>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_FormatString") ]
		[LocalizedCategory("LC_Behavior")]
		public string FormatString
		{
			get
			{
				return this.formatString;
			}
			set
			{
				if ( this.formatString != value )
				{
					this.formatString = value;
					this.mainElement.DirtyChildElements();

					this.NotifyPropChange( PropertyID.FormatString );
				}
			}
		}
        
        /// <summary>
		/// The default Size used when the control is constructed.
		/// </summary>
		[Browsable(false)]
		protected override Size DefaultSize 
		{
			get { return new Size( EditorWithTextDropDownControlBase.defaultDropDownBasedControlWidth, EditorWithTextDropDownControlBase.defaultDropDownBasedControlHeight ); }
		}

		/// <summary>
		/// Returns or sets the value of the embedded date/time editor as an object.
		/// </summary>
		/// <remarks>
		/// <p class="body">When setting this property with a string, the string will be parsed into a DateTime value.
		/// When setting this property with a DateTime value, the embedded editor's DateTime value is set to the supplied value.
		/// When setting this property to a null reference or System.DBNull.Value, or when setting this property to zero-length string, the value becomes null.
		/// </p>
		/// <p class="body">If the control's value is null or DBNull, then this property returns null (Nothing in VB.NET); otherwise it returns the DateTime value.</p>
		/// </remarks>
		/// <exception cref="Exception">When set to null or DBNull, and Nullable is false</exception>
		/// <exception cref="ArgumentException">When set to a DateTime outside of MinDate and MaxDate</exception>
		/// <seealso cref="DateTime"/>
		/// <seealso cref="InEditMode"/>
		/// <seealso cref="Nullable"/>
		/// <seealso cref="PromptChar"/>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_Value"), LocalizedCategory("LC_Data")]
		[Bindable(true)]
		[TypeConverter( typeof(StringConverter) )]
		public object Value
		{
			get
			{
				if ( this.controlValue == null || this.controlValue == System.DBNull.Value )
				{
					return null;
				}
				else
				{
					return this.DateTime;
				}
			}

			set
			{
                // While editing, the value goes straight to the editor and the control field. The
                // editor's own ValueChanged path then reconciles dateTime and raises the event, so
                // no validation or notification happens here.
                if ( this.DateTimeEditor.IsInEditMode )
                {
                    this.DateTimeEditor.Value = value;
                    this.controlValue = value;

                    return;
                }

				bool validMaskedEditValue = true;

				// The value is passed through the owner-to-editor data filter before comparison,
				// so a filtered value equal to the current one is a no-op.
				value = this.DateTimeEditor.GetDataFilteredDestinationValue( value, ConversionDirection.OwnerToEditor, this.Owner, this );

				if ( !object.Equals( value, this.controlValue ) )
				{
					// After a programmatic value change, the next focus selects all text.
					this.selectAllInGotFocus = true;

					if ( value == null || value == System.DBNull.Value )
					{
						// A null or DBNull value with Nullable off throws before any field
						// changes.
						if ( this.Nullable == false )
							throw new Exception(Shared.SR.GetString("LER_UltraDateTimeEditor_Exception_ValueNotNullable"));

						this.controlValue = value;

						this.NotifyPropChange( PropertyID.Value );
					}
					else
					{
						if ( value is System.DateTime )
						{
							// InternalSetDateTime throws ArgumentException for dates outside
							// MinDate–MaxDate, before controlValue changes.
							this.InternalSetDateTime((DateTime)value);
							this.controlValue = this.dateTime;

							this.NotifyPropChange( PropertyID.Value );
						}

						if ( value is string )
						{
							string textVal = value as string;

							// An empty string means null only when Nullable is on. Otherwise it
							// falls through to Parse, which fails, and the value is left
							// unchanged.
							if ( textVal != null && textVal.Length == 0 && this.nullable) 
							{
								this.Value = null;
								return;
							}

							DateTime newDate = dateTime;

							try
							{
                                // Parsing uses FormatProvider. When that is null, DateTime.Parse
                                // uses the current culture. A parse failure only clears the flag,
                                // so bad text is silently ignored and no ValueChanged is raised.
                                newDate = System.DateTime.Parse(textVal, this.FormatProvider);
							}
							catch
							{
								validMaskedEditValue = false;
							}

							if ( validMaskedEditValue ) 
							{
								this.InternalSetDateTime(newDate);
								this.controlValue = this.dateTime;

								this.NotifyPropChange( PropertyID.Value );
							}
						}
					}

					// ValueChanged is raised here only for accepted values. Values that are
					// neither DateTime nor string leave validMaskedEditValue true and still raise
					// it without storing anything.
					if ( validMaskedEditValue && !this.DateTimeEditor.IsInEditMode )
						this.OnValueChanged( System.EventArgs.Empty );

					if ( this.mainElement != null )
					{
						this.mainElement.DirtyChildElements(true);
						this.Update();
					}
				}
			}
		}
	

		/// <summary>
		/// Whether or not the embedded editor's value can be cleared by the user.
		/// </summary>
		/// <remarks>
		/// <p>Nullable determines whether or not the control's value may be null. The value <see langword="null"/> or System.DBNull is used to represent an unassigned Nullable value.</p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraNumericEditor_P_Nullable"), LocalizedCategory("LC_Behavior") ]
		public bool Nullable
		{
			get
			{
				return this.nullable;
			}
			set
			{
				if ( value != this.nullable )
				{
					this.nullable = value;

					// Turning Nullable off replaces a null value with the stored date, so Value
					// never reports null afterwards.
					if (!this.nullable)
						this.controlValue = this.dateTime;

					this.mainElement.DirtyChildElements( true );

					this.NotifyPropChange(PropertyID.Nullable);
				}
			}
		}

		/// <summary>
		/// Gets and sets the text displayed when the control has a null value.
		/// </summary>
		/// <remarks>
		/// Gets and sets the text displayed when the control has a null value.
		/// </remarks>
		[LocalizedDescription("LD_UltraNumericEditor_P_NullText"), LocalizedCategory("LC_Appearance")]
		public string NullText
		{
			get
			{
				return this.nullText;
			}
			set
			{
				if ( value != this.nullText )
				{
					this.nullText = value;

					this.NotifyPropChange(PropertyID.NullText);
				}
			}
		}

		/// <summary>
		/// The prompt character(_ by default) that is used to represent the editable portions of the embedded DateTimeEditor.
		/// </summary>
		/// <exception cref="Exception">When set to a character that is not a valid prompt character</exception>
		/// <seealso cref="DateTime"/>
		/// <seealso cref="EditAllowPrompt"/>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_PromptChar"),LocalizedCategory("Appearance")]
		public char PromptChar
		{
			get
			{
				return this.promptChar;
			}
			set
			{
				if ( value !=  this.promptChar )
				{
					// A NUL prompt character is turned into a space before validation.
					if ( value == (char)0 )
						value = ' ';

					if ( !EditorWithMask.IsValidPromptChar(value) )
						throw new Exception(Shared.SR.GetString("LE_V2_Exception_16"));

					this.promptChar = value;
					this.UIElement.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinMaskedEdit.PropertyIds.PromptChar );
				}
			}
		}
	

	   
		/// <summary>
		/// Specifies whether the embedded editor is in EditMode.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Always returns false at design time.
		/// </p>
		/// </remarks>
		/// <seealso cref="DateTime"/>
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsInEditMode
		{
			get
			{
				if ( this.IsDesignMode )
				{
					return false;
				}   
				
                return this.DateTimeEditor.IsInEditMode;
			}
		}

		/// <summary>
		/// Returns a reference to the EmbeddableEditorBase that this control contains.
		/// </summary>
		/// <remarks>
		/// Returns a reference to the EmbeddableEditorBase that this control contains.
		/// </remarks>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual EmbeddableEditorBase Editor
		{
			get
			{
                return this.DateTimeEditor;
			}
		}

		/// <summary>
		/// Specifies the behavior when the user typed something that isn't valid.  In general, people expect the control to revert back to the previous valid value.
		/// </summary>
		/// <remarks>
		/// Specifies the behavior when the user typed something that isn't valid.  In general, people expect the control to revert back to the previous valid value.
		/// </remarks>
		[LocalizedDescription("LD_UltraDateTimeEditor_P_InvalidTextBehavior")]
		[LocalizedCategory("LC_Behavior")]
		public InvalidTextBehavior InvalidTextBehavior
		{
			get
			{
				return this.invalidTextBehavior;
			}
			set
			{
				if ( value != this.invalidTextBehavior )
				{
					this.invalidTextBehavior = value;

					this.NotifyPropChange( PropertyID.InvalidTextBehavior );
				}
			}
		}

		/// <summary>
		/// Returns true if the InvalidTextBehavior property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeInvalidTextBehavior()
		{
			return this.invalidTextBehavior != UltraDateTimeEditor.defaultInvalidTextBehavior;
		}

		/// <summary>
		/// Resets InvalidTextBehavior to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetInvalidTextBehavior()
		{
			this.invalidTextBehavior = UltraDateTimeEditor.defaultInvalidTextBehavior;
		}

		/// <summary>
		/// The AutoFillDate specifies a special behavior that does optional predictive entry.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The AutoFillDate is an optional feature that's useful for data entry of dates. The <see cref="AutoFillDate"/> feature can either be off (None) or be one of the other values. The other values are progressively more aggressive about anticipating what the user wants to enter. Since your application and how it's used are quite different from any other application in the world, you need to test out the different values of AutoFillDate to see which one best fits the needs of your application.
		/// </p>
		/// <p class="body">
		///	Here is an example to help explain how AutoFillDate behaves. Suppose the current date is March 22, 2003 and the <see cref="AutoFillDate"/> feature is enabled (AutoFillDate is something other than None) and the user types 4/ into a
		/// <see cref="UltraDateTimeEditor"/> control with an input mask of <b>mm/dd/yyyy</b>. In response to the user's typing of April and a slash character, the control will fill in the rest of the month, day and year portions to produce 04/22/2003. The user can then correct this value if it is incorrect and isn't what he or she wants to enter into the control. If the user had not typed anything or had typed something incompatible with April it would have filled in the current day and year, but the month would have been March much like it is now. Notice that the value that the control produced for the current day was affected by the dateTime value set into the control on the previous occasion; therefore, using explicit assignment the DateTime property to initialize a control with an input mask can lead to some surprising initial date values.
		/// </p>
		/// </remarks>
		/// <seealso cref="AutoFillTime"/>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_AutoFillDate"), LocalizedCategory("LC_Behavior")]
		public AutoFillDate AutoFillDate
		{
			get
			{
				return this.DateTimeEditor.AutoFillDate;
			}
			set
			{
				if ( this.DateTimeEditor.AutoFillDate != value )
				{
					if ( !Enum.IsDefined( typeof( AutoFillDate ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "AutoFillDate", (int)value, typeof( AutoFillDate ) );

                    this.DateTimeEditor.AutoFillDate = value;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.AutoFillDate = value;
                    }

				}
			}
		}

		/// <summary>
		/// Returns true if the AutoFillDate property has been changed from its default value.
		/// </summary>
		/// <remarks>
		/// Returns true if the AutoFillDate property has been changed from its default value.
		/// </remarks>
		protected bool ShouldSerializeAutoFillDate()
		{
			return this.AutoFillDate != UltraDateTimeEditor.defaultAutoFillDate;
		}

		/// <summary>
		/// Causes AutoFillDate's value to be reset to its default value.
		/// </summary>
		/// <remarks>
		/// Causes AutoFillDate's value to be reset to its default value.
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoFillDate()
		{
			this.AutoFillDate = UltraDateTimeEditor.defaultAutoFillDate;
		}

		/// <summary>
		/// The AutoFillTime specifies a special behavior that does optional predictive entry.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	The AutoFillTime is an optional feature that's useful for data entry of times. The <see cref="AutoFillTime"/> feature can either be off (None) or be one of the other values. The other values are progressively more aggressive about anticipating what the user wants to enter. Since your application and how it's used are quite different from any other application in the world, you need to test out the different values of AutoFillTime to see which one best fits the needs of your application.
		/// </p>
		/// <p class="body">
		///	Here is an example to help explain how AutoFillTime behaves. Suppose the current date time is 3:30A.M for a 12-hour clock and 05:30 for a 24-hour clock, and the <see cref="AutoFillTime"/> feature is enabled (AutoFillTime is something other than None) and the user types 4: into a <see cref="UltraDateTimeEditor"/> control with an input mask of <b>hh:mm:ss</b>. In response to the user's typing of 4 and a colon, the control will fill in the rest of the hour, minute and second portions to produce 04:30:00. The user can then correct this value if it is incorrect and isn't what he or she wants to enter into the control. If the user had not typed anything or had typed something incompatible with 4 it would have filled in my current hour and minute, but the hour would have been 3 much like it is now. Notice that the value that the control produced for the current minute was affected by the dateTime value set into the control on the previous occasion; therefore, using explicit assignment the DateTime property to initialize a control with an input mask can lead to some surprising initial date values. 
		/// </p>
		/// </remarks>
		/// <seealso cref="AutoFillDate"/>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_AutoFillTime"), LocalizedCategory("LC_Behavior")]
		public AutoFillTime AutoFillTime
		{
			get
			{
				return this.DateTimeEditor.AutoFillTime;
			}
			set
			{
				if ( this.DateTimeEditor.AutoFillTime != value )
				{
					if ( !Enum.IsDefined( typeof( AutoFillTime ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException( "AutoFillTime", (int)value, typeof( AutoFillTime ) );

                    this.DateTimeEditor.AutoFillTime = value;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.AutoFillTime = value;
                    }

				}
			}
		}

		/// <summary>
		/// Returns true if the AutoFillTime property has been changed from its default value.
		/// </summary>
		/// <remarks>
		/// Returns true if the AutoFillTime property has been changed from its default value.
		/// </remarks>
		protected bool ShouldSerializeAutoFillTime()
		{
			return this.AutoFillTime != UltraDateTimeEditor.defaultAutoFillTime;
		}

		/// <summary>
		/// Causes AutoFillTime's value to be reset to its default value.
		/// </summary>
		/// <remarks>
		/// Causes AutoFillTime's value to be reset to its default value.
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoFillTime()
		{
			this.AutoFillTime = UltraDateTimeEditor.defaultAutoFillTime;
		}

		/// <summary>
		/// The BackColor of any UI elements that don't have a specific BackColor specified in their Appearance.
		/// </summary>
		[ DefaultValue(typeof(Color),""), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
		public Color BackColorInternal
		{
			get
			{
				return this.backColorInternal;
			}
			set
			{
				if ( value != this.backColorInternal )
				{
					this.backColorInternal = value;
					this.SyncBackColor();
				}
			}
		}

		/// <summary>
		/// Drops down the embedded editor's dropdown calendar.
		/// </summary>
		/// <returns>true if the dropdown was successfully opened.</returns>
		public bool DropDown()
		{
			// The base class will fail if the control isn't focused
			this.Focus();

			// DropDown first forces focus, because the editor opens its calendar only while in
			// edit mode. It returns false when focus did not lead to edit mode.
			if ( !this.DateTimeEditor.IsInEditMode)
				return false;

            return this.DateTimeEditor.DropDown();
		}

		/// <summary>
        /// Closes up the embedded combo editor's dropdown calendar if it's open.
		/// </summary>
		public void CloseUp()
		{
			if ( !this.DateTimeEditor.IsInEditMode)
				return;

            this.DateTimeEditor.CloseUp();
		}

		#region IProvidesEmbeddableEditor Members

			EmbeddableEditorBase IProvidesEmbeddableEditor.Editor
			{
				get 
				{ 
					IProvidesEmbeddableEditor provider = this;

					if ( provider != null )
						return this.DateTimeEditorCopy;

					return null;
				}
			}
		#endregion // IProvidesEmbeddableEditor Members

		#region HookParentForm

		/// <summary>
		/// Unhooks first, so moving the control to another form never leaves handlers on the old
		/// one. A disposing control never hooks.
		/// </summary>
		private void HookParentForm()
		{
			this.UnhookParentForm();

			if ( this.Disposing || this.IsDisposed )
				return;

			Form form = TextEditorControlBase.GetParentForm( this );

			if ( form != null )
			{
				this.parentForm = form;
				// The form keeps a reference to this control through these handlers until they are
				// removed in UnhookParentForm, Dispose or OnFormDisposed.
				form.Activated += new EventHandler( this.OnFormActivate );
				form.Deactivate += new EventHandler( this.OnFormDeactivate );
				form.Disposed += new EventHandler( this.OnFormDisposed );
			}
		}

		private void UnhookParentForm()
		{
			if ( this.parentForm != null )
			{
				this.parentForm.Activated -= new EventHandler( this.OnFormActivate );
				this.parentForm.Deactivate -= new EventHandler( this.OnFormDeactivate );
				this.parentForm.Disposed -= new EventHandler( this.OnFormDisposed );
				this.parentForm = null;
			}
		}
		#endregion // HookParentForm

		#region OnCreateControl

		/// <summary>
		/// Hooks the property change notifications and the parent form, sizes the control and synchronizes its back color.
		/// </summary>
		protected override void OnCreateControl()
		{
			// JJD 12/16/03 - UWE Unbound support
			this.PropertyChanged += this.PropertyChangedHandler;
		
			this.AutoSizeControl();

			this.HookParentForm();

			base.OnCreateControl();

			// Back color is synced after base creation, when style resolution can see the parent
			// chain.
			this.SyncBackColor();
		}
		#endregion // OnCreateControl

		#region Dispose

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		/// <param name="disposing">if disposing is true, then the control is being disposed.</param>
		/// <remarks>
		/// <p>The Dispose method was created to allow the explicit disposal of a control.  By default, a control will not be disposed until it is garbage collected.</p>
		/// <p>When the control is disposed, the actual control is not removed from the screen.  It is up to the developer to remove the control from the form after the control has been disposed.</p>
		/// </remarks>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only on explicit disposal. The finalizer path skips straight
			// out and leaves base.Dispose uncalled.
			if (!disposing)
				return;

			this.UnhookParentForm();

            if (null != this.spinButtonIntervalSettings)
            {
                // Removing a handler with a fresh delegate works because delegates to the same
                // method and target compare equal.
                this.spinButtonIntervalSettings.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                this.spinButtonIntervalSettings = null;
            }

			// The editor field is read directly, not through DateTimeEditor, so disposal never
			// creates an editor just to dispose it.
			if ( this.embeddableEditor != null && !this.embeddableEditor.Disposed )
				this.embeddableEditor.Dispose();

			if ( !this.mainElement.Disposed )
				this.mainElement.Dispose();

			
			// JJD 12/16/03 - UWE Unbound support
			this.PropertyChanged -= this.PropertyChangedHandler;
			this.propChangedEventHandler = null;
		
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region OnPaint
		/// <summary>
		/// Overridden. On the first paint, puts the embedded editor into edit mode if AlwaysInEditMode is set.
		/// </summary>
		/// <param name="e">The PaintEventArgs containing the clip rectangle and the graphics.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
        
            // The first draw is safe to go into edit mode on.
            if ( this.firstDraw )
            {
                // The flag is cleared before entering edit mode, so a repaint triggered by
                // EnterEditMode cannot re-enter this block.
                this.firstDraw = false;

                // Call this down in the OnPaint method because we
                // can't safely do it in the constructor
                if ( this.AlwaysInEditMode && !this.DateTimeEditor.IsInEditMode )
                    this.EnterEditMode();
            }
		}
		#endregion //OnPaint

		#region IsInputKey

		internal bool InternalIsInputKey( System.Windows.Forms.Keys keyData )
		{
			return this.IsInputKey( keyData );
		}

		/// <summary>
		/// Determines whether the specified key is processed by the control rather than by the form.
		/// </summary>
		protected override bool IsInputKey( System.Windows.Forms.Keys keyData )
		{
			// With DropDownStyle Default and the calendar open, Tab and Shift+Tab are taken as
			// input so the calendar can handle them instead of the form moving focus.
			if ( (this.DropDownStyle == DropDownStyle.Default ) &&
				this.DateTimeEditor.IsDroppedDown)
			{
				if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
					return true;
			}

			return this.DateTimeEditor.IsInputKey(keyData);
		}
		#endregion //IsInputKey

		//  JJD 1/14/02
		//  Overrode IsInputChar so we don't capture a character if the alt key is 
		//  down.This will enable us to activate a main menu if the user were to
		//  press an alt key in conjunction with a character that is used as a shortcut
		//  for a main menu item.
		//
		#region IsInputChar
		/// <summary>
		/// Overridden. Used to determine if a particular character is processed directly by the control.
		/// </summary>
		/// <param name="charCode">The character to test.</param>
		/// <returns><b>true</b> if the character is to be sent to the control; otherwise <b>false</b>.</returns>
		/// <remarks>
		/// <para class="body">If the method returns <b>true</b> the keypress event will be raised.</para>
		/// </remarks>
		protected override bool IsInputChar( char charCode )
		{
			// If the alt key is being held down then don't capture the char
			//
			if ( ( Control.ModifierKeys & Keys.Alt ) == Keys.Alt )
				return false;

			return true;
		}
		#endregion //IsInputChar

		#region OnGotFocus
		/// <summary>
		/// Called when the control receives input focus.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>
		/// <para class="body">The OnGotFocus event occurs when focus is received by the control, in response to user actions or programmatically. OnGotFocus occurs after the control is entered.</para>
		/// </remarks>
		protected override void OnGotFocus(System.EventArgs e) 
		{
			if ( !this.DateTimeEditor.IsInEditMode )
			{
				// Edit mode needs the editor's UI element. When layout has not produced it yet,
				// focus is taken without edit mode.
				DateTimeEditorUIElement dateTimeEditorElement  = this.mainElement.GetDescendant(typeof(DateTimeEditorUIElement)) as DateTimeEditorUIElement;
				if (dateTimeEditorElement != null)
                    this.DateTimeEditor.EnterEditMode(dateTimeEditorElement);
			}

			base.OnGotFocus(e);
		}
		#endregion //OnGotFocus
        
		#region OnEnter
		/// <summary>
		/// Called when this control is entered.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>
		/// <para class="body">The OnEnter event occurs when the control is entered.</para>
		/// </remarks>
		protected override void OnEnter(System.EventArgs e) 
		{
			// If the control got focus and clicking on it did not cancel the focus
			// then clear the static cached control.
			if (this == EmbeddableEditorBase.pendingCanceledEditModeControl)
				EmbeddableEditorBase.pendingCanceledEditModeControl = null;

			//make sure we created our child elements before calling enter edit mode
			this.mainElement.DirtyChildElements( true );
			this.mainElement.VerifyChildElements( true );
		        
			if ( this.mainElement.ChildElements.Count == 0 )
				this.Update();

			DateTimeEditorUIElement elem = this.mainElement.GetDescendant( typeof( DateTimeEditorUIElement ) ) as DateTimeEditorUIElement;

			if ( elem != null )
                this.DateTimeEditor.EnterEditMode( elem );
            
			base.OnEnter(e);

			// These snapshots are taken after base.OnEnter, so they hold the value as entered.
			// AutoCorrectDate reverts to lastValidValue on invalid text.
			this.lastOnEnterDate		= this.Value;
			this.lastValidValue			= this.controlValue;
		}
		#endregion //OnEnter
		
		#region OnLeave
		/// <summary>
		/// Called when this control is left.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>
		/// <para class="body">The OnLeave event occurs when the control is left.</para>
		/// </remarks>
		protected override void OnLeave(System.EventArgs e) 
		{
            // Leaving edit mode happens before AutoCorrectDate, so the validity captured while
            // exiting is the one used.
            if (!this.AlwaysInEditMode && this.DateTimeEditor.IsInEditMode)
                this.DateTimeEditor.ExitEditMode(false, true);

			this.AutoCorrectDate();

			this.mainElement.DirtyChildElements( true );

			base.OnLeave(e);
		}

		/// <summary>
		/// Applies InvalidTextBehavior when the text does not form a valid date. Outside edit mode
		/// it relies on the validity captured by OnBeforeExitEditMode, because the editor can no
		/// longer be asked.
		/// </summary>
		private void AutoCorrectDate()
		{
			try
			{
				bool isValid;

				if ( this.DateTimeEditor.IsInEditMode == false )
					isValid = this.wasDateValidWhenLastExitingEditMode;
				else
					isValid = this.DateTimeEditor.IsValid;				

				if ( !isValid )
				{
					// Today is the fallback for any behavior not matched below, and for a saved
					// value that is not a DateTime. For example, a null last valid value still
					// sets the DateTime field to today while the control value stays null.
					object useVal		= System.DateTime.Today;
					System.DateTime useDateTime	= System.DateTime.Today;

					switch ( this.InvalidTextBehavior )
					{
						case InvalidTextBehavior.RevertToLastValidValue:
							useVal = this.lastValidValue;
							break;

						case InvalidTextBehavior.RevertToTodaysDate:
							useVal = System.DateTime.Today;
							break;

						case InvalidTextBehavior.RetainInvalidText:
							// The invalid text is kept as is, and neither field is touched.
							return;
					}

					if ( useVal is System.DateTime )
						useDateTime = (System.DateTime)useVal;

					// InternalSetDateTime throws when today lies outside MinDate–MaxDate. The
					// surrounding catch swallows that, leaving the previous value in place.
					this.InternalSetDateTime(useDateTime);				
					this.controlValue = useVal;

					// The editor is pushed the corrected value only while editing. Outside edit
					// mode it redraws from the control's fields.
					if ( this.DateTimeEditor.IsInEditMode )
						this.DateTimeEditor.Value = this.controlValue;
				}
			}
			catch
			{
				// Just in case something happens calculating the new date.
			}
		}
		#endregion //OnLeave
		
		#region OnValidating
		/// <summary>
		/// Called when this control is validating.
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>
		/// <para class="body">The OnValidating event occurs when data gets validated.</para>
		/// </remarks>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e) 

		{
			base.OnValidating( e );

			// JM 6/9/03 UWE376 - If the Cancel property was set to true by the base onvalidate event, then
			// we should not try to validate and call the events that go along with it because those events
			// would still be fired even though we're not even supposed to be there.
			//
			if ( e.Cancel )
				return;

			this.AutoCorrectDate();
		}
		#endregion //OnValidating

		#region OnKeyDown

		/// <summary>
		/// Processes key down messages.
		/// </summary>
		/// <param name="e">Event arguments. e.Handled prevents base from processing.</param>
		/// <remarks>
		/// <para class="body">This method will only fire allowed keys.</para>
		/// </remarks>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		
			if ( e.Handled )
				return;

			// Only keys the control treats as input are re-raised to the owner, which keeps form
			// navigation keys out of the editor's key events.
			if ( this.IsInputKey(e.KeyData) )
                this.Owner.RaiseKeyDown(e);
		}

		#endregion OnKeyDown

		#region OnKeyUp
		/// <summary>
		/// Processes key up messages.
		/// </summary>
		/// <param name="e">Event arguments. e.Handled prevents base from processing.</param>
		/// <remarks>
		/// <para class="body">This method will only fire allowed keys.</para>
		/// </remarks>
		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp(e);
		
			if ( e.Handled )
				return;

			if ( this.IsInputKey(e.KeyData) )
				this.Owner.RaiseKeyUp(e);
		}
		#endregion OnKeyUp

		#region OnKeyPress
		/// <summary>
		/// Processes key press events.
		/// </summary>
		/// <param name="e">Event arguments. e.Handled prevents base from processing.</param>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
		
			if ( e.Handled )
				return;

			this.Owner.RaiseKeyPress(e);
		}
		#endregion OnKeyPress

		#region Appearance Related Properties

		#region BorderStyle
		/// <summary>
		/// Gets or sets BorderStyle
		/// </summary>
		///
		/// <remarks>
		/// <p class="body">Border styles have been updated for 3.10.1 to support the following:
		/// <ul>
		/// <li>System skinning support</li>
		/// <li>Hot tracking borders</li>
		/// </ul></p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_BorderStyle"), LocalizedCategory("LC_Appearance") ]
		public UIElementBorderStyle BorderStyle 
		{
			get 
			{
				return this.borderStyle;
			}
			set
			{
				if ( value != this.borderStyle )
				{
					this.borderStyle = value;
					this.NotifyPropChange( PropertyID.BorderStyle );
				}
			}
		}
		#endregion // BorderStyle

		#endregion // Appearance Related Properties

		#region Data Related Properties

		#region DateTime
		/// <summary>
        /// Returns or sets the embedded DateTimeEditor's DateTime value.
		/// </summary>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_DateTime"),Bindable(true),LocalizedCategory("LC_Data")]
		public System.DateTime DateTime 
		{
			get 
			{
                if ( this.controlValue == null || this.controlValue == System.DBNull.Value )
                {
                    if ( this.Nullable )
                        return this.MinDate;
                }                                

				return this.dateTime;
			}
		
			set
			{
                // In edit mode the editor is updated first. The range check below still applies to
                // the control's own copy.
                if ( this.DateTimeEditor.IsInEditMode )
                    this.DateTimeEditor.Value = value;

				// The null check forces an update when leaving a null state, even if the stored
				// date already equals value.
				if ( this.dateTime != value || this.controlValue == null )
				{
                    // Out-of-range values throw before any state changes.
                    if (value < this.minDate || value > this.maxDate)
                    {// Make sure they're in range
                     throw new System.ArgumentException(Shared.SR.GetString("LE_V2_Exception_5"));
                    }

					this.InternalSetDateTime(value);
					this.controlValue = this.dateTime;

					if ( this.mainElement != null )
					{
						this.mainElement.DirtyChildElements(true);
						this.Update();
					}

					// While editing, ValueChanged comes from the editor's ValueChanged handler
					// instead, so it is not raised twice.
					if ( !this.DateTimeEditor.IsInEditMode )
						this.FireValueChanged(new System.EventArgs());

					this.NotifyPropChange( PropertyID.DateTime );

					
				}
			}
		}

		#endregion // DateTime	

		#region IsDateValid

		/// <summary>
		/// Returns a boolean value indicating whether or not the displayed text represents a valid date/time.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool IsDateValid
		{
			get
			{
				// In addition to the edit mode, return true if the date is valid
				if ( this.DateTimeEditor.IsInEditMode )
					return this.DateTimeEditor.IsValid;			

				return true;
			}
		}
		#endregion // IsDateValid

		#region DropDownCalendarAlignment

		/// <summary>
		/// Determines the alignment of the drop-down calendar.
		/// </summary>
		/// <remarks>
		/// Determines the alignment of the drop-down calendar.
		/// </remarks>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_DropDownCalendarAlignment"), LocalizedCategory("LC_Appearance") ]
		public DropDownListAlignment DropDownCalendarAlignment
		{
			get
			{
				return this.dropdownCalendarAlignment;
			}
			set
			{
				if ( this.dropdownCalendarAlignment != value )
				{
					this.dropdownCalendarAlignment = value;
                    this.DateTimeEditor.DropDownListAlignment = this.dropdownCalendarAlignment;

                    if (this.HasExternalEditor)
                    {
                        this.DateTimeEditorCopy.DropDownListAlignment = this.dropdownCalendarAlignment;
                    }

					this.NotifyPropChange( PropertyID.DropDownCalendarAlignment );
				}
			}
		}
		#endregion //DropDownCalendarAlignment

		#region SpinIncrement

		private DateTimeIncrement DateTimeIncrementInternal
		{
			get
			{
				if ( null == this.dateTimeIncrement )
					this.dateTimeIncrement = new DateTimeIncrement();

				return this.dateTimeIncrement;
			}
		}

		/// <summary>
		/// Sets the increment values for the spin buttons on the embedded editor.
		/// </summary>
		/// <remarks>
		/// Sets the increment values for the spin buttons on the embedded editor.
		/// </remarks>
		[ LocalizedDescription("LD_UltraDateTimeEditor_P_SpinIncrement"), LocalizedCategory("LC_Behavior") ]
		[TypeConverter(typeof(DateTimeIncrementTypeConverter))]
		public DateTimeIncrement SpinIncrement
		{
			get
			{
				// With no increment on the editor, a lazily created local instance is returned.
				// Reading never yields null, though that instance is not attached to the editor.
				object availableSpinIncrement = this.GetEditor().SpinIncrement;

				if ( null == availableSpinIncrement )
					return this.DateTimeIncrementInternal;

				return (DateTimeIncrement)availableSpinIncrement;
			}
			set
			{
                EditorWithMask maskEditor = this.GetEditor();

                object availableSpinIncrement = maskEditor.SpinIncrement;

				// An update happens when the editor's increment differs from value, or when the
				// editor has none and value is a non-zero increment. Assigning null or a zero
				// increment while none is set is a no-op.
				if ( ( null != availableSpinIncrement && ( false == ((DateTimeIncrement)availableSpinIncrement).Equals( value ) ) ) ||
					( null == availableSpinIncrement && null != value && value.IsZero == false ) )
				{
					maskEditor.SpinIncrement = value;

					if ( this.HasExternalEditor )
						this.DateTimeEditorCopy.SpinIncrement = value;

					this.NotifyPropChange( Infragistics.Win.UltraWinMaskedEdit.PropertyIds.SpinIncrement );
				}
			}
		}
		#endregion // SpinIncrement

		#endregion // Data Related Properties		

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		#region BorderStyleResolved

		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
                return StyleUtils.GetResolvedBorderStyle(this, StyleUtils.GetMainRole(this), this.borderStyle, UIElementBorderStyle.Inset);
			}
		}
		#endregion // BorderStyleResolved		

		#region ButtonStyleResolved

		internal UIElementButtonStyle ButtonStyleResolved
		{
			get
			{
                return StyleUtils.GetResolvedButtonStyle(this, StyleUtils.GetMainRole(this), this.buttonStyle, UIElementButtonStyle.Button3D);
			}
		}
		#endregion // ButtonStyleResolved

		#region DefaultTabNavigation

		/// <summary>
		/// Returns the default TabNavigation property, which is MaskedEditTabNavigation.NextControl.
		/// </summary>
		protected override MaskedEditTabNavigation DefaultTabNavigation
		{
			get { return MaskedEditTabNavigation.NextControl; }
		}
		#endregion // DefaultTabNavigation

		#region DisplayStyleResolved

		internal EmbeddableElementDisplayStyle DisplayStyleResolved
		{
			get
			{
				object propVal;

				if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.DisplayStyle, out propVal ) )
				{
					propVal = StyleUtils.CachePropertyValue( this, StyleUtils.CachedProperty.DisplayStyle, Infragistics.Win.AppStyling.StyleUtilities.ViewStyleToEditorDisplayStyle( this.ComponentRole ),
						this.DisplayStyle,
						EmbeddableElementDisplayStyle.Default,
						EmbeddableElementDisplayStyle.Standard );
				}

				return (EmbeddableElementDisplayStyle)propVal;
			}
		}
		#endregion // DisplayStyleResolved
				
		/// <summary>
		/// Returns false at design time and when no editor element can be found after layout is
		/// verified.
		/// </summary>
		internal override bool EnterEditMode()
		{
            if ( this.IsDesignMode )
                return false;

			if ( this.UIElement == null)
				return false;

			this.UIElement.VerifyChildElements();

			DateTimeEditorUIElement elem = this.UIElement.GetDescendant( typeof( DateTimeEditorUIElement ) ) as DateTimeEditorUIElement;

			if ( elem == null )
				return false;

            return this.DateTimeEditor.EnterEditMode( elem );
		}

        #region OnAppStyleChanged

        internal void OnAppStyleChanged()
        {
            this.SyncBackColor();
            this.AutoSizeControl();
        }

        #endregion //OnAppStyleChanged

        #region SyncBackColor

        /// <summary>
        /// Derives the Windows Forms BackColor from the style role, the Appearance when one exists,
        /// and BackColorInternal, in that resolution order.
        /// </summary>
        private void SyncBackColor()
        {
            base.BackColor = Utilities.ResolveControlBackColor(StyleUtils.GetMainRole(this), StyleUtils.GetResolutionOrder(this),
                HasAppearance ? this.Appearance : null, this.backColorInternal);
        }

        #endregion // SyncBackColor

        #region ResetPropertyMethods

		#region ResetBorderStyle
		/// <summary>
		/// Resets BorderStyle to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetBorderStyle() 
		{
			this.borderStyle = defaultBorderStyle;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetBorderStyle

		#region ResetDropDownButtonAlignment
		/// <summary>
		/// Resets DropDownButtonAlignment to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDropDownButtonAlignment() 
		{
			this.DropDownButtonAlignment = defaultDropDownButtonAlignment;
		}
		#endregion // ResetDropDownButtonAlignment

		#region ResetSpinButtonAlignment
		/// <summary>
		/// Resets SpinButtonAlignment to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSpinButtonAlignment() 
		{
			this.SpinButtonAlignment = defaultSpinButtonAlignment;
		}
		#endregion // ResetSpinButtonAlignment

		#region ResetDropDownButtonDisplayStyle
		/// <summary>
		/// Resets DropDownButtonDisplayStyle to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDropDownButtonDisplayStyle() 
		{
			this.dropDownButtonDisplayStyle = defaultDropDownButtonDisplayStyle;
			this.mainElement.DirtyChildElements( true );
		}
		#endregion // ResetDropDownButtonDisplayStyle

		#region ResetSpinButtonDisplayStyle
		/// <summary>
		/// Resets SpinButtonDisplayStyle to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSpinButtonDisplayStyle() 
		{
			this.spinButtonDisplayStyle = defaultSpinButtonDisplayStyle;
			this.mainElement.DirtyChildElements( true );
		}
		#endregion // ResetSpinButtonDisplayStyle

		#region ResetButtonStyle
		/// <summary>
		/// Resets ButtonStyle to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetButtonStyle() 
		{
			this.buttonStyle = defaultButtonStyle;
			this.mainElement.DirtyChildElements( true );
		}
		#endregion // ResetButtonStyle
 
		#region ResetMinDate
		/// <summary>
		/// Resets MinDate to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMinDate() 
		{
			this.MinDate = this.defaultMinDate;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMinDate

		#region ResetMaxDate
		/// <summary>
		/// Resets MaxDate to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaxDate() 
		{
			this.MaxDate = this.defaultMaxDate;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMaxDate

		#region ResetDateTime
		/// <summary>
		/// Resets DateTime to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateTime() 
		{
            this.dateTime = this.DefaultDateTime;
			this.controlValue = this.dateTime;
            this.mainElement.DirtyChildElements();
		}
		#endregion // ResetDateTime
        
		#region ResetDisplayStyle
		/// <summary>
		/// Resets DisplayStyle to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDisplayStyle() 
		{
			this.displayStyle = defaultDisplayStyle;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetDisplayStyle

		#region ResetMaskInput
		/// <summary>
		/// Resets MaskInput to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaskInput() 
		{
			this.inputMask = null;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMaskInput
                
		#region ResetMaskDataMode
		/// <summary>
		/// Resets MaskDataMode to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaskDataMode() 
		{
			this.dataMode = defaultDataMode;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMaskDataMode
        
		#region ResetMaskDisplayMode
		/// <summary>
		/// Resets MaskDisplayMode to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaskDisplayMode() 
		{
			this.displayMode = defaultDisplayMode;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMaskDisplayMode
        
		#region ResetMaskClipMode
		/// <summary>
		/// Resets MaskClipMode to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMaskClipMode() 
		{
			this.clipMode = defaultClipMode;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetMaskClipMode
       
		#region ResetFormatProvider
		/// <summary>
		/// Resets FormatProvider to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetFormatProvider() 
		{
			this.formatProvider = null;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetFormatProvider
        
		#region ResetFormatString
		/// <summary>
		/// Resets FormatString to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetFormatString() 
		{
			this.formatString = null;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetFormatString

		#region ResetDropDownCalendarAlignment

		/// <summary>
		/// Resets DropDownCalendarAlignment to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDropDownCalendarAlignment()
		{
			this.dropdownCalendarAlignment = defaultDropDownCalendarAlignment;
		}
		#endregion // ResetDropDownCalendarAlignment

		#region ResetValue
        /// <summary>
		/// Resets Value to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetValue()
		{
			this.dateTime = this.DefaultDateTime;
			this.controlValue = this.dateTime;
			this.mainElement.DirtyChildElements();
		}
		#endregion // ResetValue

		#region ResetNullText
		/// <summary>
		/// Resets NullText to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetNullText() 
		{
			this.nullText = string.Empty;

			// Redraw is needed only when the null text is actually on screen.
			if ( this.controlValue == null || this.controlValue == System.DBNull.Value )
				this.mainElement.DirtyChildElements();
		}
		#endregion // ResetNullText
	
		#region ResetNullable
		/// <summary>
		/// Resets Nullable to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetNullable() 
		{
			this.nullable = defaultNullable;
		}
		#endregion  // ResetNullable
        
		#region ResetPromptChar
		/// <summary>
		/// Resets PromptChar to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetPromptChar() 
		{
			this.promptChar = defaultPromptChar;
			this.UIElement.DirtyChildElements();
		}
		#endregion // ResetPromptChar
		
		#region ResetSpinIncrement
		/// <summary>
		/// Resets SpinIncrement to its default value.
		/// </summary>
		///
		/// <remarks>
		/// Causes SpinIncrement's value to be reset to its default value.
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSpinIncrement()
		{
            this.GetEditor().SpinIncrement = null;
				
			if ( this.HasExternalEditor )
                this.DateTimeEditorCopy.SpinIncrement = null;

			// The local fallback increment is reset too, so the getter reports a zero increment
			// afterwards.
			if ( null != this.dateTimeIncrement )
				this.dateTimeIncrement.Reset();
		}
		#endregion // ResetSpinIncrement

		#endregion // ResetPropertyMethods

        #region Persistence

        #region ShouldSerializePropertyMethods

		#region ShouldSerializeBorderStyle
		/// <summary>
		/// Returns true if the BorderStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeBorderStyle() 
		{
			return (this.borderStyle != UIElementBorderStyle.Default);
		}
		#endregion // ShouldSerializeBorderStyle
        
		#region ShouldSerializeMinDate
		/// <summary>
		/// Returns true if the MinDate property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMinDate() 
		{
			return (this.minDate != this.defaultMinDate);
		}
		#endregion // ShouldSerializeMinDate

		#region ShouldSerializeDateTime
		/// <summary>
		/// Returns true if the DateTime property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDateTime() 
		{
			// DefaultDateTime depends on today, so this answer can change from one day to the
			// next.
			return (this.dateTime != this.DefaultDateTime);
		}
		#endregion // ShouldSerializeDateTime

		#region ShouldSerializeMaxDate
		/// <summary>
		/// Returns true if the MaxDate property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaxDate() 
		{
			return (this.maxDate != this.defaultMaxDate);
		}
		#endregion // ShouldSerializeMaxDate
        
		#region ShouldSerializeDropDownButtonAlignment
		/// <summary>
		/// Returns true if the DropDownButtonAlignment property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDropDownButtonAlignment() 
		{
			return (this.dropDownButtonAlignment != defaultDropDownButtonAlignment);
		}
		#endregion // ShouldSerializeDropDownButtonAlignment
        
		#region ShouldSerializeSpinButtonAlignment
		/// <summary>
		/// Returns true if the SpinButtonAlignment property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeSpinButtonAlignment() 
		{
			return (this.spinButtonAlignment != defaultSpinButtonAlignment);
		}
		#endregion // ShouldSerializeSpinButtonAlignment
        
		#region ShouldSerializeDropDownButtonDisplayStyle
		/// <summary>
		/// Returns true if the DropDownButtonDisplayStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDropDownButtonDisplayStyle() 
		{
			return (this.dropDownButtonDisplayStyle != defaultDropDownButtonDisplayStyle);
		}
		#endregion // ShouldSerializeDropDownButtonDisplayStyle
        
		#region ShouldSerializeSpinButtonDisplayStyle
		/// <summary>
		/// Returns true if the SpinButtonDisplayStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeSpinButtonDisplayStyle() 
		{
			return (this.spinButtonDisplayStyle != defaultSpinButtonDisplayStyle);
		}
		#endregion // ShouldSerializeSpinButtonDisplayStyle
        
		#region ShouldSerializeButtonStyle
		/// <summary>
		/// Returns true if the ButtonStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeButtonStyle() 
		{
			return (this.buttonStyle != UIElementButtonStyle.Default);
		}
		#endregion // ShouldSerializeButtonStyle
        
		#region ShouldSerializeDisplayStyle
		/// <summary>
		/// Returns true if the DisplayStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDisplayStyle() 
		{
			return (this.displayStyle != defaultDisplayStyle);
		}
		#endregion // ShouldSerializeDisplayStyle

		#region ShouldSerializeMaskInput
		/// <summary>
		/// Returns true if the MaskInput property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaskInput() 
		{
			return ( this.inputMask != null );
		}
		#endregion // ShouldSerializeMaskInput
        
		#region ShouldSerializeMaskDataMode
		/// <summary>
		/// Returns true if the MaskDataMode property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaskDataMode() 
		{
			return (this.dataMode != defaultDataMode);
		}
		#endregion // ShouldSerializeMaskDataMode
        
		#region ShouldSerializeMaskDisplayMode
		/// <summary>
		/// Returns true if the MaskDisplayMode property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaskDisplayMode() 
		{
			return (this.displayMode != defaultDisplayMode);
		}
		#endregion // ShouldSerializeMaskDisplayMode
        
		#region ShouldSerializeMaskClipMode
		/// <summary>
		/// Returns true if the MaskClipMode property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeMaskClipMode() 
		{
			return (this.clipMode != defaultClipMode);
		}
		#endregion // ShouldSerializeMaskClipMode
        
		#region ShouldSerializeFormatProvider
		/// <summary>
		/// Returns true if the FormatProvider property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeFormatProvider() 
		{
			return ( this.formatProvider != null );
		}
		#endregion // ShouldSerializeFormatProvider
        
		#region ShouldSerializeFormatString
		/// <summary>
		/// Returns true if the FormatString property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeFormatString() 
		{
			return ( this.formatString != null );
		}
		#endregion // ShouldSerializeFormatString

		#region ShouldSerializeDropDownCalendarAlignment

		/// <summary>
		/// Returns true if the DropDownCalendarAlignment property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDropDownCalendarAlignment()
		{
			return ( this.dropdownCalendarAlignment != defaultDropDownCalendarAlignment );
		}
		#endregion // ShouldSerializeDropDownCalendarAlignment
       
		#region ShouldSerializeValue
		/// <summary>
		/// Returns true if the Value property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeValue() 
		{
			// A null value is always serialized, so designer code restores the empty state instead
			// of defaulting to today.
			if ( this.controlValue == null || this.controlValue == System.DBNull.Value )
				return true;

			return ( this.ShouldSerializeDateTime() );
		}
		#endregion //ShouldSerializeValue

		#region ShouldSerializeNullable
		/// <summary>
		/// Returns true if the Nullable property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeNullable() 
		{
			return (this.nullable!= defaultNullable);
		}
		#endregion // ShouldSerializeNullable

		#region ShouldSerializeNullText
		/// <summary>
		/// Returns true if the NullText property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeNullText() 
		{
			return ( this.nullText != string.Empty );
		}
		#endregion // ShouldSerializeNullText
        
		#region ShouldSerializePromptChar
		/// <summary>
		/// Returns true if the PromptChar property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializePromptChar() 
		{
			return ( PromptChar != defaultPromptChar );
		}
		#endregion // ShouldSerializePromptChar
        
		#region ShouldSerializeSpinIncrement
		/// <summary>
		/// Returns true if the SpinIncrement property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeSpinIncrement()
		{
			return ( null != this.SpinIncrement && false == this.SpinIncrement.IsZero );
		}
		#endregion // ShouldSerializeSpinIncrement

		#endregion // ShouldSerializePropertyMethods

		#endregion // Persistence		

        #region Base Class Overrides

		#region ShouldAutoSizeHeight
        
        /// <summary>
        /// Height is the text height measured on "Wj" (an ascender and a descender) plus 4 padding,
        /// plus 2 more for Office2000. It is at least the image height plus 2, at least the touch
        /// minimum when touch metrics are on, plus the top and bottom border widths. For example,
        /// 13 px text with an Inset 2+2 border gives 13+4+4 = 21.
        /// </summary>
        internal override bool ShouldAutoSizeHeight(out int height)
        {
            height = 0;

            if ( !this.AutoSize )
                return false;

            Font font = this.Font;

            Font usFont = null;

            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.FontName | AppearancePropFlags.Image |
                AppearancePropFlags.FontBold | AppearancePropFlags.FontItalic |
                AppearancePropFlags.FontUnderline | AppearancePropFlags.FontStrikeout |
                AppearancePropFlags.FontSize;

            this.ResolveAppearance( ref appearance, ref requestedProps );

            // CreateFont may return a new font, which is disposed in finally. The control's own
            // Font is never disposed.
            usFont = appearance.CreateFont( font );
            if ( null != usFont )
                font = usFont;

            int imageHeight = 0;
            Image img = appearance.GetImage( this.ImageList );
            if ( img != null )
                imageHeight = img.Height + 2;

            // The cached graphics must be released on every path, including exceptions from
            // measuring.
            Graphics graph = this.EditorOwner.GetCachedGraphics( this );

            try
            {
                SizeF StringSize = DrawUtility.MeasureString( graph, "Wj", font );

                Size size  = new System.Drawing.Size(0, 0);
                size = StringSize.ToSize( );
                height = size.Height;

                height += 4;

                if ( this.DisplayStyleResolved == EmbeddableElementDisplayStyle.Office2000 )
                    height += 2;

                height = Math.Max( height, imageHeight );

                // SSP 8/15/07 BR25924
                // 
                bool areTouchMetricsEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled( this );
                if ( areTouchMetricsEnabled )
                {
                    int touchFriendlyHeight = this.InternalEditor.GetMinimumTouchFriendlyHeight( this.Owner, null );
                    height = Math.Max( height, touchFriendlyHeight );
                }

                UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(
                    this.BorderStyleResolved, Border3DSide.All, this.mainElement );

                height += borderWidths.Top + borderWidths.Bottom;
                
                return true;
            }
            finally
            {
                if (usFont != null) usFont.Dispose();
                this.EditorOwner.ReleaseCachedGraphics(graph);
            }            
        }
		#endregion // ShouldAutoSizeHeight
        
		#endregion // Base Class Overrides
        
		#region Misc

		#region OnFormActivate

		private void OnFormActivate(object sender, EventArgs e)
		{
			this.OnFormActivate(e);
		}

		/// <summary>
		/// Called when the owner form is activated.
		/// </summary>
		/// <param name="e">Event Args</param>
		protected internal void OnFormActivate(System.EventArgs e)
		{
			if (this.mainElement != null)
				this.mainElement.DirtyChildElements(true);
		}		
		#endregion // OnFormActivate

		#region OnFormDeactivate

		private void OnFormDeactivate(object sender, EventArgs e)
		{
			this.OnFormDeactivate(e);
		}

		/// <summary>
		/// Called when the owner form is deactivated.
		/// </summary>
		/// <param name="e">Event Args</param>
		protected internal void OnFormDeactivate( System.EventArgs e )
		{
			if ( this.mainElement != null )
				this.mainElement.DirtyChildElements(true);
		}
		#endregion // OnFormDeactivate

		#region OnFormDisposed

		private void OnFormDisposed(object sender, EventArgs e)
		{
			this.UnhookParentForm();
		}
		#endregion // OnFormDisposed

		#endregion // Misc

		#region Resolve

		#region Appearance

		#region Appearance

		/// <summary>
		/// Returns or sets the appearance object that determines the formatting options for the embedded DateTimeEditor.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[LocalizedDescription("LD_UltraDateTimeEditor_P_Appearance") ]
		[LocalizedCategory("LC_Appearance") ]
		public AppearanceBase Appearance
		{
			get
			{
				if ( null == this.controlAppearance )
				{
					this.controlAppearance = new AppearanceHolder();
					this.controlAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Collection is reassigned on every access so the holder follows a replaced
				// Appearances collection.
				this.controlAppearance.Collection = this.Appearances;

				return this.controlAppearance.Appearance;
			}
			set
			{
				// Assignment proceeds unless the same appearance is already held. The first access
				// creates the holder and hooks change notifications.
				if ( null == this.controlAppearance ||
					false == this.controlAppearance.HasAppearance ||
					(AppearanceBase)value != this.controlAppearance.Appearance )
				{
					if ( null == this.controlAppearance )
					{
						this.controlAppearance = new AppearanceHolder();
						this.controlAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.controlAppearance.Collection = this.Appearances;
					this.controlAppearance.Appearance = value;

					// force redraw
					this.mainElement.Invalidate();
				}
			}
		}

		/// <summary>
		/// Returns true if an <see cref="Appearance"/> object has been created.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasAppearance
		{
			get 
			{ 
				return ( null != this.controlAppearance ); 
			}
		}

		/// <summary>
		/// Returns true if the Appearance property has been changed.
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			if ( this.HasAppearance )
				return this.controlAppearance.ShouldSerialize();

			return false;
		}

		/// <summary>
		/// Called by developers to reset the appearance.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppearance( )
		{
			if ( this.HasAppearance )
			{
				// Font and image presence are read before Reset, because afterwards they no longer
				// reflect what changed the size.
				bool resetFonts = this.Appearance.ShouldSerializeFontData() || null != this.Appearance.Image;

				this.controlAppearance.Reset();

				if ( resetFonts )
					this.AutoSizeControl();

				this.ControlUIElement.DirtyChildElements();
			}
		}

		/// <summary>
		/// Gets Event handler for subobject property changes. Lazy loaded.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get 
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}
		#endregion // Appearance

		#region ResolveButtonAppearance

		/// <summary>
		/// Resolves the appearance information for the buttons based upon the ButtonAppearance, and returns the resolved appearance information.
		/// </summary>
		/// <param name="appearance">The appearance structure that the appearance information will be resolved into.</param>
		/// <param name="requestedProps">The desired properties to resolve.</param>
		public void ResolveButtonAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// The button text and image default to centred, unlike the control text, which
			// defaults to left.
			if ( this.HasButtonAppearance )
				this.ButtonAppearance.MergeData( ref appearance, ref requestedProps );

			// SSP 2/4/04 - Other UE Changes
			//
			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = System.Drawing.SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextHAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				appearance.TextHAlign = HAlign.Center;
				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextVAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps &= ~AppearancePropFlags.TextVAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ImageHAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
			{
				appearance.ImageHAlign = HAlign.Center;
				requestedProps &= ~AppearancePropFlags.ImageHAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ImageVAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) )
			{
				appearance.ImageVAlign = VAlign.Middle;
				requestedProps &= ~AppearancePropFlags.ImageVAlign;
			}

			this.ResolveRemainingFontSettings( ref appearance, ref requestedProps );
		}
		#endregion // ResolveButtonAppearance

		#region ResolveDropDownAppearance

		/// <summary>
		/// Resolves the appearance information for the drop down, and returns the resolved appearance information.
		/// </summary>
		/// <param name="appearance">The appearance structure that the appearance information will be resolved into.</param>
		/// <param name="requestedProps">The desired properties to resolve.</param>
		public void ResolveDropDownAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasDropDownAppearance )
				this.DropDownAppearance.MergeData( ref appearance, ref requestedProps );

			AppearanceData tmpAppearance = new AppearanceData();
			AppearancePropFlags resolveProps = AppearancePropFlags.BackColor |
				AppearancePropFlags.ForeColor | AppearancePropFlags.Cursor;

			// Back and fore colors come from the control's resolved appearance only when that
			// resolution actually supplied them (the flag was cleared). Otherwise they stay
			// requested for later resolution.
			this.ResolveAppearance( ref tmpAppearance, ref resolveProps );

			if ( 0 != ( requestedProps & AppearancePropFlags.BackColor ) && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) && 0 == ( resolveProps & AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = tmpAppearance.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ForeColor ) && !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) && 0 == ( resolveProps & AppearancePropFlags.ForeColor ) )
			{
				appearance.ForeColor = tmpAppearance.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.Cursor ) &&
				 !appearance.HasPropertyBeenSet( AppearancePropFlags.Cursor ) )
			{
				appearance.Cursor = tmpAppearance.Cursor;
				requestedProps &= ~AppearancePropFlags.Cursor;
			}

			this.ResolveRemainingFontSettings( ref appearance, ref requestedProps );
		}
		#endregion // ResolveDropDownAppearance

		#region ResolveAppearance

		/// <summary>
		/// Resolves the appearance by merging the appearances of the application style and the control, 
		/// and assigns defaults. This method also resolves the missing font attributes
		/// by resolving them from the control level.
		/// </summary>
		/// <param name="appearance">Instance of AppearanceData to be set with the resolved appearance</param>
		/// <param name="requestedProps">Properties to be resolved.</param>
		public void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            // Resolution order: hot-tracked and read-only role states first when the style is used
            // at all, then the normal style before or after the control's own Appearance per the
            // resolution order. Whatever is still unset receives the fixed defaults below.
            // MergeData only fills properties still requested, so earlier sources win.
            Infragistics.Win.AppStyling.ResolutionOrderInfo roi = StyleUtils.GetResolutionOrder(this);
            Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetMainRole(this);
            
            // (MRS - NAS 9.1 - UI Role)
            if (roi.UseStyleBefore | roi.UseStyleAfter)
            {
                if (role != null)
                {
                    // Look for HotTracked state
                    if (StyleUtils.IsHottracking(this))
                        role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.HotTracked);

                    // Look at Read-only state next
                    if (this.ReadOnly)
                        role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.ReadOnly);
                }
            }

            if ( roi.UseStyleBefore && role != null )
                role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

            if (roi.UseControlInfo && this.HasAppearance)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

            if ( roi.UseStyleAfter && role != null )
                role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);


			// SSP 2/4/04 - Other UE Changes
			//
			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
			{
				appearance.BorderColor3DBase = System.Drawing.SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextHAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
			{
				appearance.TextHAlign = HAlign.Left;
				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextVAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps &= ~AppearancePropFlags.TextVAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ImageHAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign ) )
			{
				appearance.ImageHAlign = HAlign.Left;
				requestedProps &= ~AppearancePropFlags.ImageHAlign;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ImageVAlign ) && ! appearance.HasPropertyBeenSet( AppearancePropFlags.ImageVAlign ) )
			{
				appearance.ImageVAlign = VAlign.Middle;
				requestedProps &= ~AppearancePropFlags.ImageVAlign;
			}

			this.ResolveRemainingFontSettings( ref appearance, ref requestedProps );
		}
		#endregion // ResolveAppearance

		#region ResolveRemainingFontSettings

		/// <summary>
		/// Any font attribute not yet set is resolved one flag at a time from the control level. A
		/// font size from the button or drop-down appearance is therefore kept while the rest is
		/// inherited.
		/// </summary>
		internal void ResolveRemainingFontSettings( ref AppearanceData appData,
			ref AppearancePropFlags requestedProps )
		{
			// SSP 2/4/04 - Other UE Changes
			// Resolve whatever hasn't been resolved from the control-wide appearance.
			//
			if ( 0 != ( requestedProps & AppearancePropFlags.FontSize ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontSize ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontSize;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontSize;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.FontName ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontName ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontName;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontName;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.FontBold ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontBold ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontBold;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontBold;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.FontItalic ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontItalic ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontItalic;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontItalic;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.FontStrikeout ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontStrikeout ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontStrikeout;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontStrikeout;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.FontUnderline ) &&
				!appData.HasPropertyBeenSet( AppearancePropFlags.FontUnderline ) )
			{
				AppearancePropFlags tmpCtrlFlags = AppearancePropFlags.FontUnderline;
				this.ResolveControlAppearance( ref appData,
					ref tmpCtrlFlags );

				requestedProps &= ~AppearancePropFlags.FontUnderline;
			}
		}
		#endregion // ResolveRemainingFontSettings

		#region ResolveControlAppearance

		internal void ResolveControlAppearance( ref AppearanceData appData,
			ref AppearancePropFlags requestedProps )
		{
            Infragistics.Win.AppStyling.ResolutionOrderInfo roi = StyleUtils.GetResolutionOrder(this);
            Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetMainRole(this);

            // (MRS - NAS 9.1 - UI Role)
            if (roi.UseStyleBefore && role != null)
                role.ResolveAppearance(ref appData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

			if ( this.HasAppearance && roi.UseControlInfo)
				this.Appearance.MergeData( ref appData, ref requestedProps );

            if (roi.UseStyleAfter && role != null)
                role.ResolveAppearance(ref appData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);
            
			if ( 0 != ( requestedProps & AppearancePropFlags.BackColor ) &&
				 ! appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				// An unset back color defaults to Control when read-only and Window otherwise,
				// matching standard text boxes.
				if ( this.ReadOnly )
					appData.BackColor = System.Drawing.SystemColors.Control;
				else
					appData.BackColor = System.Drawing.SystemColors.Window;

				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.BackColorDisabled ) &&
				! appData.HasPropertyBeenSet( AppearancePropFlags.BackColorDisabled ) )
			{
				appData.BackColorDisabled = System.Drawing.SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColorDisabled;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor ) &&
				 ! appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appData.BorderColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ImageBackground ) &&
				 ! appData.HasPropertyBeenSet( AppearancePropFlags.ImageBackground ) )
			{
				if ( null == appData.ImageBackground )
					appData.ImageBackground = this.BackgroundImage;

				requestedProps &= ~AppearancePropFlags.ImageBackground;
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.Cursor ) &&
				 ! appData.HasPropertyBeenSet( AppearancePropFlags.Cursor ) )
			{
				if ( null == appData.Cursor )
					appData.Cursor = this.Cursor;

				requestedProps &= ~AppearancePropFlags.Cursor;
			}
		}
		#endregion // ResolveControlAppearance

		#endregion // Appearance
        
		#region ButtonAppearance

		/// <summary>
		/// Returns or sets the appearance object that determines the formatting options for the buttons associated with this control.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[LocalizedDescription("LD_UltraDateTimeEditor_P_ButtonAppearance") ]
		[LocalizedCategory("LC_Appearance") ]
		public AppearanceBase ButtonAppearance
		{
			get
			{
				if ( null == this.buttonAppearance )
				{
					this.buttonAppearance = new AppearanceHolder();
					this.buttonAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.buttonAppearance.Collection = this.Appearances;

				return this.buttonAppearance.Appearance;
			}
			set
			{
				if ( null == this.buttonAppearance ||
					false == this.buttonAppearance.HasAppearance ||
					(AppearanceBase)value != this.buttonAppearance.Appearance )
				{
					if ( null == this.buttonAppearance )
					{
						this.buttonAppearance = new AppearanceHolder();
						this.buttonAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.buttonAppearance.Collection = this.Appearances;
					this.buttonAppearance.Appearance = value;

					// force redraw
					this.mainElement.Invalidate();
				}
			}
		}

		/// <summary>
		/// Returns true if an <see cref="ButtonAppearance"/> object has been created.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasButtonAppearance
		{
			get 
			{ 
				return ( null != this.buttonAppearance ); 
			}
		}

		/// <summary>
		/// Returns true if the ButtonAppearance property has been changed.
		/// </summary>
		protected bool ShouldSerializeButtonAppearance()
		{
			if ( this.HasButtonAppearance )
				return this.buttonAppearance.ShouldSerialize();

			return false;
		}

		/// <summary>
		/// Called by developers to reset the ButtonAppearance.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetButtonAppearance( )
		{
			if ( this.HasButtonAppearance )
			{
				this.buttonAppearance.Reset();

				this.ControlUIElement.DirtyChildElements();
			}
		}
		#endregion // ButtonAppearance

		#region DropDownAppearance

		/// <summary>
		/// Returns or sets the appearance object that determines the formatting options for the drop-down calendar associated with this control.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[LocalizedDescription("LD_UltraDateTimeEditor_P_DropDownAppearance") ]
		[LocalizedCategory("LC_Appearance") ]
		public AppearanceBase DropDownAppearance
		{
			get
			{
				if ( null == this.dropdownAppearance )
				{
					this.dropdownAppearance = new AppearanceHolder();
					this.dropdownAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.dropdownAppearance.Collection = this.Appearances;

				return this.dropdownAppearance.Appearance;
			}
			set
			{
				if ( null == this.dropdownAppearance ||
					false == this.dropdownAppearance.HasAppearance ||
					(AppearanceBase)value != this.dropdownAppearance.Appearance )
				{
					if ( null == this.dropdownAppearance )
					{
						this.dropdownAppearance = new AppearanceHolder();
						this.dropdownAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.dropdownAppearance.Collection = this.Appearances;
					this.dropdownAppearance.Appearance = value;

					// force redraw
					this.mainElement.Invalidate();
				}
			}
		}

		/// <summary>
		/// Returns true if an <see cref="DropDownAppearance"/> object has been created.
		/// </summary>
		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasDropDownAppearance
		{
			get 
			{ 
				return ( null != this.DropDownAppearance ); 
			}
		}

		/// <summary>
		/// Returns true if the DropDownAppearance property has been changed.
		/// </summary>
		protected bool ShouldSerializeDropDownAppearance()
		{
			if ( this.HasDropDownAppearance )
				return this.DropDownAppearance.ShouldSerialize();

			return false;
		}

		/// <summary>
		/// Called by developers to reset the DropDownAppearance.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDropDownAppearance( )
		{
			if ( this.HasDropDownAppearance )
			{
				this.DropDownAppearance.Reset();

				this.ControlUIElement.DirtyChildElements();
			}
		}
		#endregion // DropDownAppearance

		#endregion // Resolve

		#region NotificationHandling

		#region OnSubObjectPropChanged

		/// <summary>
		/// Virtual method that's called when a property of a sub-object changes.
		/// </summary>
		/// <param name="propChangeInfo">A <see cref="PropChangeInfo"/> object identifying the source of the event.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Appearance changes before creation are ignored, apart from spin interval changes
			// below, which are applied to the editors regardless.
			if ( this.Created )
			{
				if (propChangeInfo.FindPropId(AppearancePropIds.FontData) != null
					 || propChangeInfo.FindPropId(AppearancePropIds.Image) != null
					 )
				{
						this.AutoSizeControl();
				}

				this.mainElement.DirtyChildElements(true);

				if (propChangeInfo.PropId is AppearancePropIds)
				{
					switch ((AppearancePropIds)propChangeInfo.PropId)
					{
						case AppearancePropIds.FontData:
						case AppearancePropIds.Image:
							this.AutoSizeControl();
							break;
					}
				}

				// Only Appearance and ButtonAppearance changes are forwarded as property
				// notifications. Reading both properties creates their holders.
				if ( propChangeInfo.Source == this.Appearance ||
					propChangeInfo.Source  == this.ButtonAppearance )
				{
					if ( propChangeInfo.PropId is AppearancePropIds )
					{
						this.NotifyPropChange( propChangeInfo.PropId ); 
                    }
                }
            }

            // MRS NAS 9.2 - Spin Intervals
            if (null != this.spinButtonIntervalSettings && propChangeInfo.Source == this.spinButtonIntervalSettings)
            {
                // Shared spin interval settings are copied into each existing editor. New editors
                // receive them in OnEditorCreated.
                this.DateTimeEditor.SpinButtonIntervalSettings.InitializeFrom(this.spinButtonIntervalSettings);

                if (this.HasExternalEditor)
                    this.DateTimeEditorCopy.SpinButtonIntervalSettings.InitializeFrom(this.spinButtonIntervalSettings);

                if (ControlUIElement != null)
                    ControlUIElement.DirtyChildElements();
            }
		}
		#endregion // OnSubObjectPropChanged

		#region PropertyChanged

		/// <summary>
		/// Returns the PropertyChanged event delegate for this control.  (JJD 12/16/03)
		/// </summary>
		protected PropertyChangedEventHandler PropertyChangedHandler
		{
			get
			{
				if ( null == this.propChangedEventHandler )
					this.propChangedEventHandler = new PropertyChangedEventHandler( this.OnPropChanged );

				return this.propChangedEventHandler;
			}
		}

		private void OnPropChanged( object sender, PropertyChangedEventArgs args )
		{
			this.OnPropChanged( args );			
		}
		/// <summary>
		/// Called when a property has been changed.
		/// </summary>
		/// <param name="args"></param>
		protected virtual void OnPropChanged( PropertyChangedEventArgs args )
		{
			
			// IRM 3/20/03
			// If the DisplayStyle changed we should dirty the style utility
			// cached properties in case any editors under that same root
			// have this property value cached. This way they will be forced
			// to re-cache the new value.
			//
			if ( args.ChangeInfo.PropId is PropertyID )
			{
				// JJD 2/11/03
				// if the ImageTransparentColor changed than we need
				// to flush the cached data in style util
				//
				switch ( (PropertyID)args.ChangeInfo.PropId )
				{
					// These properties are cached by StyleUtils, so the cache must be dropped or
					// stale values would keep being used.
					case PropertyID.DisplayStyle:
					case PropertyID.ImageTransparentColor:
						// force a reload of all the cached properties
						StyleUtils.DirtyCachedPropertyVals( this );
						break;
				}
			}

			// SSP 11/26/02 UWe107 - NAS v2.1 Item# 8         
			// Always dirty the main element when property changes occur.
			//
				this.mainElement.DirtyChildElements( true );
		}
		#endregion // OnPropChanged

		#endregion // NotificationHandling

		#region Value Changed

		#region ValueChangedEventHandler

		/// <summary>
		/// Returns the ValueChanged event delegate for the embedded editor.
		/// </summary>
		protected EventHandler ValueChangedEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.valueChangedEventHandler == null)
						this.valueChangedEventHandler = new EventHandler( this.OnValueChanged );

				return this.valueChangedEventHandler;
			}
		}

        private void OnValueChanged(object sender, System.EventArgs args)
        {
			this.OnValueChanged( args );
        }
#endregion
		/// <summary>
		/// Called when the value of the embedded editor has changed.
		/// </summary>
		/// <param name="args">An EventArgs instance that is empty.</param>
		protected virtual void OnValueChanged(System.EventArgs args)
		{
			// MRS 2/4/2004 - UWE761
			// Notify the base class that the data so that its events are hooked up 
			// and it can synchronize any output events.
			base.OnTextChanged(new System.EventArgs());

			// If we are not in EditMode then we have gotten a call from our
			// embedded editor to let our owner know that the Value has changed
			// internally. Fire our ValueChanged Event.
			if ( !this.DateTimeEditor.IsInEditMode )
			{
				this.FireValueChanged( args );
				return;
			}

			// SSP 9/24/03 UWE23
			//
			if ( this.DateTimeEditor.IsValid )
			{
				bool useControlValue = true;

				if ( this.DateTimeEditor.Value == null || this.DateTimeEditor.Value == System.DBNull.Value )
				{
					// A cleared editor makes both the current and the last valid value null, so a
					// later revert restores null.
					this.controlValue	= null;
					this.lastValidValue = null;
				}
				else
				{

					YearSection yearSection = null; // MRS 5/21/07
					foreach(SectionBase section in this.DateTimeEditor.Sections)
					{
						yearSection = section as YearSection;
						
						if (yearSection != null)
						{
							string year = yearSection.GetText();

							// A year section holding fewer characters than the mask reserves (for
							// example "20" typed into a "yyyy" mask) means the year is still being
							// typed. The parsed date is then kept as the current value but not
							// recorded as the last valid one, so a revert does not land on a
							// half-typed year.
							if (year != null && year.Length < this.NumberOfMaskPositionsInYearPortionOfMask)
								useControlValue = false;

							break;
						}
					}

					// SSP 9/24/03 UWE23
					// We should always just use the returned value because in some cases the Sections object
					// may not provide one to one relationship with the mask.
					//
					object newDate = this.DateTimeEditor.Value;					
					// When the editor reports a non-DateTime value, the stored date falls back to
					// DefaultDateTime and the control value becomes null, so the two fields stay
					// paired. This holds even though the editor passed its own validity check.
					this.dateTime = newDate is System.DateTime ? (System.DateTime)newDate : this.DefaultDateTime;
					this.controlValue = newDate is System.DateTime ? this.dateTime : null;

					if ( useControlValue )
						this.lastValidValue = this.dateTime;
				}

				this.FireValueChanged( args );
			}
		}
			
		/// <summary>
		/// Counts the consecutive 'y' characters the mask reserves for the year. "MM/dd/yyyy" gives
		/// 4 and "dd.MM.yy" gives 2. The longest run is tested first because "yyyy" also contains
		/// "yy". A mask with no 'y' gives 0, so no typed year is ever judged short.
		/// </summary>
		internal int NumberOfMaskPositionsInYearPortionOfMask {
			get {
				string mask;
				// An explicit MaskInput wins. Otherwise the default date mask is derived from
				// FormatProvider, so the count follows the culture's date pattern.
				if ( this.MaskInput != null && this.MaskInput.Length > 0 )
					mask = this.MaskInput;
				else
					mask = this.DateTimeEditor.CalcDefaultDateMask(this.FormatProvider);

				// Order matters. Each shorter pattern also matches the longer ones.
				if ( mask.IndexOf("yyyy") >= 0 )
					return 4;
				else if ( mask.IndexOf("yyy") >= 0 )
					return 3;
				else if ( mask.IndexOf("yy") >= 0 )
					return 2;
				else if ( mask.IndexOf("y") >= 0 )
					return 1;
				else
					return 0;
			}
		}

		#endregion // ValueChanged

		#region Events

		#region FireValueChanged

		/// <summary>
		/// Notifies listeners that the value of the UltraDateTimeEditor has changed.
		/// </summary>
        protected internal virtual void FireValueChanged(System.EventArgs e)
        {
            // Handlers are stored in the Events list keyed by the static objects, so controls
            // without subscribers hold no delegate fields.
            System.EventHandler handler = (System.EventHandler)this.Events[UltraDateTimeEditor.EVENT_VALUECHANGED];

			if (handler != null)
				handler(this, e);
		}

		#endregion // FireValueChanged
        
		#region OnBeforeDropDown

        private void OnBeforeDropDown(object sender, System.ComponentModel.CancelEventArgs args)
        {
			this.OnBeforeDropDown( args );
        }

		/// <summary>
        /// Called before the embedded combo editor displays its list. To cancel, set the cancel property of the CancelEventArgs to true.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		protected virtual void OnBeforeDropDown(System.ComponentModel.CancelEventArgs args)
		{
            this.FireBeforeDropDown(args);
		}
        #endregion
		#region OnAfterDropDown

        private void OnAfterDropDown(object sender, System.EventArgs args)
        {
			this.OnAfterDropDown( args );
        }

		/// <summary>
        /// Called after the embedded combo editor displays its list.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		protected virtual void OnAfterDropDown(System.EventArgs args)
		{
			this.FireAfterDropDown(args);
		}
        #endregion
		#region OnAfterCloseUp

        private void OnAfterCloseUp(object sender, System.EventArgs args)
        {
			this.OnAfterCloseUp( args );
        }

		/// <summary>
        /// Called after the embedded combo editor's dropdown closes.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		protected virtual void OnAfterCloseUp(System.EventArgs args)
		{
			this.FireAfterCloseUp(args);
		}
        #endregion

		#endregion // Events

        #region Edit Mode

		#region ControlEditEventHandlers

		/// <summary>
		/// This method fires the BeforeDropDown event.
		/// </summary>
		/// <param name="e">A CancelEventArgs that contains the event data.</param>
		protected internal virtual void FireBeforeDropDown( System.ComponentModel.CancelEventArgs e )
		{
            System.ComponentModel.CancelEventHandler handler = (System.ComponentModel.CancelEventHandler)this.Events[UltraDateTimeEditor.EVENT_BEFOREDROPDOWN];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// This method fires the AfterDropDown event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected internal virtual void FireAfterDropDown( System.EventArgs e )
		{
            System.EventHandler handler = (System.EventHandler)this.Events[UltraDateTimeEditor.EVENT_AFTERDROPDOWN];

			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// This method fires the AfterCloseUp event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected internal virtual void FireAfterCloseUp( System.EventArgs e )
		{
            System.EventHandler handler = (System.EventHandler)this.Events[UltraDateTimeEditor.EVENT_AFTERCLOSEUP];

			if ( handler != null )
				handler( this, e );
		}

		/// <summary>
		/// This method fires the BeforeEnterEditMode event.
		/// </summary>
		/// <param name="e">A CancelEventArgs that contains the event data.</param>
		protected internal virtual void FireBeforeEnterEditMode( System.ComponentModel.CancelEventArgs e )
		{
            System.ComponentModel.CancelEventHandler handler = (System.ComponentModel.CancelEventHandler)this.Events[UltraDateTimeEditor.EVENT_BEFOREENTEREDITMODE];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// This method fires the BeforeExitEditMode event.
		/// </summary>
		/// <param name="e">A BeforeExitEditModeEventArgs that contains the event data.</param>
		protected internal virtual void FireBeforeExitEditMode( BeforeExitEditModeEventArgs e )
		{
            BeforeExitEditModeEventHandler handler = (BeforeExitEditModeEventHandler)this.Events[UltraDateTimeEditor.EVENT_BEFOREEXITEDITMODE];

			if ( handler == null )
				return;

			handler(this, e);

			// A user handler cancelled the exit. Only one control at a time may hold the
			// pending-cancel slot. A second control that also cancels has its cancel overridden,
			// so focus cannot bounce between two controls that each refuse to leave.
			if ( e.Cancel )
			{
				// The focus does not automatically get moved from the textbox
				// element to the control when we cancel the focus. Mimic that.
				// 
				if ( null != EmbeddableEditorBase.pendingCanceledEditModeControl &&
					EmbeddableEditorBase.pendingCanceledEditModeControl != this )
				{
					e.Cancel = false;
					return;
				}	
			
				EmbeddableEditorBase.pendingCanceledEditModeControl = this;
				
				// Select is deferred with BeginInvoke so focus returns to this control after the
				// current focus change finishes. It is skipped once the handle is gone, because
				// BeginInvoke needs a window handle.
				if ( !this.Disposing && !this.IsDisposed && this.IsHandleCreated )
					this.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.Select));
			}
		}

		/// <summary>
		/// This method fires the AfterEnterEditMode event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected internal virtual void FireAfterEnterEditMode( System.EventArgs e )
		{
            System.EventHandler handler = (System.EventHandler)this.Events[UltraDateTimeEditor.EVENT_AFTERENTEREDITMODE];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// This method fires the AfterExitEditMode event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected internal virtual void FireAfterExitEditMode( System.EventArgs e )
		{
            System.EventHandler handler = (System.EventHandler)this.Events[UltraDateTimeEditor.EVENT_AFTEREXITEDITMODE];

			if (handler != null)
				handler(this, e);

		}

		#endregion // ControlEditEventHandlers

		#region EventHandlerProperties

		/// <summary>
		/// Returns the BeforeEnterEditMode event delegate for this control.  (PM 12/18/01)
		/// </summary>
		protected System.ComponentModel.CancelEventHandler BeforeEnterEditModeEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.beforeEnterEditModeEventHandler == null)
						this.beforeEnterEditModeEventHandler = new System.ComponentModel.CancelEventHandler( this.OnBeforeEnterEditMode );

				return this.beforeEnterEditModeEventHandler;
			}
		}

		/// <summary>
		/// Returns the BeforeExitEditMode event delegate for this control.  (PM 12/18/01)
		/// </summary>
		protected BeforeExitEditModeEventHandler BeforeExitEditModeEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.beforeExitEditModeEventHandler == null)
						this.beforeExitEditModeEventHandler = new BeforeExitEditModeEventHandler( this.OnBeforeExitEditMode );

				return this.beforeExitEditModeEventHandler;
			}
		}

		/// <summary>
		/// Returns the AfterEnterEditMode event delegate for this control.  (PM 12/18/01)
		/// </summary>
		protected System.EventHandler AfterEnterEditModeEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.afterEnterEditModeEventHandler == null)
						this.afterEnterEditModeEventHandler = new System.EventHandler( this.OnAfterEnterEditMode );

				return this.afterEnterEditModeEventHandler;
			}
		}

		/// <summary>
		/// Returns the AfterExitEditMode event delegate for this control.  (PM 12/18/01)
		/// </summary>
		protected System.EventHandler AfterExitEditModeEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.afterExitEditModeEventHandler == null)
						this.afterExitEditModeEventHandler = new System.EventHandler( this.OnAfterExitEditMode );

				return this.afterExitEditModeEventHandler;
			}
		}

		/// <summary>
		/// Returns the BeforeDropDown event delegate for this control.  (PM 12/18/01)
		/// </summary>
        protected System.ComponentModel.CancelEventHandler BeforeDropDownEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.beforeDropDownEventHandler == null)
						this.beforeDropDownEventHandler = new System.ComponentModel.CancelEventHandler( this.OnBeforeDropDown );

				return this.beforeDropDownEventHandler;
			}
		}

		/// <summary>
		/// Returns the AfterDropDown event delegate for this control.  (PM 12/18/01)
		/// </summary>
        protected System.EventHandler AfterDropDownEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.afterDropDownEventHandler == null)
						this.afterDropDownEventHandler = new System.EventHandler( this.OnAfterDropDown );

				return this.afterDropDownEventHandler;
			}
		}

		/// <summary>
		/// Returns the AfterCloseUp event delegate for this control.  (PM 12/18/01)
		/// </summary>
        protected System.EventHandler AfterCloseUpEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.afterCloseUpEventHandler == null)
						this.afterCloseUpEventHandler = new System.EventHandler( this.OnAfterCloseUp );

				return this.afterCloseUpEventHandler;
			}
		}
		#endregion // EventHandlerProperties

		#region OnBeforeEnterEditMode

		/// <summary>
		/// Called when the control is about to enter EditMode.  For internal use only.
		/// </summary>
		/// <param name="sender">The object initiating the event.</param>
		/// <param name="args">Event arguments</param>
        private void OnBeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs args)
        {
			this.OnBeforeEnterEditMode( args );
        }

		/// <summary>
		/// Called when the control is about to enter EditMode. Calls FireBeforeEnterEditMode.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnBeforeEnterEditMode(System.ComponentModel.CancelEventArgs args)
		{
			this.FireBeforeEnterEditMode( args );
		}

		#endregion // OnBeforeEnterEditMode

		#region OnBeforeExitEditMode

		/// <summary>
		/// Called when the control is about to exit EditMode.  For internal use only.
		/// </summary>
		/// <param name="sender">The object initiating the event.</param>
		/// <param name="args">Event arguments</param>
		private void OnBeforeExitEditMode(object sender, BeforeExitEditModeEventArgs args)
		{
			this.OnBeforeExitEditMode( args );

			if ( ! args.Cancel )
				this.ApplyCachedTextSelection( sender as EmbeddableEditorBase, false );
		}
        
		/// <summary>
		/// Called when the control is about to exit EditMode.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnBeforeExitEditMode(BeforeExitEditModeEventArgs args)
		{
			// JJD 11/21/01
			// Ignore focus loss if we need to stay in edit mode
			if ( this.AlwaysInEditMode )
			{
				args.Cancel = true;
				return;
			}
            
			this.FireBeforeExitEditMode(args);

			// Captured before edit mode ends, so AutoCorrectDate can still tell whether the last
			// edit was valid after the editor has left edit mode.
			this.wasDateValidWhenLastExitingEditMode = this.DateTimeEditor.IsValid;
		}
        #endregion // OnBeforeExitEditMode

		#region OnAfterEnterEditMode

		/// <summary>
		/// Called when the control is has entered EditMode.  For internal use only.
		/// </summary>
		/// <param name="sender">The object initiating the event.</param>
		/// <param name="args">Event arguments</param>
        private void OnAfterEnterEditMode(object sender, System.EventArgs args)
        {
			// SSP 12/17/04 - Optimizations
			// 
			this.ApplyCachedTextSelection( sender as EmbeddableEditorBase, true );

			this.OnAfterEnterEditMode( args );
        }
        
		/// <summary>
		/// Called when the control has entered EditMode.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnAfterEnterEditMode(System.EventArgs args)
		{
			this.FireAfterEnterEditMode(args);
		}
        #endregion // OnAfterEnterEditMode

        #region OnAfterExitEditMode

		/// <summary>
		/// Called when the control has exited EditMode.  For internal use only.
		/// </summary>
		/// <param name="sender">The object initiating the event.</param>
		/// <param name="args">Event arguments</param>
        private void OnAfterExitEditMode(object sender, System.EventArgs args)
        {
			this.OnAfterExitEditMode( args );
		}
        
		/// <summary>
		/// Called when the control has exited EditMode.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnAfterExitEditMode(System.EventArgs args)
		{
			this.FireAfterExitEditMode(args);
        }
        #endregion
        #endregion // EditMode

		#region Key Events
        
        #region EditorKeyEventHandlerProperties

		/// <summary>
		/// Returns the KeyDown event delegate for the embedded date/time editor.
		/// </summary>
		protected System.Windows.Forms.KeyEventHandler EditorKeyDownEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.editorKeyDownEventHandler == null)
						this.editorKeyDownEventHandler = new System.Windows.Forms.KeyEventHandler( this.OnEditorKeyDown );

				return this.editorKeyDownEventHandler;
			}
		}

		/// <summary>
		/// Returns the KeyPress event delegate for the embedded date/time editor.
		/// </summary>
		protected System.Windows.Forms.KeyPressEventHandler EditorKeyPressEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.editorKeyPressEventHandler == null)
						this.editorKeyPressEventHandler = new System.Windows.Forms.KeyPressEventHandler( this.OnEditorKeyPress );

				return this.editorKeyPressEventHandler;
			}
		}

		/// <summary>
		/// Returns the KeyUp event delegate for the embedded date/time editor.
		/// </summary>
		protected System.Windows.Forms.KeyEventHandler EditorKeyUpEventHandler
		{
			get
			{
                // MD 8/1/07 - 7.3 Performance
                // Cache delegates
                if (this.editorKeyUpEventHandler == null)
						this.editorKeyUpEventHandler = new System.Windows.Forms.KeyEventHandler( this.OnEditorKeyUp );

				return this.editorKeyUpEventHandler;
			}
		}
		#endregion EditorKeyEventHandlerProperties

		#region OnEditorKeyDown

        private void OnEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs args)
        {
			this.OnEditorKeyDown( args );
        }

		/// <summary>
		/// Called when a key has been pressed in the embedded date/time editor.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnEditorKeyDown(System.Windows.Forms.KeyEventArgs args)
		{
			// Tab closes an open calendar, then moves focus itself and marks the key handled,
			// because the embedded editor would otherwise consume it.
			if ( args.KeyData == Keys.Tab || args.KeyData == ( Keys.Tab | Keys.Shift ) )
			{
				if ( this.DateTimeEditor.IsDroppedDown )
					this.CloseUp();

				bool forward = true;
				// if shift is held down 
				// move backwards
				if ( ( ModifierKeys & Keys.Shift ) == Keys.Shift )
					forward = false;

                this.SetFocusToNextControl( forward );
				args.Handled = true;
			}

			// The key is still passed on to the control's KeyDown, so user handlers see Tab with
			// Handled already true.
			this.OnKeyDown(args);
		}

		#endregion // OnEditorKeyDown

		#region OnEditorKeyPress

        private void OnEditorKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs args)
        {
            this.OnEditorKeyPress(args);
        }

		/// <summary>
		/// Called when a key has been pressed in the embedded date/time editor.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnEditorKeyPress(System.Windows.Forms.KeyPressEventArgs args)
		{
			this.OnKeyPress(args);
		}

		#endregion // OnEditorKeyPress

		#region OnEditorKeyUp

        private void OnEditorKeyUp(object sender, System.Windows.Forms.KeyEventArgs args)
        {
            this.OnEditorKeyUp(args);
        }

		/// <summary>
		/// Called when a key has been released in the embedded date/time editor.
		/// </summary>
		/// <param name="args">Event arguments</param>
		protected virtual void OnEditorKeyUp(System.Windows.Forms.KeyEventArgs args)
		{
			this.OnKeyUp(args);
		}

		#endregion // OnEditorKeyUp

		#endregion // Key Events


		#region ControlEditor Reconcile

		#region About

		/// <summary>
		/// Provides access to the About Dialog for Infragistics controls. In design mode this property has an ellipsis button("...") that displays
		/// the dialog at design time.
		/// </summary>
		/// <seealso cref="AboutDialogEditor"/>
		[ DesignOnly(true),
            Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor)),
		    ParenthesizePropertyName(true),
            EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), 
            LocalizedCategory("LC_Design"), LocalizedDescription("LD_UltraDateTimeEditor_P_About")]
        public object About
        {
            get{ return null; }
        }
		#endregion // About

		#region License

		/// <summary>
		/// Returns the UltraLicense for this component. Used by the licensing support to store the license keys
		/// </summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}
		#endregion // License

		#region BackColor

		/// <summary>
		/// The background color of the ultraeditor
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ), Browsable(false)]
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				// BackColor, ForeColor, BackgroundImage and Cursor are mirrored into Appearance,
				// which is what drawing resolves. Reading any of them creates the Appearance
				// holder.
				this.Appearance.BackColor = value;
			}
		}
		#endregion // BackColor

		#region BackgroundImage
		/// <summary>
		/// The background image of the ultra editor
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ), Browsable(false) ]
		public override System.Drawing.Image BackgroundImage 
		{ 
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
				this.Appearance.ImageBackground = value;
			}
		}
		#endregion // BackgroundImage

		#region ForeColor
		/// <summary>
		/// The foreground color of the embedded editor
		/// </summary>
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				this.Appearance.ForeColor = value;
			}
		}
		#endregion // ForeColor

		#region Cursor
		/// <summary>
		/// The cursor to use when the mouse pointer is over the embedded editor's client area.
		/// </summary>
		[ Browsable(false), EditorBrowsable( EditorBrowsableState.Never ) ]
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
				this.Appearance.Cursor = value;
			}
		}
		#endregion // Cursor

		#endregion // ControlEditor Reconcile

        #region Method Overrides

        #region GetEditor

        protected internal override EditorWithMask GetEditor()
        {
            return this.DateTimeEditor;
        }
        #endregion GetEditor
        
        #region GetMaskDisplayMode
        protected internal override MaskMode              GetMaskDisplayMode()
        {
            return this.MaskDisplayMode;
        }
        #endregion GetMaskDisplayMode
        
        #region GetNullable
        protected internal override bool                  GetNullable()
        {
            return this.Nullable;
        }
        #endregion GetNullable
        
        #region GetNullText
        protected internal override string                GetNullText()
        {
            return this.NullText;
        }
        #endregion GetNullText
        
        #region GetValue
        protected internal override object                GetValue()
        {
            return this.Value;
        }
        #endregion GetValue
        
        #region SetValue
        protected internal override void                  SetValue( object newVal )
        {
            this.Value = newVal;
        }
        #endregion SetValue
        
        #region GetUIElement
        protected internal override UIElement GetUIElement()
        {
            return this.UIElement;
        }
        #endregion GetUIElement

        #endregion Method Overrides

        #region Helper Methods
        /// <summary>
        /// This is the single range check for every path that stores dateTime, apart from
        /// OnValueChanged and the reset methods, which write the field directly.
        /// </summary>
        internal void InternalSetDateTime( System.DateTime newVal )
        {
            if ( newVal < this.MinDate || newVal > this.MaxDate )
            {
                string	errorDescription = Shared.SR.GetString("LER_UltraDateTimeEditor_DateTimeOutOfRange_Exception");

                throw new System.ArgumentException( errorDescription );
            }

            this.dateTime = newVal;
        }

        internal DateTime DefaultDateTime
        {
            get
            {
                // Today when it lies within MinDate–MaxDate, otherwise MinDate. For example, with
                // MinDate 2030-01-01 in 2025, the result is 2030-01-01.
                if ( System.DateTime.Today >= minDate && System.DateTime.Today <= maxDate )
                    return System.DateTime.Today;
                else
                    return minDate;
            }
        }

        #endregion // Helper Methods

        #region HasInternalEditor

        /// <summary>
        /// Indicates whether the internal editor has been created.
        /// </summary>
        protected override bool HasInternalEditor
        {
            get
            {
                return this.embeddableEditor != null;
            }
        }
        #endregion // HasInternalEditor
        
        #region ExternalEditor
        /// <summary>
        /// Returns the External editor, a copy of the embedded editor, used for display.
        /// </summary>
        protected override EmbeddableEditorButtonBase ExternalEditor
        {
            get
            {
                return this.DateTimeEditorCopy;
            }
        }
        #endregion // ExternalEditor

        #region HasExternalEditor

        /// <summary>
		/// Indicates whether the external editor has been created.
		/// </summary>
		protected override bool HasExternalEditor
		{
			get
			{
                return this.embeddableEditorCopy != null;
			}
		}
		#endregion // HasExternalEditor

        #region IEditType Members

        System.Type IEditType.EditType
        {
            get { return typeof(DateTime); }
        }

        #endregion

        #region CreateComponentRole

        /// <summary>
		/// Override allows us to return the correct type of control role for this derived editor control.
		/// </summary>
		/// <returns></returns>
        protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
		{
			return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraDateTimeEditor);
		}
		#endregion // CreateComponentRole
 
        #region DropDownStyle

        /// <summary>
		/// Determines whether or not the embedded editor will allow the user to type text into the calendar's textbox. Can also be set to DropDownList mode, which does not allow the user to type text.
		/// </summary>
		/// <seealso cref="DropDownStyle"/>
		/// <seealso cref="UltraCombo"/>
		/// <seealso cref="UltraDropDown"/>
		/// <seealso cref="UltraGrid"/>
		/// <seealso cref="UltraDropDownButton"/>
		/// <seealso cref="UltraTextEditor"/>
		[ LocalizedDescription("LD_UltraComboEditor_P_DropDownStyle"), LocalizedCategory("LC_Behavior") ]
		public virtual DropDownStyle DropDownStyle
		{
			get { return this.dropdownStyle; }

			set 
			{ 
				if ( this.dropdownStyle != value )
				{
					if ( !Enum.IsDefined( typeof( DropDownStyle ), value ))
					{   
						throw new InvalidEnumArgumentException("DropDownStyle",(int)value,typeof(DropDownStyle));
					}  
					
					this.dropdownStyle = value;

					// Edit mode is left so the new style is applied when the editor next enters
					// edit mode. The first argument is passed as true for that exit.
					if ( this.Editor.IsInEditMode == true )
					{
						this.Editor.ExitEditMode( true, true );
					}

					if( this.mainElement != null )
					{
						this.mainElement.DirtyChildElements( true );
					}        

					this.NotifyPropChange( PropertyID.DropDownStyle );
				}
			}
		}
		#endregion // DropDownStyle

        #region ResetDropDownStyle

        /// <summary>
		/// Reset the DropDownStyle value to the default (DropDown).
		/// </summary>
		/// <seealso cref="DropDownStyle"/>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetDropDownStyle()
		{
			this.DropDownStyle = DropDownStyle.DropDown;
		}

		#endregion // ResetDropDownStyle

        #region ShouldSerializeDropDownStyle

        /// <summary>
		/// Returns true if the DropDownStyle property has been changed from its default value.
		/// </summary>
		protected bool ShouldSerializeDropDownStyle() 
		{
			return ( this.dropdownStyle != defaultDropDownStyle );
		}
		#endregion // ShouldSerializeDropDownStyle

        #region ResolveSelectedTextAppearance

        internal bool ResolveSelectedTextAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( ref appearance, ref requestedProps );

            // Highlight colors apply only to a focused, closed, non-Default-style editor that is
            // not drawn in the WindowsVista style. Returns false whenever they were not applied.
            if (!this.Focused || this.DropDownStyle == DropDownStyle.Default || this.DateTimeEditor.IsDroppedDown ||
                this.DisplayStyleResolved == EmbeddableElementDisplayStyle.WindowsVista)
            {
                return false;
            }

			appearance.BackColor = SystemColors.Highlight;
			requestedProps = requestedProps & ~AppearancePropFlags.BackColor;

			appearance.ForeColor = SystemColors.HighlightText;
			requestedProps = requestedProps & ~AppearancePropFlags.ForeColor;

			return true;
		}

        #endregion //ResolveSelectedTextAppearance

        #region SpinButtonIntervalSettings

        [ LocalizedDescription("LD_UltraNumericEditorBase_P_SpinButtonIntervalSettings") ] 
        [ LocalizedCategory("LC_Behavior")]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
        public SpinButtonIntervalSettings SpinButtonIntervalSettings
        {
            get 
            {    
                if (null == this.spinButtonIntervalSettings)
                {
                    this.spinButtonIntervalSettings = new SpinButtonIntervalSettings();
                    this.spinButtonIntervalSettings.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
                }

                return this.spinButtonIntervalSettings;
            }
        }

        protected bool ShouldSerializeSpinButtonIntervalSettings()
        {
            return this.spinButtonIntervalSettings != null ? this.spinButtonIntervalSettings.ShouldSerialize() : false;
        }


        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetSpinButtonIntervalSettings()
        {
            if (null != this.spinButtonIntervalSettings)
                this.spinButtonIntervalSettings.Reset();
        }

        /// <summary>
        /// Every editor created, the live one and the display copy, starts with the shared spin
        /// interval settings when they exist.
        /// </summary>
        protected override void OnEditorCreated(EmbeddableEditorBase editor, bool controlEditor)
        {
            base.OnEditorCreated(editor, controlEditor);

            EditorWithMask editWithMask = editor as EditorWithMask;

            if( editWithMask != null && this.spinButtonIntervalSettings != null )
                editWithMask.SpinButtonIntervalSettings.InitializeFrom( this.spinButtonIntervalSettings );
        }

        #endregion //SpinButtonIntervalSettings
    }
}
