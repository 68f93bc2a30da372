using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    ///  UltraCheckEditor is used to add optinal boolean data to your forms.
    /// </summary>
    [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
    [Designer("Infragistics.Win.UltraWinEditors.UltraCheckEditorDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner))]
    [DefaultEvent("CheckedChanged")]
    [DefaultProperty("Checked")]
    [DefaultBindingProperty("CheckedValue")]
    [ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraCheckEditor.png")]
    [LocalizedDescription("LD_UltraCheckEditor")]
    [LocalizedToolboxItem("UltraCheckEditor")]
    public class UltraCheckEditor : UltraControlBase, IProvidesEmbeddableEditor, Shared.IUltraLicensedComponent, System.ComponentModel.ISupportInitialize
    {
        #region Private Members

        private const System.Windows.Forms.CheckState defaultCheckState = System.Windows.Forms.CheckState.Unchecked;
        private const bool defaultChecked = false;
        private const System.Drawing.ContentAlignment defaultCheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
        private const EditCheckStyle defaultStyle = EditCheckStyle.Check;
        private const bool defaultThreeState = false;
        private const int DefaultElementPadding = 2;

        private bool isInitializing;

        // License checking
        private Shared.UltraLicense license = null;

        private System.ComponentModel.Container components = null;

        // for checkbox editor ownership
        private CheckEditor checkEditor;

        // Cache the seperate editor created for paste and file drag & drop
        //
        private CheckEditor providedEditor = null;

        // SUBOBJECT EVENTS
        //
        private Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

        private static readonly bool defaultUseMnemonics = false;

        private bool useMnemonics = defaultUseMnemonics;

        private object checkedValue = false;

        private System.Drawing.Color backColorInternal = System.Drawing.Color.Empty;

        private System.Drawing.Color transparentColor = System.Drawing.Color.Transparent;

        private AppearanceHolder appearanceHolder = null;

        private UltraCheckControlUIElement mainElement;
        private CheckControlOwnerInfo ownerInfo;

        // used to suppress default processing of mouse events
        // on new shell
        private EmbeddableMouseDownEventHandler editorMouseDownEventHandler;

        private static readonly object EVENT_BEFORECHECKSTATECHANGED = new object();
        private static readonly object EVENT_AFTERCHECKSTATECHANGED = new object();
        private static readonly object EVENT_VALIDATECHECKSTATE = new object();
        private static readonly object EVENT_CHECKEDCHANGED = new object();
        private static readonly object EVENT_CHECKEDVALUECHANGED = new object();
        private static readonly object EVENT_CHECKSTATECHANGED = new object();

        private static readonly int defaultControlWidth = 120;
        private static readonly int defaultControlHeight = 20;

        // Track previous value so we know whether 
        // the Checked property is changing.
        //
        private bool lastCheckedValue;

        private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;

        private System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
        private bool isEnteringEditMode;

        private GlyphStyle glyphStyle = GlyphStyle.Default;

        private GlyphInfoBase glyphInfo = null;

        private UltraCheckEditorUIAutomationStub ultraCheckEditorUIAutomationStub = null;
        #endregion // Private Members

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region Constructor
        /// <summary>
        /// UltraCheckEditor Constructor
        /// </summary>
        public UltraCheckEditor() : base()
        {
            // A missing license file is ignored, which leaves the license null.
            try
            {
                license = System.ComponentModel.LicenseManager.Validate(typeof(UltraCheckEditor), this) as Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException) { }


            // This lets BackColor accept transparent colors, such as the transparent values
            // SyncBackColor may resolve to.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);



            this.InitializeComponent();

        }
        #endregion Constructor

        #region HookIntoEditorMouseEvents


        internal void HookIntoEditorMouseEvents(EmbeddableUIElementBase element)
        {
            element.MouseDown += this.EditorMouseDownEventHandler;
        }

        private EmbeddableMouseDownEventHandler EditorMouseDownEventHandler
        {
            get
            {
                if (this.editorMouseDownEventHandler == null)
                {
                    this.editorMouseDownEventHandler = new EmbeddableMouseDownEventHandler(this.Editor_MouseDown);
                }

                return this.editorMouseDownEventHandler;
            }
        }

        /// <summary>
        /// Eating the message stops the embedded element's default mouse-down processing, because
        /// the control handles the mouse down itself.
        /// </summary>
        private void Editor_MouseDown(object sender, EmbeddableMouseDownEventArgs e)
        {
            // prevent embeddable mouse down processing from occuring on
            // the editor. we'll handle the mouse down ourselves
            e.EatMessage = true;
        }

        #endregion HookIntoEditorMouseEvents

        #region Base Class Overrides

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the UltraCheckEditor and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }

            // The editor handlers are removed before disposing the editor so that no callback
            // reaches this control during or after teardown. This runs whether or not disposing is
            // true.
            if (this.checkEditor != null)
            {
                this.checkEditor.BeforeCheckStateChanged -= new CheckEditor.BeforeCheckStateChangedHandler(this.CheckEditor_BeforeCheckChanged);
                this.checkEditor.AfterCheckStateChanged -= new CheckEditor.AfterCheckStateChangedHandler(this.CheckEditor_AfterCheckChanged);
                this.checkEditor.ValidateCheckState -= new CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);

                this.checkEditor.BeforeEnterEditMode -= new System.ComponentModel.CancelEventHandler(this.CheckEditor_BeforeEnterEditMode);
                this.checkEditor.AfterEnterEditMode -= new System.EventHandler(this.CheckEditor_AfterEnterEditMode);


                checkEditor.SubObjectPropChanged -= new Shared.SubObjectPropChangeEventHandler(this.CheckEditor_OnSubObjectPropChange);

                // Dispose the editor after removing the event handlers.
                //
                this.checkEditor.Dispose();
                this.checkEditor = null;
            }

            // The editor provided for paste and file drag & drop handling.
            //
            if (this.providedEditor != null)
            {
                this.providedEditor.Dispose();
                this.providedEditor = null;
            }

            if (this.mainElement != null)
            {
                this.mainElement.Dispose();
                this.mainElement = null;
            }

            base.Dispose(disposing);
        }
        #endregion Dispose

        #region OnGotFocus

        /// <summary>
        /// Occurs when the control gets input focus
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            // Set the focus to the CheckEditor.
            this.CheckEditor.Focus();

            base.OnGotFocus(e);
        }
        #endregion OnGotFocus

        #region OnPaint

        /// <summary>
        /// Raises the <see cref="Control.Paint"/> event.
        /// </summary>
        /// <param name="pe"><see cref="PaintEventArgs"/> object that contains the event data.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }


        #endregion OnPaint

        #region ControlUIElement

        // This one is used to display the contents of this control.
        //
        /// <summary>
        /// Returns the main element of the control
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                if (this.mainElement == null)
                {
                    this.mainElement = new UltraCheckControlUIElement(this);
                }

                return this.mainElement;
            }
        }

        #endregion ControlUIElement

        #region ProcessMnemonic

        /// <summary>
        /// Determines whether the specified character is a mnemonic of the control.
        /// </summary>
        /// <param name="ch">The character to check.</param>
        /// <returns>
        /// true if the specified character is a mnemonic of the control; otherwise, false.
        /// </returns>
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected override bool ProcessMnemonic(char ch)
        {
            // A mnemonic toggles the state only if focus could actually be taken. If Focus fails,
            // the character is reported as not handled.
            if (this.UseMnemonics && Control.IsMnemonic(ch, this.Text))
            {
                // Focus is taken before toggling so the state change happens on a focused control.
                if (this.Focus())
                {
                    this.DoCheck();
                    return true;
                }
                else
                    return false;
            }
            return base.ProcessMnemonic(ch);
        }
        #endregion ProcessMnemonic

        #region IsInputChar

        /// <summary>
        /// Determines whether a character is an input character that the control recognizes.
        /// </summary>
        /// <param name="charCode">The character to test.</param>
        /// <returns>true if the character should be sent directly to the control and not preprocessed; otherwise, false.</returns>
        protected override bool IsInputChar(char charCode)
        {
            // Alt combinations are left to preprocessing so they can reach mnemonic handling.
            // Every other character is delivered to the control directly.
            int modifierKeys = (int)Control.ModifierKeys;

            // If alt key is pressed, it could be an accelerator for the checkbox, so do not treat it as an input character.
            if ((modifierKeys & (int)(Keys.Alt)) == (int)(Keys.Alt))
                return false;

            return true;

        }
        #endregion IsInputChar

        #region OnEnabledChanged

        // Dirty the elements to update the appearance.
        //
        /// <summary>
        /// Overriden. Raises the EnabledChanged event
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (this.UIElement != null)
                this.UIElement.DirtyChildElements();
        }
        #endregion OnEnabledChanged

        #region BackColor

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        /// <value>A <see cref="T:System.Drawing.Color"/> that represents the background color of the control.</value>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // Assigning BackColor also stores it as the internal color, and SyncBackColor
                // recomputes the effective color from that value.
                this.BackColorInternal = value;
            }
        }

        #endregion BackColor

        #region OnCreateControl

        /// <summary>
        /// Overrided. Called after the control has been created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            this.SyncBackColor();
        }

        #endregion OnCreateControl

        #region OnChangeUICues

        /// <summary>
        /// Called when the focus or keyboard cues change. Raises the ChangeUICues event.
        /// </summary>
        /// <param name="e">An System.Windows.Forms.UICuesEventArgs that contains the event data. </param>
        protected override void OnChangeUICues(UICuesEventArgs e)
        {
            base.OnChangeUICues(e);

            // Call the DirtyChildElements only if the showKeyboard cues have changed. Otherwise
            // the control redraws when the focus changes even though focus rects are not shown.
            //
            if (e.ChangeKeyboard && this.ControlUIElement != null)
                this.ControlUIElement.DirtyChildElements(true);
        }

        #endregion OnChangeUICues

        #endregion // Base Class Overrides

        #region OwnerInfo

        /// <summary>
        /// Returns the OwnerInfo for this control (DocumentationRequired)
        /// </summary>
        internal EmbeddableEditorOwnerBase OwnerInfo
        {
            get
            {
                if (ownerInfo == null)
                {
                    ownerInfo = new CheckControlOwnerInfo(this);

                }
                return ownerInfo;
            }
        }

        #endregion OwnerInfo

        #region Editor

        /// <summary>
        /// Returns the editor used by the control
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EmbeddableEditorBase Editor
        {
            get
            {
                // This is used for the paste and 
                // file drag & drop handling. 
                //
                // See if we need to create our providedEditor (the editor that
                // would normally be internal)
                //
                if (this.providedEditor == null)
                {
                    this.providedEditor = this.CheckEditor.Clone(this.OwnerInfo) as CheckEditor;
                }

                return this.providedEditor;
            }
        }

        #endregion Editor

        #region IsDesignMode

        // Added property to determine if control is in design mode
        //
        internal bool IsDesignMode
        {
            get { return this.DesignMode; }
        }

        #endregion IsDesignMode

        #region CheckEditor

        internal CheckEditor CheckEditor
        {
            get
            {
                if (checkEditor == null)
                {
                    checkEditor = new CheckEditor();

                    // Hook into the appropriate events of the check editor. The events of the check
                    // editor are public events.
                    //
                    checkEditor.BeforeCheckStateChanged += new CheckEditor.BeforeCheckStateChangedHandler(this.CheckEditor_BeforeCheckChanged);
                    checkEditor.AfterCheckStateChanged += new CheckEditor.AfterCheckStateChangedHandler(this.CheckEditor_AfterCheckChanged);
                    checkEditor.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);

                    checkEditor.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.CheckEditor_BeforeEnterEditMode);
                    checkEditor.AfterEnterEditMode += new System.EventHandler(this.CheckEditor_AfterEnterEditMode);


                    // hook into the sub object prop change event
                    //
                    checkEditor.SubObjectPropChanged += new Shared.SubObjectPropChangeEventHandler(this.CheckEditor_OnSubObjectPropChange);
                }
                return checkEditor;
            }
        }

        #endregion CheckEditor

        #region ImageTransparentColorResolved

        internal Color ImageTransparentColorResolved
        {
            get
            {
                object colorObj;

                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ImageTransparentColor, out colorObj))
                {
                    colorObj = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.ImageTransparentColor, this.ImageTransparentColor, Color.Transparent, Color.Transparent);
                }

                return (Color)colorObj;
            }
        }

        #endregion ImageTransparentColorResolved

        #region ShouldShowKeyboardCues

        // Resolved property to tell if the UI sate is such that input focus and
        // borders should be drawn
        //
        internal bool ShouldShowKeyboardCues
        {
            get
            {
                return this.ShowKeyboardCues;
            }
        }

        #endregion ShouldShowKeyboardCues

        #region Text

        /// <summary>
        /// Gets or sets the text associated with the control.
        /// </summary>
        /// <value>The text associated with the control.</value>
        public override string Text
        {
            get
            {
                return this.CheckEditor.Text;
            }
            set
            {
                if (this.CheckEditor.Text == value)
                {
                    return;
                }

                string oldValue = this.CheckEditor.Text;

                this.CheckEditor.Text = value;
                this.SynchronizeEditorProperties();
                this.UpdateSize();
                this.ControlUIElement.DirtyChildElements(true);

                this.OnTextChanged(EventArgs.Empty);

                // The name-changed automation event is raised only after a provider has been
                // created, because the stub is built lazily on request.
                if (this.ultraCheckEditorUIAutomationStub != null)
                {
                    this.RaiseUIAutomationPropertyChangedEvent(
                        Infragistics.Win.UIAutomation.AutomationPropertyIds.NamePropertyId,
                        oldValue, value, this.ultraCheckEditorUIAutomationStub.Provider);
                }
            }
        }

        #endregion Text

        #region ThreeState

        /// <summary>
        /// Gets or sets a value indicating whether a checkbox allows three check states rather than two.
        /// </summary>
        /// <value>True if the checkbox is able to display three check states; otherwise false.</value>
        [
        LocalizedDescription("LD_UltraCheckEditor_P_ThreeState")
        , LocalizedCategory("LC_Appearance")
        , Bindable(false)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        , RefreshProperties(RefreshProperties.All)
        ]
        public bool ThreeState
        {
            get { return this.CheckEditor.ThreeState; }
            set
            {
                if (this.ThreeState == value)
                    return;

                this.CheckEditor.ThreeState = value;
                this.SynchronizeEditorProperties();
                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.ThreeState);
            }
        }

        #endregion ThreeState

        #region CheckState

        /// <summary>
        /// Gets or sets the current state of the checkbox.
        /// </summary>
        /// <value>One of the System.Windows.Forms.CheckState values.</value>
        [LocalizedDescription("LD_UltraCheckEditor_P_CheckState")
        , Bindable(true)
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        , RefreshProperties(RefreshProperties.All)
        ]
        public CheckState CheckState
        {
            get
            {
                // While the editor is in edit mode it holds the live state, so it is read from
                // there. During the enter-edit-mode window the editor may not have been loaded
                // yet, so the control's own field is used until AfterEnterEditMode clears the
                // flag.
                return (CheckEditor.IsInEditMode && !this.IsEnteringEditMode) ? this.CheckEditor.CheckState : this.checkState;
            }
            set
            {
                if (CheckState == value)
                    return;

                if (!Enum.IsDefined(typeof(CheckState), value))
                    throw new InvalidEnumArgumentException("CheckState", (int)value, typeof(CheckState));

                // Only tweak the editor if it's already in edit mode.
                //
                if (!this.CheckEditor.IsInEditMode)
                {
                    System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();

                    // Because we are maintaining our own properties rather than invoking those of the editor
                    // we need to raise this event ourseleves if there is a new value
                    if (value != this.checkState)
                    {
                        CheckEditor.BeforeCheckStateChangedHandler handler = (CheckEditor.BeforeCheckStateChangedHandler)this.Events[EVENT_BEFORECHECKSTATECHANGED];

                        if (handler != null)
                            handler(this, e);
                    }


                    if (!e.Cancel)
                        this.checkState = value;

                    // Because we are maintaining our own properties rather than invoking those of the editor
                    // we need to raise this event ourseleves
                    if (!e.Cancel)
                        this.AfterCheckChangedHelper(value, new EventArgs());
                }
                else
                {
                    // In edit mode the editor raises its own Before and After events, which are
                    // forwarded through CheckEditor_BeforeCheckChanged and
                    // CheckEditor_AfterCheckChanged.
                    this.CheckEditor.CheckState = value;
                }

                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.CheckState);
            }
        }

        #endregion CheckState

        #region Checked

        /// <summary>
        /// Gets or sets if the checkbox is in the checked state.
        /// </summary>
        /// <value>True if the state is not unchecked; otherwise false.</value>
        [LocalizedDescription("LD_UltraCheckEditor_P_Checked")
        , Bindable(true)
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        , RefreshProperties(RefreshProperties.All)
        ]
        public bool Checked
        {
            get
            {
                return ((this.CheckEditor.IsInEditMode ? this.CheckEditor.CheckState : this.checkState)
                    != System.Windows.Forms.CheckState.Unchecked);
            }
            set
            {
                if (this.Checked == value)
                    return;

                // This goes through the CheckState setter, so Before handlers can cancel it and
                // the usual events fire.
                if (value)
                    this.CheckState = CheckState.Checked;
                else
                    this.CheckState = CheckState.Unchecked;

                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.Checked);
            }
        }

        #endregion Checked

        #region CheckedValue

        /// <summary>
        /// The value that is bound to by the DataBinding section of the
        /// Data tab in Visual Studio Properties Window
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , Bindable(true)
        , EditorBrowsable(EditorBrowsableState.Never)
        , Browsable(false)
        ]
        public object CheckedValue
        {
            get
            {
                return this.CheckEditor.GetDataFilteredDestinationValue(
                    this.checkedValue, ConversionDirection.EditorToOwner, this.OwnerInfo, this);
            }
            set
            {
                // The incoming value first passes through the editor's data filter in the
                // owner-to-editor direction, so a DataFilter can turn custom stored values into
                // bool, CheckState or DBNull before validation.
                value = this.CheckEditor.GetDataFilteredDestinationValue(
                    value, ConversionDirection.OwnerToEditor, this.OwnerInfo, this);

                // This is a reference comparison on boxed objects, so two separately boxed equal
                // bools still count as different and go through the full set path.
                if (value != this.checkedValue)
                {
                    // Only bool, CheckState, DBNull and null are accepted. Anything else the
                    // filter leaves behind throws here.
                    if (!(value is bool) && value != DBNull.Value && null != value && !(value is CheckState))
                        throw new Exception(SR.GetString("LER_Exception_UltraCheckEditor_Invalid_CheckedValue"));

                    // Null is stored as DBNull, so the field never holds null once set through
                    // this path.
                    object newValue = value != null ? value : DBNull.Value;

                    // The state mapping is: a CheckState value is used as is, true becomes
                    // Checked, false becomes Unchecked, and DBNull or null becomes Indeterminate.
                    CheckState state = ((value is CheckState)
                        ?
                        (CheckState)value
                        :
                        (newValue is bool
                        ?
                        (bool)newValue
                        ? CheckState.Checked
                        : CheckState.Unchecked
                        : CheckState.Indeterminate));

                    this.CheckState = state;


                    // Set this.checkedValue only if CheckState property was
                    // successfully set with the new value.
                    //
                    if (this.CheckState == state)
                    {
                        this.checkedValue = newValue;

                        this.NotifyPropChange(PropertyID.CheckedValue);

                        if (this.UIElement != null)
                            this.UIElement.DirtyChildElements();
                    }
                }
            }
        }

        #endregion CheckedValue

        #region CheckAlign

        /// <summary>
        /// Gets or sets the alignment of the checkbox.
        /// </summary>
        /// <value>Any One of the System.Drawing.ContentAlignment values. The default value is System.Drawing.ContentAlignment.MiddleLeft.</value>
        [
        LocalizedDescription("LD_UltraCheckEditor_P_CheckAlign")
        , Bindable(false)
        , LocalizedCategory("LC_Behavior")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public System.Drawing.ContentAlignment CheckAlign
        {
            get { return this.CheckEditor.CheckAlign; }
            set
            {
                if (this.CheckAlign == value)
                    return;

                if (!Enum.IsDefined(typeof(System.Drawing.ContentAlignment), value))
                    throw new InvalidEnumArgumentException("CheckAlign", (int)value, typeof(System.Drawing.ContentAlignment));

                this.CheckEditor.CheckAlign = value;
                this.SynchronizeEditorProperties();
                this.UpdateSize();
                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.CheckAlign);
            }
        }

        #endregion CheckAlign

        #region Style

        /// <summary>
        /// Gets or sets the style of the checkbox.
        /// </summary>
        /// <value>Any One of the EditCheckStyle values. The default value is EditCheckStyle.Check.</value>
        [LocalizedDescription("LD_UltraCheckEditor_P_Style")
        , LocalizedCategory("LC_Behavior")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        , Bindable(false)
        ]
        public EditCheckStyle Style
        {
            get { return this.CheckEditor.Style; }
            set
            {
                if (this.Style == value)
                    return;

                if (!Enum.IsDefined(typeof(EditCheckStyle), value))
                    throw new InvalidEnumArgumentException("Style", (int)value, typeof(EditCheckStyle));

                this.CheckEditor.Style = value;
                this.SynchronizeEditorProperties();
                this.UpdateSize();
                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.Style);
            }
        }

        #endregion Style

        #region Appearance

        /// <summary>
        /// Appearance defines the visual details of the main body of a checkbox.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_P_Appearance")
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public AppearanceBase Appearance
        {
            get
            {
                if (this.appearanceHolder == null)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged +=
                        this.SubObjectPropChangeHandler;
                }

                return this.appearanceHolder.Appearance;
            }
            set
            {
                // The holder and its change subscription are created lazily. The setter runs when
                // no appearance exists yet, even if the value is the same.
                if (this.appearanceHolder == null ||
                     !this.appearanceHolder.HasAppearance ||
                     value != this.appearanceHolder.Appearance)
                {
                    if (this.appearanceHolder == null)
                    {
                        this.appearanceHolder = new AppearanceHolder();

                        // Listen for change notification from the
                        // appearance
                        this.appearanceHolder.SubObjectPropChanged +=
                            this.SubObjectPropChangeHandler;
                    }

                    this.appearanceHolder.Appearance = value;

                    this.SyncBackColor();

                    // Notify any objects listening to us that the property has changed
                    //
                    this.NotifyPropChange(CheckEditorPropertyIds.Appearance);
                }
            }
        }

        /// <summary>
        /// Returns true if an Appearance object has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , EditorBrowsable(EditorBrowsableState.Advanced)
        , Browsable(false)
        ]
        public bool HasAppearance
        {
            get
            {
                return this.appearanceHolder != null && this.appearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Returns true if a HotTrackingAppearance object has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Advanced)
        ]
        public bool HasHotTrackingAppearance
        {
            get { return this.CheckEditor.HasHotTrackingAppearance; }
        }

        /// <summary>
        /// Returns true if an IndeterminateAppearance object has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Advanced)
        ]
        public bool HasIndeterminateAppearance
        {
            get { return this.CheckEditor.HasIndeterminateAppearance; }
        }

        /// <summary>
        /// Returns true if a CheckedAppearance object has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , Browsable(false)
        , EditorBrowsable(EditorBrowsableState.Advanced)
        ]
        public bool HasCheckedAppearance
        {
            get { return this.CheckEditor.HasCheckedAppearance; }
        }

        /// <summary>
        /// Returns or sets the Appearance object that determines the format of the hot traked checked box
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_P_HotTrackingAppearance")
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public AppearanceBase HotTrackingAppearance
        {
            get { return this.CheckEditor.HotTrackingAppearance; }
            set
            {
                // Comparing against HotTrackingAppearance while none exists could create one, so
                // the Has check comes first. Assigning null when none exists is a no-op.
                if ((this.HasHotTrackingAppearance && this.HotTrackingAppearance == value) ||
                     (!this.HasHotTrackingAppearance && null == value))
                {
                    return;
                }

                this.CheckEditor.HotTrackingAppearance = value;

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.HotTrackingAppearance);
            }
        }

        #endregion Appearance

        #region ImageTransparentColor

        /// <summary>
        /// Returns or sets the value for transparent image color for the glyph images displayed in the control.
        /// </summary>
        /// <value>A <see cref="T:System.Drawing.Color"/> which defines the transparent color.</value>
        [
        LocalizedDescription("LD_UltraTextEditor_P_ImageTransparentColor")
        , LocalizedCategory("LC_Appearance")
        ]
        public Color ImageTransparentColor
        {
            get
            {
                return this.transparentColor;
            }

            set
            {
                if (value != this.transparentColor)
                {
                    this.transparentColor = value;
                    // Resolved values such as ImageTransparentColorResolved are cached per
                    // control, so the cache is cleared here or the old color would keep being
                    // used.
                    this.ControlUIElement.DirtyChildElements(true);

                    // Since in some cases this property value gets cached on the ControlUIElement
                    // dirty all the cached propert values.
                    //
                    StyleUtils.DirtyCachedPropertyVals(this);

                    // Notify any objects listening to us that the property has changed
                    //
                    this.NotifyPropChange(PropertyID.ImageTransparentColor);
                }
            }
        }
        #endregion // ImageTransparentColor

        #region CheckedAppearance

        /// <summary>
        /// Appearance defines the visual details of the checked checkbox.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_P_CheckedAppearance")
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public AppearanceBase CheckedAppearance
        {
            get { return this.CheckEditor.CheckedAppearance; }
            set
            {
                if ((this.HasCheckedAppearance && this.CheckedAppearance == value) ||
                     (!this.HasCheckedAppearance && null == value))
                    return;

                this.CheckEditor.CheckedAppearance = value;

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.CheckedAppearance);
            }
        }
        #endregion // CheckedAppearance

        #region IndeterminateAppearance

        /// <summary>
        /// Appearance defines the visual details of the indeterminate checkbox.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_P_IndeterminateAppearance")
        , LocalizedCategory("LC_Appearance")
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public AppearanceBase IndeterminateAppearance
        {
            get { return this.CheckEditor.IndeterminateAppearance; }
            set
            {
                if ((this.HasIndeterminateAppearance && this.IndeterminateAppearance == value) ||
                     (!this.HasIndeterminateAppearance && null == value))
                    return;

                this.CheckEditor.IndeterminateAppearance = value;

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.IndeterminateAppearance);
            }
        }
        #endregion // IndeterminateAppearance

        #region UseMnemonics

        /// <summary>
        /// Gets or sets a value indicating whether mnemonic processing should be enabled for the control.
        /// </summary>
        /// <value>
        /// True if mnemonic processing should be enabled for the control; otherwise, false. 
        /// The default is false.
        /// </value>
        [
        LocalizedDescription("LD_UltraCheckEditor_P_UseMnemonics")
        , LocalizedCategory("LC_Behavior")
        ]
        public bool UseMnemonics
        {
            get { return this.useMnemonics; }
            set
            {
                if (value != this.useMnemonics)
                {
                    this.useMnemonics = value;

                    this.NotifyPropChange(PropertyID.UseMnemonics);

                    if (this.UIElement != null)
                        this.UIElement.DirtyChildElements(true);
                }
            }
        }

        /// <summary>
        /// Returns true if the UseMnemonics property differs from its default value.
        /// <seealso cref="UseMnemonics"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeUseMnemonics()
        {
            return UseMnemonics != UltraCheckEditor.defaultUseMnemonics;
        }

        /// <summary>
        /// Resets the UseMnemonics property to its default value: False.
        /// <seealso cref="UseMnemonics"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetUseMnemonics()
        {
            this.UseMnemonics = UltraCheckEditor.defaultUseMnemonics;
        }
        #endregion UseMnemonics

        #region ButtonStyle

        /// <summary>
        /// Gets or sets the border style used when the checkbox style is set to CheckEditStyle.Button.
        /// </summary>
        /// <value>
        /// Determines a UIElementButtonStyle. Default is UIElementButtonStyle.Default
        /// </value>
        /// <seealso cref="EditCheckStyle"/>
        /// <seealso cref="UIElementButtonStyle"/>
        [
        LocalizedDescription("LD_UltraCheckEditor_P_ButtonStyle")
        , LocalizedCategory("LC_Appearance")
        , DefaultValue(UIElementButtonStyle.Default)
        ]
        public UIElementButtonStyle ButtonStyle
        {
            get { return this.buttonStyle; }
            set
            {
                if (this.buttonStyle != value)
                {
                    if (!Enum.IsDefined(typeof(UIElementButtonStyle), value))
                        throw new InvalidEnumArgumentException("ButtonStyle", (int)value, typeof(UIElementButtonStyle));

                    // Elements are dirtied only once the handle exists. Before that, the first
                    // layout reads the new value.
                    this.buttonStyle = value;

                    // if we are already created then dirty our elements
                    //
                    if (this.IsHandleCreated)
                        this.UIElement.DirtyChildElements();

                    this.NotifyPropChange(PropertyID.ButtonStyle);
                }
            }
        }

        /// <summary>
        /// Returns ButtonStyle resolved with not attempt to create a
        /// defaul value for ButtonBorderStyle.Inherit ( it is fully resolved )
        /// </summary>
        [
        Browsable(false)
        , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public UIElementButtonStyle ButtonStyleResolved
        {
            get
            {
                return StyleUtils.GetResolvedButtonStyle(this,
                    StyleUtils.GetMainRole(this), this.buttonStyle, UIElementButtonStyle.Button);
            }
        }
        #endregion // ButtonStyle

        #region BackColorInternal

        /// <summary>
        /// Returns or sets the back color.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [ EditorBrowsable(EditorBrowsableState.Never), Browsable(false)
        , DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
        ]
        public System.Drawing.Color BackColorInternal
        {
            get
            {
                return this.backColorInternal;
            }
            set
            {
                if (value != this.backColorInternal)
                {
                    this.backColorInternal = value;
                    this.SyncBackColor();
                }
            }
        }
        #endregion // BackColorInternal

        #region ResolveAppearance methods

        /// <summary>
        /// For internal use only (uses the appearance of the Default state). Resolves appearance from
        /// all providers and merges into the specified AppearanceData object. Works by calling MergeData
        /// methods.
        /// </summary>
        public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.ResolveAppearance(ref appearance, ref requestedProps, this.CheckState);
        }

        /// <summary>
        /// For internal use only (uses the appearance of the given check state). Resolves appearance 
        /// from all providers and merges into the specified AppearanceData object. Works by calling MergeData
        /// methods.
        /// </summary>
        public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, System.Windows.Forms.CheckState checkState)
        {
            if (requestedProps != 0)
            {
                // The state-specific appearance is merged first, so for a Checked or Indeterminate
                // state its settings take priority over the style role and the main Appearance.
                if (checkState == System.Windows.Forms.CheckState.Checked && this.CheckEditor.HasCheckedAppearance)
                    this.CheckEditor.CheckedAppearance.MergeData(ref appearance, ref requestedProps);
                else if (checkState == System.Windows.Forms.CheckState.Indeterminate && this.CheckEditor.HasIndeterminateAppearance)
                    this.CheckEditor.IndeterminateAppearance.MergeData(ref appearance, ref requestedProps);
            }

            // The resolution order decides whether the application style role is applied before
            // the control's appearance, after it, or not at all.
            Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo = StyleUtils.GetResolutionOrder(this);
            Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetMainRole(this);

            if (orderInfo.UseStyleBefore && role != null)
                role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);




            if (requestedProps != 0 && this.HasAppearance && orderInfo.UseControlInfo)
                this.Appearance.MergeData(ref appearance, ref requestedProps);

            if (orderInfo.UseStyleAfter && role != null)
                role.ResolveAppearance(ref appearance, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal);

            // If the text vertical alignment has not been set,
            // align the text to the middle.
            if ((requestedProps & AppearancePropFlags.TextVAlign) > 0
                && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }
        }

        #endregion // ResolveAppearance methods

        #region SubObjectPropChangeHandler
        // SUBOBJECT EVENTS
        //
        /// <summary>
        /// Used to get/create the SubObjectPropChangeHandler event handler
        /// </summary>
        protected Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                // A subobject has been changed
                if (this.subObjectPropChangeHandler == null)
                    this.subObjectPropChangeHandler = new Shared.SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

                return this.subObjectPropChangeHandler;
            }
        }

        /// <summary>
        /// Called when a sub object has been changed
        /// </summary>
        /// <param name="propChangeInfo">The PropChangeInfo for the the changes made to the subobject(s)</param>
        protected void OnSubObjectPropChanged(Shared.PropChangeInfo propChangeInfo)
        {
            // Make sure the control is created
            //
            if (!this.Created)
                return;

            CheckEditorPropertyIds propId = CheckEditorPropertyIds.Appearance;

            // Only changes coming from this control's own root appearance are handled. Any other
            // source returns without notifying listeners.
            if ((this.HasAppearance) &&
                (propChangeInfo.Source == this.appearanceHolder.RootAppearance))
            {
                propId = CheckEditorPropertyIds.Appearance;

                // Update size since the size may need to be changed.
                //
                this.UpdateSize();

                this.ControlUIElement.DirtyChildElements();
            }
            else
                return;

            this.NotifyPropChange(propId, propChangeInfo);
        }

        #endregion // SubObjectPropChangeHandler

        #region CreateComponentRole

        /// <summary>
        /// Returns the component role for this control.
        /// </summary>
        /// <returns>Control's component role.</returns>
        protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraCheckEditor);
        }

        #endregion // CreateComponentRole

        #region SynchronizeEditorProperties

        /// <summary>
        /// Calling this creates the provided editor through the Editor getter if it does not exist
        /// yet. Only CheckAlign, ThreeState, Style and Text are copied; check state and appearances
        /// are not.
        /// </summary>
        internal void SynchronizeEditorProperties()
        {
            // Synchronize the provided editor so it reflects
            // this control.
            //
            CheckEditor editor = this.Editor as CheckEditor;

            if (editor == null)
                return;

            editor.CheckAlign = this.CheckEditor.CheckAlign;
            editor.ThreeState = this.CheckEditor.ThreeState;
            editor.Style = this.CheckEditor.Style;
            editor.Text = this.CheckEditor.Text;
        }

        #endregion // SynchronizeEditorProperties

        #region Private/Internal Methods

        #region DoCheck

        internal void DoCheck()
        {
            // The click and mnemonic cycle is: Unchecked to Checked, Indeterminate to Unchecked, and
            // Checked to Indeterminate when ThreeState is on, otherwise to Unchecked. Each step
            // goes through the CheckState setter, so Before handlers can cancel it.
            if (CheckState.Unchecked == this.CheckState)
                this.CheckState = CheckState.Checked;
            else if (CheckState.Indeterminate == this.CheckState)
                this.CheckState = CheckState.Unchecked;
            else if (this.ThreeState)
                this.CheckState = CheckState.Indeterminate;
            else
                this.CheckState = CheckState.Unchecked;
        }
        #endregion // DoCheck

        #region OnAppStyleChanged

        internal void OnAppStyleChanged()
        {
            this.SyncBackColor();
        }
        #endregion // OnAppStyleChanged

        #region CheckEditor_OnSubObjectPropChange

        private void CheckEditor_OnSubObjectPropChange(Shared.PropChangeInfo propChangeInfo)
        {
            if (this.IsHandleCreated)
                this.Invalidate();

            this.NotifyPropChange(propChangeInfo.PropId, propChangeInfo.Trigger);
        }

        #endregion CheckEditor_OnSubObjectPropChange

        #region CheckEditor_BeforeCheckChanged

        private void CheckEditor_BeforeCheckChanged(object sender, CancelEventArgs e)
        {
            CheckEditor.BeforeCheckStateChangedHandler handler = (CheckEditor.BeforeCheckStateChangedHandler)this.Events[EVENT_BEFORECHECKSTATECHANGED];
            if (handler != null)
                handler(this, e);
        }
        #endregion CheckEditor_BeforeCheckChanged

        #region CheckEditor_AfterCheckChanged

        /// <summary>
        /// This is the shared after-change path for both the control-held and the editor-held
        /// state. The field is written first, so the Checked and CheckState reads below see the new
        /// value.
        /// </summary>
        private void AfterCheckChangedHelper(CheckState newVal, EventArgs e)
        {
            // Because this is maintaining our own checkstate rather than using that
            // from the editor we need to set our state here
            this.checkState = newVal;

            // Fire corresponding state class events
            //
            CheckEditor.AfterCheckStateChangedHandler handler = (CheckEditor.AfterCheckStateChangedHandler)this.Events[EVENT_AFTERCHECKSTATECHANGED];
            if (handler != null)
                handler(this, e);

            // Also call the On.. method for the corresponding event
            //
            this.OnCheckStateChanged();

            // Only fire the CheckedChanged event if the Checked 
            // value has actually changed.
            if (this.lastCheckedValue != this.Checked)
                this.OnCheckedChanged();

            this.lastCheckedValue = this.Checked;

            // checkedValue is rebuilt from the state, so after any change it holds exactly DBNull,
            // true or false. A CheckState value assigned through CheckedValue is replaced by its
            // bool or DBNull form here.
            switch (this.CheckState)
            {
                case CheckState.Indeterminate:

                    // Set the checkedValue to DBNull for the indeterminate state.
                    // 
                    this.checkedValue = DBNull.Value;
                    break;

                case CheckState.Checked:
                    this.checkedValue = true;
                    break;

                default: // CheckState.UnChecked
                    this.checkedValue = false;
                    break;
            }

            // CheckedValueChanged is raised on every state change, even when the stored value ends
            // up equal to the previous one.
            this.OnCheckedValueChanged();
        }

        private void CheckEditor_AfterCheckChanged(object sender, EventArgs e)
        {
            this.AfterCheckChangedHelper(this.CheckEditor.CheckState, e);
        }
        #endregion CheckEditor_AfterCheckChanged

        #region CheckEditor_ValidateCheckState

        private void CheckEditor_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            CheckEditor.ValidateCheckStateHandler handler = (CheckEditor.ValidateCheckStateHandler)this.Events[EVENT_VALIDATECHECKSTATE];
            if (handler != null)
                handler(this, e);
        }
        #endregion //CheckEditor_ValidateCheckState

        #endregion // Private/Internal Methods

        #region Events

            #region BeforeCheckStateChanged

        /// <summary>
        /// Occurs before the check state changes and allows the change to be cancelled.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_BeforeCheckStateChanged")]
        public event CheckEditor.BeforeCheckStateChangedHandler BeforeCheckStateChanged
        {
            add { this.Events.AddHandler(EVENT_BEFORECHECKSTATECHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_BEFORECHECKSTATECHANGED, value); }
        }

        #endregion BeforeCheckStateChanged

            #region AfterCheckStateChanged

        /// <summary>
        /// Occurs after the check state has changed.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_AfterCheckStateChanged")]
        public event CheckEditor.AfterCheckStateChangedHandler AfterCheckStateChanged
        {
            add { this.Events.AddHandler(EVENT_AFTERCHECKSTATECHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_AFTERCHECKSTATECHANGED, value); }
        }

        #endregion AfterCheckStateChanged

            #region ValidateCheckState

        /// <summary>
        /// Occurs when the editor needs to know if the value is valid.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_ValidateCheckState")]
        public event CheckEditor.ValidateCheckStateHandler ValidateCheckState
        {
            add { this.Events.AddHandler(EVENT_VALIDATECHECKSTATE, value); }
            remove { this.Events.RemoveHandler(EVENT_VALIDATECHECKSTATE, value); }
        }
        #endregion ValidateCheckState

            #region CheckedChanged

        /// <summary>
        /// Occurs when the value of the Checked property has changed.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_CheckedChanged")]
        public event System.EventHandler CheckedChanged
        {
            add { this.Events.AddHandler(EVENT_CHECKEDCHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_CHECKEDCHANGED, value); }
        }
        #endregion CheckedChanged

        /// <summary>
        /// Occurs when the value of the CheckedValue property has changed.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_CheckedValueChanged")]
        public event System.EventHandler CheckedValueChanged
        {
            add { this.Events.AddHandler(EVENT_CHECKEDVALUECHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_CHECKEDVALUECHANGED, value); }
        }

            #region CheckStateChanged

        /// <summary>
        /// Occurs after the check state or the value of the Checked property have changed.
        /// </summary>
        [LocalizedDescription("LD_UltraCheckEditor_E_AfterCheckStateChanged")]
        public event System.EventHandler CheckStateChanged
        {
            add { this.Events.AddHandler(EVENT_CHECKSTATECHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_CHECKSTATECHANGED, value); }
        }

        #endregion CheckStateChanged

        /// <summary>
        /// Raises the CheckStateChanged event.
        /// </summary>
        protected virtual void OnCheckStateChanged()
        {
            EventHandler handler = (EventHandler)this.Events[EVENT_CHECKSTATECHANGED];
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Raises the CheckedChanged event.
        /// </summary>
        protected virtual void OnCheckedChanged()
        {
            EventHandler handler = (EventHandler)this.Events[EVENT_CHECKEDCHANGED];
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Raises the CheckedValueChanged event.
        /// </summary>
        protected virtual void OnCheckedValueChanged()
        {
            EventHandler handler = (EventHandler)this.Events[EVENT_CHECKEDVALUECHANGED];
            if (handler != null)
                handler(this, System.EventArgs.Empty);
        }

        #endregion // Events

        #region Serialization/Deserialization/Attributes
        #region Serialization/Deserialization

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCheckState()
        {
            // These ShouldSerialize methods compare against the defaults declared in the constants
            // at the top, for example Unchecked, MiddleLeft and Check.
            return (this.CheckState != CheckState.Unchecked);
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCheckAlign()
        {
            return (this.CheckAlign != ContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeChecked()
        {
            return this.Checked;
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeStyle()
        {
            return (this.Style != EditCheckStyle.Check);
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeThreeState()
        {
            return this.ThreeState;
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeAppearance()
        {
            if (this.HasAppearance)
                return this.appearanceHolder.ShouldSerialize();

            return false;
        }

        /// <summary>
        /// For internal use only.
        /// Returns true if this AppearanceHolder object should be serialized.  This property
        /// is used by the Windows Form Designer to determine whether the Appearance should
        /// be serialized in the InitializeComponent call.  Typically
        /// used internally only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeHotTrackingAppearance()
        {
            return this.CheckEditor.ShouldSerializeHotTrackingAppearance();
        }

        /// <summary>
        /// For internal use only.
        /// Returns true if this AppearanceHolder object should be serialized.  This property
        /// is used by the Windows Form Designer to determine whether any appearances should
        /// be serialized in the InitializeComponent call.  Typically
        /// used internally only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCheckedAppearance()
        {
            return this.CheckEditor.ShouldSerializeCheckedAppearance();
        }

        /// <summary>
        /// For internal use only.
        /// Returns true if this AppearanceHolder object should be serialized.  This property
        /// is used by the Windows Form Designer to determine whether any appearances should
        /// be serialized in the InitializeComponent call.  Typically
        /// used internally only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeIndeterminateAppearance()
        {
            return this.CheckEditor.ShouldSerializeIndeterminateAppearance();
        }

        #endregion // Serialization/Deserialization

        #region Reset methods

        /// <summary>
        /// Resets the CheckState property to its default value: CheckState.Unchecked.
        /// <seealso cref="CheckState"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCheckState()
        {
            this.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Resets the CheckAlign property to its default value: CheckAlign.MiddleLeft.
        /// <seealso cref="CheckAlign"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCheckAlign()
        {
            this.CheckAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Returns true if ImageTransparentColor should be serialized
        /// </summary>
        protected bool ShouldSerializeImageTransparentColor()
        {
            return this.transparentColor != System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Resets the ImageTransparentColor property to its default value: Color.Transparent.
        /// <seealso cref="ImageTransparentColor"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetImageTransparentColor()
        {
            this.ImageTransparentColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Resets the Checked property to its default value: false.
        /// <seealso cref="Checked"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetChecked()
        {
            this.Checked = false;
        }

        /// <summary>
        /// Resets the Style property to its default value: EditCheckStyle.Check.
        /// <seealso cref="Style"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetStyle()
        {
            this.Style = EditCheckStyle.Check;
        }

        /// <summary>
        /// Resets the ThreeState property to its default value: false.
        /// <seealso cref="ThreeState"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetThreeState()
        {
            this.ThreeState = false;
        }

        /// <summary>
        /// Resets the Appearance property to its default.
        /// <seealso cref="Appearance"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            if (this.HasAppearance)
            {
                this.appearanceHolder.Reset();
                this.NotifyPropChange(CheckEditorPropertyIds.Appearance);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Resets the HotTrackingAppearance used to display the hot tracked check box.
        /// </summary>
        /// <seealso cref="HotTrackingAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHotTrackingAppearance()
        {
            if (this.HasHotTrackingAppearance)
            {
                this.CheckEditor.ResetHotTrackingAppearance();

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.HotTrackingAppearance);
            }
        }

        /// <summary>
        /// Resets the CheckedAppearance property.
        /// </summary>
        /// <seealso cref="CheckedAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCheckedAppearance()
        {
            if (this.HasCheckedAppearance)
            {
                this.CheckEditor.ResetCheckedAppearance();

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.CheckedAppearance);
            }
        }

        /// <summary>
        /// Resets the IndeterminateAppearance property.
        /// </summary>
        /// <seealso cref="IndeterminateAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetIndeterminateAppearance()
        {
            if (this.HasIndeterminateAppearance)
            {
                this.CheckEditor.ResetIndeterminateAppearance();

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.IndeterminateAppearance);
            }
        }


        #endregion //Reset methods

        #region IsInputKey

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            return this.CheckEditor.IsInputKey(keyData);
        }
        #endregion IsInputKey

        #region About

        /// <summary>
        /// Used to display about box for the UltraEditors assembly and getting its version.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , LocalizedDescription("LD_UltraCheckEditor_P_About")
        , LocalizedCategory("LC_Design")
        , EditorBrowsable(EditorBrowsableState.Never)
        , DesignOnly(true)
        , ParenthesizePropertyName(true)
        , Editor(typeof(Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))
        ]
        public object About
        {
            get { return null; }
        }

        #endregion About

        #region IUltraLicensedComponent namespace

        /// <summary>
        /// Interface implementation
        /// </summary>
        Shared.UltraLicense Shared.IUltraLicensedComponent.License
        {
            get { return this.license; }
        }


        #endregion Infragistics.Shared.IUltraLicensedComponent namespace

        /// <summary>
        /// Overrided. OnKeyUp
        /// </summary>
        /// <param name="e">EventArgs containing information about the key that was pressed.</param>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Raise OnKeyUp on the owner info as well.
            //
            if (this.CheckEditor.IsInputKey(e.KeyData))
                this.OwnerInfo.RaiseKeyUp(e);
        }
        #endregion // Serialization/Deserialization/Attributes

        #region Browsable
        // These properities are not supported for this control so manually flag
        // them as not being browsable.
        //

        #region ForeColor

        /// <summary>
        /// Returns or sets the foreground color for the control.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }
        #endregion //ForeColor	
	
        #region Font

        /// <summary>
        /// Returns or sets the Font object to be applied to the text displayed by the control.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; }
        }
        #endregion //Font	

        #region BackgroundImage

        /// <summary>
        /// Gets or sets the image that is displayed as the background of the control.
        /// </summary>
        /// <value>An Image that is displayed as the background of the control.</value>
        [Browsable( false), EditorBrowsable(EditorBrowsableState.Advanced)]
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

		#endregion BackgroundImage
        #region DefaultSize

        /// <summary>
        /// Gets a value indicating the default size of the control.
        /// </summary>
        protected override System.Drawing.Size DefaultSize
        {
            get 
            {
                return new System.Drawing.Size(UltraCheckEditor.defaultControlWidth, UltraCheckEditor.defaultControlHeight);
            }
        }
        #endregion //DefaultSize	
	
        #region UIElement

        // This property is required by the AppearanceManager
        //
        /// <summary>
        /// Returns the main ultraelement that this control display use.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        , Browsable(false)
        ]
        public UIElement UIElement
        {
            get { return this.ControlUIElement; }
        }

        #endregion //UIElement

        #endregion // Browsable

        #region CreateAccessibilityInstance

        /// <summary>
        /// Creates the accessibility object for the control.
        /// </summary>
        /// <returns>A new UltraCheckEditorAccessibleObject for this control.</returns>
        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new UltraCheckEditorAccessibleObject(this);
        }

        /// <summary>
        /// Specialized Accessible Object for a Check Editor.
        /// </summary>
        protected class UltraCheckEditorAccessibleObject : Control.ControlAccessibleObject
        {
            private AccessibleObject editor = null;

            /// <summary>
			/// Specialized Accessible Object for a Check Editor
            /// </summary>
            /// <param name="ownerControl"></param>
            public UltraCheckEditorAccessibleObject(UltraCheckEditor ownerControl)
                : base(ownerControl)
            {
            }

            /// <summary>
            /// Overridden.  Returns the role of this accessible object.
            /// </summary>
            public override AccessibleRole Role
            {
                get
                {
                    // Make it possible for the user to override the AccessibleRole of the control.
                    //
                    if (this.Owner.AccessibleRole != AccessibleRole.Default)
                        return this.Owner.AccessibleRole;

                    return AccessibleRole.CheckButton;
                }
            }

            /// <summary>
            /// Overridden. returns the child associated with a specified index.
            /// </summary>
            /// <param name="index">Index of a child. Index of 0 implies the editor</param>
            /// <returns>An AccessibleObject that represents the child object at the given index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                // Index 0 is the editor's accessible object, created once and cached. Other
                // indexes go to the base class, although GetChildCount reports one child.
                if (index == 0)
                {
                    if (null == this.editor)
                        this.editor = ((UltraCheckEditor)this.Owner).CheckEditor.CreateAccessibilityInstance(this, ((UltraCheckEditor)this.Owner).OwnerInfo, this.Owner);
                    return this.editor;
                }
                else
                    return base.GetChild(index);
            }

            /// <summary>
            /// Returns the total number of child objects.
            /// </summary>
            public override int GetChildCount()
            {
                return 1;
            }

            /// <summary>
            /// Gets the accessible state.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = base.State;

                    // Unchecked adds no flag. Checked maps to Checked and Indeterminate maps to
                    // Mixed.
                    switch (((UltraCheckEditor)this.Owner).CheckState)
                    {
                        case CheckState.Checked:
                            state |= AccessibleStates.Checked;
                            break;
                        case CheckState.Indeterminate:
                            state |= AccessibleStates.Mixed;
                            break;
                    }

                    return state;
                }
            }

			/// <summary>
			/// Returns the currently focused child. This method returns the currently focused control
			/// within the accessible object, this may be the AccessibleObject itself or a child AccessibleObject.
			/// </summary>
			/// <returns>The currently focused child.</returns>
            public override AccessibleObject GetFocused()
            {
                return this.GetChild(0).GetFocused();
            }

            /// <summary>
            /// Overridden. Name of the accessible object.
            /// </summary>
            public override string Name
            {
                get
                {
                    string val = base.Name;
                    // When no name is set on the control, the editor child's name is used.
                    if (val == null)
                        val = this.GetChild(0).Name;
                    return val;
                }

                set
                {
                    base.Name = value;
                }
            }
        }

		#endregion // CreateAccessibilityInstance

		#region Related to O2

		#region DataFilter

        /// <summary>
        /// Gets or sets the IEditorDataFilter derived object that allows you to customize conversion of values between the the control and underlying data store.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The object set to this property allows you to customize how
        /// values are supplied and obtained from the control when control's <b>Value</b> property
        /// is queried or set. The <see cref="IEditorDataFilter"/> derived object lets you to customize conversion of values 
        /// between the control and the underlying database or whatever underlying data store.
        /// </p>
        /// </remarks>
        /// <seealso cref="IEditorDataFilter"/>
        [LocalizedDescription("LD_UltraEditorControl_P_DataFilter")]
        [DefaultValue(null)]
        public new IEditorDataFilter DataFilter
        {
            get
            {
                // The filter is read from the provided editor. The setter keeps it equal to the
                // internal editor's filter.
                IEditorDataFilter result = this.Editor.DataFilter;
                return result;
            }

            set
            {
                // The check compares against the internal editor, but both the internal and the
                // provided editor receive the filter, so value conversion matches on either path.
                if (value == this.CheckEditor.DataFilter)
                    return;

                this.Editor.DataFilter = value;
                this.CheckEditor.DataFilter = value;

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.DataFilter);
            }
        }

		#endregion // DataFilter

		#region OnEditorAccessibleEventOccurred

        /// <summary>
        /// Called when the editor raises an accessibility event.
        /// </summary>
        /// <param name="eventId">The accessibility event that occurred.</param>
        protected internal virtual void OnEditorAccessibleEventOccurred(System.Windows.Forms.AccessibleEvents eventId)
        {
            // No accessibility notification is sent before the handle exists.
            if (!this.IsHandleCreated)
                return;

            // We need to send appropriate notification from accessibility perspective.
            // 
            switch (eventId)
            {
                case AccessibleEvents.Reorder:
                case AccessibleEvents.ValueChange:
                    this.AccessibilityNotifyClients(eventId, -1);

                    // A value change is also reported as a state change, and as a toggle-state
                    // change with the computed previous state and the current state.
                    if (eventId == AccessibleEvents.ValueChange)
                    {
                        this.AccessibilityNotifyClients(AccessibleEvents.StateChange, -1);

                        this.RaiseUIAutomationPropertyChangedEvent(
                            Infragistics.Win.UIAutomation.AutomationPropertyIds.TogglePatternToggleStatePropertyId,
                            Infragistics.Win.UIAutomation.Utilities.ConvertCheckStateToToggleState(this.UIAGetPreviousCheckState()),
                            Infragistics.Win.UIAutomation.Utilities.ConvertCheckStateToToggleState(this.CheckState), null);
                    }

                    break;
            }
        }

		#endregion // OnEditorAccessibleEventOccurred

        #region IsEnteringEditMode
        internal bool IsEnteringEditMode
        {
            get { return this.isEnteringEditMode; }
        }
        #endregion // IsEnteringEditMode

        #region Edit Mode Before/AfterEnterEditMode Handlers

        private void CheckEditor_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The flag stays set only if no earlier handler cancelled entering edit mode. It makes
            // the CheckState getter ignore the editor until AfterEnterEditMode runs.
            this.isEnteringEditMode = !e.Cancel;
        }

        private void CheckEditor_AfterEnterEditMode(object sender, EventArgs e)
        {
            this.isEnteringEditMode = false;
        }

        #endregion // Edit Mode Before/AfterEnterEditMode Handlers

        #endregion //Related to O2

		#region GlyphStyle

        /// <summary>
        /// Obsolete. Gets or sets a value indicating how the glyph is drawn. Use GlyphInfo property to do more powerful glyph customization.
        /// </summary>
		[Obsolete("The GlyphStyle property has been replaced by the GlyphInfo property.", false)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCheckEditor_P_GlyphStyle")]
        public GlyphStyle GlyphStyle
        {
            get
            {
                return this.glyphStyle;
            }
            set
            {
                if (this.glyphStyle == value)
                    return;

                this.glyphStyle = value;

                StyleUtils.DirtyCachedPropertyVals(this);

                this.ControlUIElement.DirtyChildElements(true);

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.GlyphStyle);

                // Setting GlyphStyle also sets GlyphInfo to the matching predefined glyph, and
                // Default resets it to null. A later GlyphInfo assignment overrides the style.
                switch (this.glyphStyle)
                {
                    case Infragistics.Win.GlyphStyle.Default:
                        this.ResetGlyphInfo();
                        break;
                    case Infragistics.Win.GlyphStyle.Standard:
                        this.GlyphInfo = UIElementDrawParams.StandardCheckBoxGlyphInfo;
                        break;
                    case Infragistics.Win.GlyphStyle.Office2007:
                        this.GlyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        protected bool ShouldSerializeGlyphStyle()
        {
            return this.glyphStyle != Infragistics.Win.GlyphStyle.Default;
        }

        /// <summary>
        /// Resets the GlyphStyle property to its default value: GlyphStyle.Default.
        /// <seealso cref="GlyphStyle"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetGlyphStyle()
        {
            this.GlyphStyle = Infragistics.Win.GlyphStyle.Default;
        }

        internal GlyphStyle GlyphStyleResolved
        {
            get
            {
                object val;
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.GlyphStyle, out val))
                    val = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.GlyphStyle, this.GlyphStyle, Infragistics.Win.GlyphStyle.Default, Infragistics.Win.GlyphStyle.Default);

                return (GlyphStyle)val;
            }
        }

		#endregion // GlyphStyle

		#region SyncBackColor

        /// <summary>
        /// The effective back color combines the app style role, the resolution order, the main
        /// Appearance and BackColorInternal. It is reapplied on creation, on Appearance changes and
        /// on app style changes.
        /// </summary>
        private void SyncBackColor()
        {
            base.BackColor = Utilities.ResolveControlBackColor(StyleUtils.GetRole(this, StyleUtils.Role.UltraCheckEditor),
                StyleUtils.GetResolutionOrder(this),
                this.HasAppearance ? this.Appearance : null,
                this.BackColorInternal);
        }

		#endregion // SyncBackColor

		#region GlyphInfo

        /// <summary>
        /// Allows you to customize the glyph.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Note that if GlyphInfo property is set to a non-null value, it will take precedence over the <see cref="GlyphStyle"/> property.
        /// </p>
        /// </remarks>
		[LocalizedDescription("LD_UltraCheckEditor_P_GlyphInfo")]
		[LocalizedCategory("LC_Appearance")]
        [Editor("Infragistics.Win.SupportDialogs.Glyphs.Design.CheckBoxGlyphInfoUITypeEditor, Infragistics4.Win.SupportDialogs.v16.2, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public GlyphInfoBase GlyphInfo
        {
            get
            {
                return this.glyphInfo;
            }
            set
            {
                if (this.glyphInfo == value)
                    return;

                this.glyphInfo = value;

                // The cached resolved glyph must be cleared before resizing, so UpdateSize
                // measures the new glyph.
                StyleUtils.DirtyCachedPropertyVals(this);

                // Update size if auto-size property is set
                //
                this.UpdateSize();

                this.ControlUIElement.DirtyChildElements( true );

                // Notify any objects listening to us that the property has changed
                //
                this.NotifyPropChange(PropertyID.GlyphInfo);
            }
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        protected bool ShouldSerializeGlyphInfo()
        {
            return this.glyphInfo != null;
        }

        /// <summary>
        /// Resets the GlyphInfo property to its default value: null.
        /// <seealso cref="GlyphInfo"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetGlyphInfo()
        {
            this.GlyphInfo = null;
        }

        internal GlyphInfoBase GlyphInfoResolved
        {
            get
            {
                object val;
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.CheckBoxGlyphInfo, out val))
                    val = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.CheckBoxGlyphInfo, this.GlyphInfo, null, null);

                // A GlyphInfo set on the control wins. Otherwise the glyph comes from
                // GlyphStyleResolved, and Default leaves it null so the element falls back to its
                // own glyph.
                if (null == val)
                {
					switch (this.GlyphStyleResolved)
                    {
                        case Infragistics.Win.GlyphStyle.Default:

                            // Don't cache anything
                            break;

                        case Infragistics.Win.GlyphStyle.Standard:
                            val = UIElementDrawParams.StandardCheckBoxGlyphInfo;
                            break;

                        case Infragistics.Win.GlyphStyle.Office2007:
                            val = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
                            break;
                    }
                }

                return (GlyphInfoBase)val;
            }
        }
        #endregion // GlyphInfo

        #region AutoSize

        /// <summary>
        /// Gets or sets a value that specifies whether the control can automatically be resized to fit its contents.
        /// </summary>
        /// <value>True if Control size is adjusted automatically to fit its contents</value>
        [ 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always)
        ]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                if (value == this.AutoSize)
                    return;

                // The manual size is saved before auto-sizing starts, so switching AutoSize off
                // can restore it.
                if (value)
					this.nonAutoSize = new Size( this.Size.Width,this.Size.Height);

                base.AutoSize = value;

                if (value)
                    this.UpdateSize();
                else
                {
                    // Size.Empty is (0,0), so the size is restored even when AutoSize was never
                    // switched on. In that case the control would be set to 0x0.
                    if ( this.nonAutoSize.Width >= 0 && this.nonAutoSize.Height >= 0 )
                        this.Size = this.nonAutoSize;
                }

                this.NotifyPropChange( PropertyID.AutoSize );
            }
        }

        private Size nonAutoSize = Size.Empty;

        /// <summary>
        /// Retrieves the size of a rectangular area into which control can be fitted.
        /// </summary>
        /// <param name="proposedSize">The custom-sized area for a control.</param>
        /// <returns>An ordered pair of type Size representing the width and height of a rectangle.</returns>
        public override System.Drawing.Size GetPreferredSize( System.Drawing.Size proposedSize )
        {
            if ( !this.AutoSize )
                return base.GetPreferredSize( proposedSize );


            // The measurement starts at -1 so that an image or text adds its size plus 4 padding.
            // For example, a 16x16 image gives width -1+20=19 and height 20.
            int height = -1;
            int width = -1;

            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.FontName | 
                AppearancePropFlags.Image | AppearancePropFlags.FontBold | AppearancePropFlags.FontItalic |
                AppearancePropFlags.FontUnderline | AppearancePropFlags.FontStrikeout | AppearancePropFlags.FontSize;
            this.ResolveAppearance( ref appData, ref flags );

            Font font = this.Font;
            Font resolvedFont = appData.CreateFont( font );
            if ( null != resolvedFont )
                font = resolvedFont;

            Image img = appData.GetImage( null );
            if ( null != img )
            {
                // The image height replaces -1 outright, while the width is added, so a later text
                // measurement can only extend the width.
                height = img.Height + 4;
                width += img.Width + 4;
            }

            if ( !String.IsNullOrEmpty( this.Text ) )
            {
                Graphics g = this.OwnerInfo.GetCachedGraphics( this );
                try
                {
                    SizeF sz = DrawUtility.MeasureString( g, this.Text, font, this.OwnerInfo, this );

                    Size sizeTxt = sz.ToSize( );

                    width += sizeTxt.Width + 4;
                    // Text width adds its own 4-pixel padding, and the height takes the larger of
                    // the image and the text. For example, 60x15 text after that image gives width
                    // 19+64=83 and height max(20,19)=20.
                    height = Math.Max( height, sizeTxt.Height + 4 );
                }
                finally
                {
                    // The resolved font is created only for this measurement, so it is disposed
                    // here. It is disposed only when text was measured, because this finally block
                    // sits inside the text branch.
                    if ( null != resolvedFont )
                        resolvedFont.Dispose();

                    this.OwnerInfo.ReleaseCachedGraphics( g );
                }
            }

            // the size of the button element depends on the style
            // and checkalignment
            if (this.Style == EditCheckStyle.Check)
            {
                Size glyphSize = UIElementDrawParams.CheckBoxGlyphInfo.GlyphSize;

                // The glyph size of the live embeddable element is preferred over the static
                // default when that element exists.
                if (null != this.ControlUIElement)
                {
                    EmbeddableUIElementBase elem = this.ControlUIElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
                    if (null != elem)
                        glyphSize = UIElementDrawParams.GetGlyphSize(GlyphType.CheckBox, elem);
                }

                // A side alignment adds the glyph width plus 2 beside the text. A center alignment
                // stacks the glyph vertically instead.
                switch (this.CheckAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomRight:
                        width += (glyphSize.Width + 2);
                        height = Math.Max(height, glyphSize.Height);
                        break;
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.BottomCenter:
                        height += (glyphSize.Height + 2);
                        width = Math.Max(width, glyphSize.Width);
                        break;
                    case ContentAlignment.MiddleCenter:
                        // For MiddleCenter the content height is doubled before the glyph is
                        // added. For example, height 20 with a 13-pixel glyph gives 40+15=55.
                        height *= 2;
                        height += (glyphSize.Height + 2);
                        width = Math.Max(width, glyphSize.Width);
                        break;
                }
            }
            else if (this.Style == EditCheckStyle.Button)
            {
                // Button style sizes the content plus the border widths of the resolved button
                // style. The Indeterminate state is used only to measure the border.
                UIElementBorderWidths borderWidth = DrawUtility.CalculateButtonBorderWidths(this.ButtonStyleResolved, UIElementButtonState.Indeterminate);
                
                width +=  borderWidth.Left + borderWidth.Right;
                height += borderWidth.Bottom + borderWidth.Top;
            }

			// Take into account touch element size when autosizing the editor.
			// 
			bool touchMetricsEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled( this );
			// With touch metrics on, each dimension is raised to at least the touch element size.
			if ( touchMetricsEnabled )
			{
				Size touchElementSize = Infragistics.Win.Touch.TouchUtilities.GetTouchElementSize( );
				height = Math.Max( height, touchElementSize.Height );
				width = Math.Max( width, touchElementSize.Width );
			}

            Size retValue = new Size(width, height);
            this.ApplyBoundsConstraints( ref retValue);
            return retValue;
        }

		/// <summary>
		/// Method for enforcing maximum and minimum sizes
		/// </summary>
		private void ApplyBoundsConstraints(ref Size proposedSize)
		{
			Size minSize = this.MinimumSize;
			Size maxSize = this.MaximumSize;

			// A MaximumSize component of 0 means no limit, so it is widened to int.MaxValue before
			// clamping. The minimum wins if it exceeds the maximum.
			if (maxSize.Width == 0)
			{
				maxSize.Width = int.MaxValue;
			}
			if (maxSize.Height == 0)
			{
				maxSize.Height = int.MaxValue;
			}

			// Example: MinimumSize (0,0), MaximumSize (100,0) and proposed (130,20) give (100,20).
			proposedSize.Width = Math.Max( minSize.Width, Math.Min( proposedSize.Width, maxSize.Width ) );
			proposedSize.Height = Math.Max( minSize.Height, Math.Min( proposedSize.Height, maxSize.Height ) );
		}

        private void UpdateSize()
        {
            // Resizing is deferred while ISupportInitialize is in progress. EndInit performs one
            // resize once all properties have been applied.
            if ( this.AutoSize && !isInitializing )
                this.Size = this.GetPreferredSize( this.Size );
        }

        #region ISupportInitialize Members

        /// <summary>
        /// The designer brackets property assignment with BeginInit and EndInit, so repeated
        /// auto-size passes are skipped until EndInit.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            this.isInitializing = true;
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.isInitializing = false;
            this.UpdateSize();
        }

        #endregion
		#endregion // AutoSize

        #region BorderStyle

        private UIElementBorderStyle borderStyle = UIElementBorderStyle.None;

        /// <summary>
        /// Border to use when style is set to button and border is enabled.
        /// </summary>
		[Bindable(false), LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCheckEditor_P_BorderStyle")]
        public UIElementBorderStyle BorderStyle 
        {
            get
            {
                return this.borderStyle;
            }
            set
            {
                if ( ! Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
                    throw new InvalidEnumArgumentException( "BorderStyle", (int)value, typeof( UIElementBorderStyle ) );

                if ( value != this.borderStyle )
                {
                    this.borderStyle = value;
                    ControlUIElementBase uiElement = this.ControlUIElement;
                    if ( null != uiElement )
                        uiElement.DirtyChildElements();

                    this.NotifyPropChange( PropertyID.BorderStyle );
                }
            }
        }

        /// <summary>
        /// Returns true if any properties of the object have 
        /// been set that require serialization, otherwise 
        /// returns false.
        /// </summary>
        protected bool ShouldSerializeBorderStyle()
        {
            return this.borderStyle != UIElementBorderStyle.None;
        }

        /// <summary>
        /// Resets the BorderStyle property to its default value: UIElementBorderStyle.None.
        /// <seealso cref="BorderStyle"/>
        /// </summary>
        public void ResetBorderStyle()
        {
            this.BorderStyle = UIElementBorderStyle.None;
        }

        #endregion // BorderStyle

		#region OnTouchProviderRegistrationChanged

		/// <summary>
		/// Called when the registration of one of the touch providers associated with this control 
		/// changed.
		/// </summary>
		/// <param name="touchProvider">Registered touch provider whose registration state changed.</param>
		/// <param name="touchProviderListVersion">Version of the list of touch providers that were 
		/// registered with the control at the time the event was raised.</param>
		protected internal override void OnTouchProviderRegistrationChanged( Infragistics.Win.Touch.ITouchProvider touchProvider, int touchProviderListVersion )
		{
			// The size is recomputed before notifying the editors, because touch metrics change
			// the minimum size.
			this.UpdateSize( );

			// Notify the editor about the touch provider registration changing
			bool touchMetricsEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled( this );

			this.CheckEditor.OnTouchMetricsChanged( touchMetricsEnabled );
			// Both the internal and the provided editor are told about the change. The provided
			// editor is created here if it does not exist yet.
			this.Editor.OnTouchMetricsChanged( touchMetricsEnabled );

			base.OnTouchProviderRegistrationChanged( touchProvider, touchProviderListVersion );
		}

		/// <summary>
		/// Called when the state of touch providers associated with this control changes. e.g. touch keyboard 
		/// displayed state changed. 
		/// </summary>
		/// <param name="invalidate">Indicates whether the control should be invalidated.</param>
		protected internal override void OnTouchProviderStateChange( bool invalidate )
		{
			this.UpdateSize( );

			// Notify the editor about the touch provider state changing
			bool touchMetricsEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled( this );

			this.CheckEditor.OnTouchMetricsChanged( touchMetricsEnabled );
			this.Editor.OnTouchMetricsChanged( touchMetricsEnabled );

			base.OnTouchProviderStateChange( invalidate );
		}

		#endregion // OnTouchProviderRegistrationChanged	
    
		#region CreateUIAutomationProvider

        /// <summary>
        /// Creates the UI automation provider for the control.
        /// </summary>
        /// <param name="context">The object for which the provider is requested.</param>
        /// <returns>The UI automation provider.</returns>
        protected override System.Windows.Automation.Provider.IRawElementProviderFragment CreateUIAutomationProvider(object context)
        {
            // A provider is built only for the control itself. Other contexts go to the base
            // class. The stub is created once and then reused.
            if (context == (object)this)
            {
                if (this.ultraCheckEditorUIAutomationStub == null)
                {
                    // The fields are passed directly, so an editor or owner info not yet created
                    // lazily is passed as null.
                    this.ultraCheckEditorUIAutomationStub = new UltraCheckEditorUIAutomationStub(this, this.checkEditor, this.ownerInfo);
                }

                return this.ultraCheckEditorUIAutomationStub.Provider;
            }

            return base.CreateUIAutomationProvider(context);
        }

		#endregion // CreateUIAutomationProvider	
    
		#region UltraCheckEditorUIAutomationStub

		internal class UltraCheckEditorUIAutomationStub : Infragistics.Win.UIAutomation.Stubs.EditorControlUIAProviderStub
		{
			internal UltraCheckEditorUIAutomationStub(UltraCheckEditor ultraCheckEditor, EmbeddableEditorBase editor,
				EmbeddableEditorOwnerBase editorOwner)
				: base(ultraCheckEditor, editor, editorOwner)
			{
			}

			private UltraCheckEditor UltraCheckEditor
			{
				get { return this.UltraControl as UltraCheckEditor; }
			}
		}
    
		#endregion // UltraCheckEditorUIAutomationStub	
    
		#region UIAGetPreviousCheckState

		/// <summary>
		/// Works out the state reported as "old" in the toggle-state automation event, since the
		/// control stores only the current state. With ThreeState on it maps Unchecked to Checked,
		/// Checked to Indeterminate and Indeterminate to Unchecked. With ThreeState off it maps
		/// Unchecked to Checked and Checked to Unchecked, and an Indeterminate state falls through
		/// to Unchecked.
		/// </summary>
		private CheckState UIAGetPreviousCheckState()
		{
			CheckState newState = CheckState.Unchecked;
			if (this.ThreeState)
			{
				switch (this.CheckState)
				{
					case CheckState.Unchecked:
						newState = CheckState.Checked;
						break;
					case CheckState.Checked:
						newState = CheckState.Indeterminate;
						break;
					case CheckState.Indeterminate:
						newState = CheckState.Unchecked;
						break;
				}
			}
			else
			{
				switch (this.CheckState)
				{
					case CheckState.Unchecked:
						newState = CheckState.Checked;
						break;
					case CheckState.Checked:
						newState = CheckState.Unchecked;
						break;
				}
			}

			return newState;
		}

		#endregion // UIAGetPreviousCheckState
    }
}
