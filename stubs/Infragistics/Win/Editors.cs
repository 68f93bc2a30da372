// Stand-in for the control library's missing core (Infragistics.Win embeddable editors), which no
// registry serves. Only what the present editor files call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraColorPalette;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win
{
    /// <summary>An editor that a control embeds to show and edit a value. In the stand-in the
    /// controls draw and take input with WinForms' own controls, so an editor is never in edit mode.</summary>
    public abstract class EmbeddableEditorBase : SubObjectBase
    {
        internal static Control pendingCanceledEditModeControl;

        private EmbeddableEditorOwnerBase defaultOwner;
        private object value;

        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event EventHandler ValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyUp;

        protected EmbeddableEditorBase()
        {
        }

        protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
        {
            this.defaultOwner = defaultOwner;
        }

        public EmbeddableEditorOwnerBase DefaultOwner
        {
            get { return defaultOwner; }
        }

        public virtual object Value
        {
            get { return value; }
            set
            {
                if (!Equals(this.value, value))
                {
                    this.value = value;
                    OnValueChanged();
                }
            }
        }

        public virtual bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// This stub always reports false, so callers never see an editor in edit mode. The
        /// library's editor reports true while it is editing a value.
        /// </summary>
        public bool IsInEditMode
        {
            get { return false; }
        }

        public bool IsEnteringEditMode
        {
            get { return false; }
        }

        public EmbeddableUIElementBase ElementBeingEdited
        {
            get { return null; }
        }

        public virtual string CurrentEditText
        {
            get { return Utils.ConvertToString(Value, false); }
        }

        public IEditorDataFilter DataFilter { get; set; }

        protected object EditorValue
        {
            get { return Value; }
        }

        /// <summary>Takes the settings of another editor of the same kind.</summary>
        public void InitializeFrom(EmbeddableEditorBase source)
        {
            // Copies only the data filter. The library's editor takes over the source editor's
            // other settings as well.
            DataFilter = source.DataFilter;
        }

        public bool CanFocus
        {
            get { return false; }
        }

        /// <summary>
        /// Always returns false here, without moving focus. The library's editor tries to focus its
        /// edit control.
        /// </summary>
        public bool Focus()
        {
            return false;
        }

        /// <summary>
        /// Never enters edit mode and always returns false. The library's editor enters edit mode
        /// on the given element and reports whether that succeeded.
        /// </summary>
        public bool EnterEditMode(EmbeddableUIElementBase element)
        {
            return false;
        }

        /// <summary>
        /// Does nothing in this stub. The library's editor leaves edit mode here and, when asked,
        /// applies the edited value first.
        /// </summary>
        public void ExitEditMode(bool forceExit, bool applyChanges)
        {
        }

        /// <summary>Takes the value and raises ValueChanged even when it equals the old one.</summary>
        internal void SetValueAndNotify(object value)
        {
            this.value = value;
            OnValueChanged();
        }

        /// <summary>Raises ValueChanged for the control that owns this editor.</summary>
        protected void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        public virtual bool CanEditType(Type type)
        {
            return true;
        }

        public virtual bool CanRenderType(Type type)
        {
            return true;
        }

        /// <summary>
        /// Returns null instead of a copy. The library's editor returns a new editor of its own
        /// kind with the given owner.
        /// </summary>
        public virtual EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
        {
            return null;
        }

        public virtual Type GetEmbeddableElementType()
        {
            return typeof(EmbeddableUIElementBase);
        }

        public virtual bool IsInputKey(Keys keyData)
        {
            return false;
        }

        /// <summary>
        /// Hands back the previous element without creating or initializing one. The library builds
        /// or updates the embeddable element for the owner.
        /// </summary>
        public EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, EmbeddableUIElementBase previousElement)
        {
            return previousElement;
        }

        public EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement)
        {
            return previousElement;
        }

        public AccessibleObject CreateAccessibilityInstance(AccessibleObject parent, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            return null;
        }

        public EmbeddableEditorUIAProviderStub CreateUIAutomationProvider(object controlProvider, object parentFragment, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            return null;
        }

        /// <summary>
        /// Always returns Size.Empty. The library measures the editor's value, borders and buttons.
        /// </summary>
        public Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool full, bool border)
        {
            return Size.Empty;
        }

        public int GetMinimumTouchFriendlyHeight(EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            return 0;
        }

        public void OnTouchMetricsChanged(bool touchMetricsEnabled)
        {
        }

        /// <summary>Whether the data filter converts in that direction; there is no data filter here.</summary>
        public DefaultableBoolean CanHandleConversionInternal(ConversionDirection direction)
        {
            return DefaultableBoolean.Default;
        }

        public object GetDataFilteredDestinationValue(object value, ConversionDirection direction, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            bool isValid;
            return GetDataFilteredDestinationValue(value, direction, out isValid, owner, ownerContext);
        }

        /// <summary>The value converted in the given direction; without a data filter it passes unchanged.</summary>
        public object GetDataFilteredDestinationValue(object value, ConversionDirection direction, out bool isValid, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            // Any DataFilter that is set is never consulted, so the value always comes back
            // unchanged and valid. The library's editor passes it through the data filter when
            // there is one.
            isValid = true;
            return value;
        }

        public object GetDataFilteredDestinationValue(object value, ConversionDirection direction, out bool isValid, EmbeddableEditorOwnerBase owner, object ownerContext, out string displayText, bool a, bool b)
        {
            displayText = Utils.ConvertToString(value, false);
            return GetDataFilteredDestinationValue(value, direction, out isValid, owner, ownerContext);
        }

        public object GetDataFilteredDestinationValue(ConversionDirection direction, out bool isValid, EmbeddableEditorOwnerBase owner, object ownerContext, out string message)
        {
            message = null;
            return GetDataFilteredDestinationValue(Value, direction, out isValid, owner, ownerContext);
        }

        public string DataValueToText(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            return Utils.ConvertToString(value, false);
        }

        protected virtual object GetAutoConvertedDestinationValue(ConversionDirection direction, object sourceVal, Type destinationType, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            isValidConversion = true;
            return sourceVal;
        }

        internal static void MergeDisplayStyleAppearance(EmbeddableElementDisplayStyle displayStyle, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElement element)
        {
        }

        /// <summary>The automation provider of an editor.</summary>
        public abstract class EmbeddableEditorUIAProviderStub
        {
            public System.Windows.Automation.Provider.IRawElementProviderFragment Provider
            {
                get { return null; }
            }

            public abstract System.Windows.Automation.Provider.IRawElementProviderFragment ElementProviderFromPoint(Point clientPoint);

            public abstract System.Windows.Automation.ControlType GetControlType();

            public abstract bool GetIsPassword();

            public abstract object GetPatternProvider(Infragistics.Win.UIAutomation.AutomationPatternIds patternId);
        }
    }

    /// <summary>The owner that hands an embedded editor its value and settings.</summary>
    public abstract class EmbeddableEditorOwnerBase
    {
        /// <summary>
        /// The three Raise methods are empty here, so the owner's key events never fire. The
        /// library raises them on the owner.
        /// </summary>
        public void RaiseKeyDown(KeyEventArgs e)
        {
        }

        public void RaiseKeyPress(KeyPressEventArgs e)
        {
        }

        public void RaiseKeyUp(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Creates a new Graphics on each call instead of handing out a cached one. The caller must
        /// therefore pass it to ReleaseCachedGraphics, which disposes it.
        /// </summary>
        public Graphics GetCachedGraphics(object ownerContext)
        {
            Control control = GetControl(ownerContext) ?? ownerContext as Control;
            return control != null ? control.CreateGraphics() : Graphics.FromImage(new Bitmap(1, 1));
        }

        public void ReleaseCachedGraphics(Graphics graphics)
        {
            graphics.Dispose();
        }

        /// <summary>The drop-down style of the owner's combo editor.</summary>
        internal virtual DropDownStyle GetDropDownStyle(object ownerContext)
        {
            return DropDownStyle.DropDown;
        }

        public virtual EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext)
        {
            return EmbeddableElementDisplayStyle.Standard;
        }

        public virtual TextRenderingMode GetTextRenderingMode(object ownerContext)
        {
            return TextRenderingMode.Default;
        }

        public virtual bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
        {
            return false;
        }

        public virtual bool IsHotTrackingEnabled(object ownerContext)
        {
            return false;
        }

        public virtual bool OnEditorClick(EmbeddableUIElementBase element, EmbeddableClickEventArgs e)
        {
            return false;
        }

        public virtual void OnEditorDoubleClick(EmbeddableUIElementBase element, EmbeddableClickEventArgs e)
        {
        }

        public virtual void OnEditorMouseDown(EmbeddableUIElementBase element, EmbeddableMouseDownEventArgs e)
        {
        }

        public virtual void OnEditorMouseUp(EmbeddableUIElementBase element, EmbeddableMouseEventArgs e)
        {
        }

        public virtual bool DesignMode
        {
            get { return false; }
        }

        public virtual object GetValue(object ownerContext)
        {
            return null;
        }

        public virtual Control GetControl(object ownerContext)
        {
            return null;
        }

        public virtual Type GetDataType(object ownerContext)
        {
            return typeof(object);
        }

        public virtual EmbeddableEditorBase GetEditor(object ownerContext)
        {
            return null;
        }

        public virtual EmbeddableUIElementBase GetEditorElement(object ownerContext)
        {
            return null;
        }

        public virtual void AccessibilityNotifyClients(object ownerContext, AccessibleEvents eventId)
        {
        }

        public virtual bool GetButtonStyle(object ownerContext, out UIElementButtonStyle buttonStyle)
        {
            buttonStyle = UIElementButtonStyle.Default;
            return false;
        }

        public virtual bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle)
        {
            borderStyle = UIElementBorderStyle.Default;
            return false;
        }

        public virtual bool GetPadding(object ownerContext, out Size size)
        {
            size = Size.Empty;
            return false;
        }

        public virtual void GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider)
        {
            format = null;
            provider = null;
        }

        public virtual bool GetGlyphInfo(GlyphType glyphType, object ownerContext, out GlyphInfoBase glyphInfo)
        {
            glyphInfo = null;
            return false;
        }

        public virtual Color GetImageTransparentColor(object ownerContext)
        {
            return Color.Empty;
        }

        public virtual bool IsEnabled(object ownerContext)
        {
            return true;
        }

        public virtual bool IsNullable(object ownerContext)
        {
            return true;
        }

        public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
        {
            return false;
        }

        public virtual bool ShouldDrawFocus(object ownerContext)
        {
            return true;
        }

        public virtual bool ShowHotkeyPrefix(object ownerContext)
        {
            return false;
        }

        public virtual bool ShowKeyboardCues(object ownerContext)
        {
            return true;
        }

        public virtual DefaultableBoolean DrawAsActive(object ownerContext)
        {
            return DefaultableBoolean.Default;
        }

        public virtual bool GetPasswordChar(object ownerContext, out char passwordChar)
        {
            passwordChar = '\0';
            return false;
        }

        public virtual IUltraSpellChecker GetSpellChecker(object ownerContext)
        {
            return null;
        }

        public virtual ScrollBars GetTextBoxScrollBars(object ownerContext)
        {
            return ScrollBars.None;
        }

        public virtual bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element)
        {
            return false;
        }

        public virtual bool WrapText(object ownerContext)
        {
            return false;
        }
    }

    /// <summary>An editor with buttons.</summary>
    public abstract class EmbeddableEditorButtonBase : EmbeddableEditorBase
    {
        protected EmbeddableEditorButtonBase()
        {
        }

        protected EmbeddableEditorButtonBase(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }
    }

    /// <summary>A text editor; it shows its text in a WinForms TextBox that its control hosts.</summary>
    public class EditorWithText : EmbeddableEditorButtonBase
    {
        private TextBox textBox;

        public EditorWithText()
        {
        }

        public EditorWithText(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }

        public TextBox TextBox
        {
            get
            {
                if (textBox == null)
                {
                    textBox = new TextBox();
                }
                return textBox;
            }
        }

        public bool AcceptsReturn { get; set; }

        public bool AcceptsTab { get; set; }

        public ScrollBars ScrollBars { get; set; }

        public bool SupportsSelectableText
        {
            get { return true; }
        }

        /// <summary>Puts the controls this editor draws with onto the control that shows it.</summary>
        internal virtual void AddControls(Control host)
        {
            TextBox.Dock = DockStyle.Fill;
            host.Controls.Add(TextBox);
        }
    }

    /// <summary>A text editor with a drop-down: ControlToDrop is shown under the control.</summary>
    public abstract class EditorWithTextAndDropDownBase : EditorWithText
    {
        private ToolStripDropDown dropDown;
        private Button dropDownButton;

        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterDropDown;
        public event EventHandler AfterCloseUp;

        protected EditorWithTextAndDropDownBase()
        {
        }

        protected EditorWithTextAndDropDownBase(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }

        public bool IsDroppedDown
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        protected virtual Control ControlToDrop
        {
            get { return null; }
        }

        protected virtual object ControlToDropValue
        {
            get { return null; }
        }

        protected virtual bool ShouldCommitControlToDropValue
        {
            get { return false; }
        }

        protected virtual void InitControlToDropValue()
        {
        }

        protected virtual EditorWithTextAndDropDownUIElementBase CreateEmbeddableUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
        {
            return null;
        }

        /// <summary>The control the drop-down opens under.</summary>
        internal Control HostControl { get; set; }

        /// <summary>Raises BeforeDropDown and, unless cancelled, opens the drop-down.</summary>
        public bool DropDown()
        {
            if (IsDroppedDown)
            {
                return true;
            }
            CancelEventArgs args = new CancelEventArgs();
            if (BeforeDropDown != null)
            {
                BeforeDropDown(this, args);
            }
            if (args.Cancel || !DoDropDown())
            {
                return false;
            }
            if (AfterDropDown != null)
            {
                AfterDropDown(this, EventArgs.Empty);
            }
            return true;
        }

        public void CloseUp()
        {
            if (IsDroppedDown)
            {
                dropDown.Close();
            }
        }

        /// <summary>Shows ControlToDrop in a drop-down under the host control.</summary>
        protected virtual bool DoDropDown()
        {
            Control control = ControlToDrop;
            if (control == null || HostControl == null)
            {
                return false;
            }
            InitControlToDropValue();
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown();
                dropDown.AutoClose = true;
                dropDown.Padding = Padding.Empty;
                // A press on the control's own button leaves the list to the button's Click, which closes it.
                dropDown.Closing += (sender, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.AppClicked
                    && dropDownButton.RectangleToScreen(dropDownButton.ClientRectangle).Contains(Control.MousePosition);
                dropDown.Closed += (sender, e) =>
                {
                    if (AfterCloseUp != null)
                    {
                        AfterCloseUp(this, EventArgs.Empty);
                    }
                };
            }
            dropDown.Items.Clear();
            ToolStripControlHost host = new ToolStripControlHost(control);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = control.Size;
            dropDown.Items.Add(host);
            dropDown.Show(HostControl, new Point(0, HostControl.Height));
            control.Focus();
            return true;
        }

        internal override void AddControls(Control host)
        {
            HostControl = host;
            Button button = dropDownButton = new Button();
            button.Text = "\u25BC";
            button.Font = new Font(FontFamily.GenericSansSerif, 6f);
            button.Width = SystemInformation.VerticalScrollBarWidth;
            button.Dock = DockStyle.Right;
            button.TabStop = false;
            button.Click += (sender, e) =>
            {
                host.Focus();
                if (IsDroppedDown)
                {
                    CloseUp();
                }
                else
                {
                    DropDown();
                }
            };
            host.Controls.Add(button);
            base.AddControls(host);
        }
    }

    /// <summary>A masked editor.</summary>
    public class EditorWithMask : EditorWithText
    {
        public SpinButtonIntervalSettings SpinButtonIntervalSettings { get; } = new SpinButtonIntervalSettings();

        public object SpinIncrement { get; set; }

        public Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation TabNavigation { get; set; }

        public static bool IsValidPromptChar(char promptChar)
        {
            return !char.IsControl(promptChar);
        }
    }

    /// <summary>A date editor.</summary>
    public class DateTimeEditor : EditorWithMask
    {
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterDropDown;
        public event EventHandler AfterCloseUp;

        public Infragistics.Win.UltraWinMaskedEdit.AutoFillDate AutoFillDate { get; set; }

        public Infragistics.Win.UltraWinMaskedEdit.AutoFillTime AutoFillTime { get; set; }

        public ButtonAlignment DropDownButtonAlignment { get; set; }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public DropDownListAlignment DropDownListAlignment { get; set; }

        public ButtonAlignment SpinButtonAlignment { get; set; }

        public bool IsDroppedDown
        {
            get { return false; }
        }

        public System.Collections.ArrayList Sections { get; } = new System.Collections.ArrayList();

        /// <summary>
        /// This editor has no drop-down in this stub. DropDown always returns false, CloseUp does
        /// nothing, IsDroppedDown stays false, and the drop-down events are never raised.
        /// </summary>
        public bool DropDown()
        {
            return false;
        }

        public void CloseUp()
        {
        }

        public string CalcDefaultDateMask(IFormatProvider formatProvider)
        {
            // Returns the same mask whatever format provider is given. The library derives the
            // date mask from the culture's date format.
            return "mm/dd/yyyy";
        }

        public void SetSpinButtonDisplayStyle(ButtonDisplayStyle style)
        {
        }
    }

    /// <summary>A colour editor.</summary>
    public class ColorPickerEditor : EditorWithTextAndDropDownBase
    {
        public ColorPickerEditor()
        {
        }

        public ColorPickerEditor(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }

        public static ColorPickerEditorStyle DefaultStyle
        {
            get { return ColorPickerEditorStyle.Default; }
        }

        public static Color ColorFromString(string value, Color defaultColor, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(value))
            {
                return allowEmpty ? Color.Empty : defaultColor;
            }
            return Color.FromName(value);
        }

        public bool AllowEmpty { get; set; }

        public Color DefaultColor { get; set; }

        public ColorPickerEditorStyle Style { get; set; }

        public CustomColor[] CustomColors { get; set; }

        public Infragistics.Win.UltraColorPalette.UltraColorPalette ColorPalette { get; } = new Infragistics.Win.UltraColorPalette.UltraColorPalette();

        public void ResetColor()
        {
        }

        public void ResetDefaultColor()
        {
        }

        public bool ShouldSerializeColor()
        {
            return false;
        }

        public bool ShouldSerializeDefaultColor()
        {
            return false;
        }
    }

    /// <summary>A check box editor.</summary>
    public class CheckEditor : EmbeddableEditorBase
    {
        public delegate void BeforeCheckStateChangedHandler(object sender, CancelEventArgs e);

        public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);

        public delegate void ValidateCheckStateHandler(object sender, ValidateCheckStateEventArgs e);

        public event BeforeCheckStateChangedHandler BeforeCheckStateChanged;
        public event AfterCheckStateChangedHandler AfterCheckStateChanged;
        public event ValidateCheckStateHandler ValidateCheckState;

        public CheckEditor()
        {
        }

        public ContentAlignment CheckAlign { get; set; }

        public CheckState CheckState { get; set; }

        public EditCheckStyle Style { get; set; }

        public string Text { get; set; }

        public bool ThreeState { get; set; }

        private readonly AppearanceHolder checkedAppearance = new AppearanceHolder();
        private readonly AppearanceHolder hotTrackingAppearance = new AppearanceHolder();
        private readonly AppearanceHolder indeterminateAppearance = new AppearanceHolder();

        public AppearanceBase CheckedAppearance { get { return checkedAppearance.Appearance; } set { checkedAppearance.Appearance = value; } }

        public AppearanceBase HotTrackingAppearance { get { return hotTrackingAppearance.Appearance; } set { hotTrackingAppearance.Appearance = value; } }

        public AppearanceBase IndeterminateAppearance { get { return indeterminateAppearance.Appearance; } set { indeterminateAppearance.Appearance = value; } }

        public bool HasCheckedAppearance { get { return checkedAppearance.HasAppearance; } }

        public bool HasHotTrackingAppearance { get { return hotTrackingAppearance.HasAppearance; } }

        public bool HasIndeterminateAppearance { get { return indeterminateAppearance.HasAppearance; } }

        public void ResetCheckedAppearance() { checkedAppearance.Reset(); }

        public void ResetHotTrackingAppearance() { hotTrackingAppearance.Reset(); }

        public void ResetIndeterminateAppearance() { indeterminateAppearance.Reset(); }

        public bool ShouldSerializeCheckedAppearance() { return checkedAppearance.ShouldSerialize(); }

        public bool ShouldSerializeHotTrackingAppearance() { return hotTrackingAppearance.ShouldSerialize(); }

        public bool ShouldSerializeIndeterminateAppearance() { return indeterminateAppearance.ShouldSerialize(); }
    }

    /// <summary>An image editor.</summary>
    public class EmbeddableImageRenderer : EmbeddableEditorBase
    {
        public EmbeddableImageRenderer(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }

        public Color BorderShadowColor { get; set; }

        public int BorderShadowDepth { get; set; }

        public object DefaultImage { get; set; }

        public bool DrawBorderShadow { get; set; }

        public bool MaintainAspectRatio { get; set; }

        public bool RenderGrayScaleDisabledImages { get; set; }

        public ScaleImage ScaleImage { get; set; }
    }

    public class EditorWithTextUIElement : EmbeddableUIElementBase
    {
        public EditorWithTextUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }

    public abstract class EditorWithTextAndDropDownUIElementBase : EditorWithTextUIElement
    {
        protected EditorWithTextAndDropDownUIElementBase(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }

    public interface IProvidesEmbeddableEditor
    {
        EmbeddableEditorBase Editor { get; }
    }

    public interface IEditorDataFilter
    {
    }

    public interface IEmbeddableTextBoxListener
    {
        void OnKeyDown(KeyEventArgs e);

        void OnKeyPress(KeyPressEventArgs e);
    }

    public interface IEditType
    {
        Type EditType { get; }
    }

    public class EmbeddableMouseEventArgs : EventArgs
    {
        /// <summary>
        /// The isButton argument is ignored, and no property keeps it.
        /// </summary>
        public EmbeddableMouseEventArgs(EmbeddableUIElementBase element, bool isButton, MouseEventArgs mouseArgs)
        {
            Element = element;
            MouseArgs = mouseArgs;
        }

        public EmbeddableUIElementBase Element { get; private set; }

        public MouseEventArgs MouseArgs { get; private set; }
    }

    public class EmbeddableMouseDownEventArgs : EmbeddableMouseEventArgs
    {
        public EmbeddableMouseDownEventArgs(EmbeddableUIElementBase element, bool isButton, MouseEventArgs mouseArgs, bool eatMessage)
            : base(element, isButton, mouseArgs)
        {
            EatMessage = eatMessage;
        }

        public EmbeddableMouseDownEventArgs(EmbeddableUIElementBase element, bool isButton, MouseEventArgs mouseArgs, bool eatMessage, bool enterEditMode)
            : this(element, isButton, mouseArgs, eatMessage)
        {
        }

        public bool EatMessage { get; set; }

        public EmbeddableUIElementBase EmbeddableElement
        {
            get { return Element; }
        }

        public bool NotifyParentElement { get; set; } = true;
    }

    public class EmbeddableClickEventArgs : EventArgs
    {
        /// <summary>
        /// Both arguments are dropped, so nothing the editor was clicked on is available to
        /// handlers.
        /// </summary>
        public EmbeddableClickEventArgs(EmbeddableUIElementBase element, bool isButton)
        {
        }
    }

    public delegate void EmbeddableMouseEventHandler(object sender, EmbeddableMouseEventArgs e);

    public delegate void EmbeddableMouseDownEventHandler(object sender, EmbeddableMouseDownEventArgs e);

    public delegate void EmbeddableClickEventHandler(object sender, EmbeddableClickEventArgs e);

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
    }

    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    public class ValidationErrorEventArgs : EventArgs
    {
        /// <summary>
        /// The last valid value and the invalid text are dropped. Beep and RetainFocus start as
        /// false whatever is passed.
        /// </summary>
        public ValidationErrorEventArgs(object lastValidValue, string invalidText)
        {
        }

        public bool Beep { get; set; }

        public bool RetainFocus { get; set; }
    }

    public class ValidateCheckStateEventArgs : EventArgs
    {
    }

    // The editors of the editor controls that StyleUtils' component table names; nothing calls them.
    public class TrackBarEditor : EmbeddableEditorBase { }
    public class TimeZoneEditor : EditorWithTextAndDropDownBase { }
    public class TimeSpanEditor : EditorWithMask { }
    public class OptionSetEditor : EmbeddableEditorBase { }
    public class FontNameEditor : EditorWithTextAndDropDownBase { }
}
