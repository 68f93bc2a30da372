// Stand-in for the control library's missing core (Infragistics.Win.UltraWinEditors control bases),
// which no registry serves. Only what the present editor files call. A text editor control shows
// its editor's WinForms TextBox (and, for a drop-down editor, a button) as child controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>An editor control: keeps the control's text, value events and appearance.</summary>
    public abstract class EditorButtonControlBase : UltraControlBase
    {
        private static readonly object EVENT_VALUECHANGED = new object();

        protected ControlUIElementBase mainElement;
        protected string textValue;
        protected bool dontEnterEditModeOnFocus;
        protected AppearanceHolder controlAppearance;
        private AppearancesCollection appearances;
        private AppearanceHolder nullTextAppearance;
        private bool settingText;

        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EVENT_VALUECHANGED, value); }
            remove { Events.RemoveHandler(EVENT_VALUECHANGED, value); }
        }

        public virtual EmbeddableEditorBase Editor
        {
            get { return null; }
        }

        protected virtual bool HasExternalEditor
        {
            get { return false; }
        }

        protected virtual bool HasInternalEditor
        {
            get { return true; }
        }

        protected virtual EmbeddableEditorButtonBase ExternalEditor
        {
            get { return null; }
        }

        public bool AlwaysInEditMode { get; set; }

        public bool Nullable { get; set; }

        public bool Modified { get; set; }

        public float ZoomFactor
        {
            get { return 1f; }
        }

        public IEditorDataFilter DataFilter { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyleResolved
        {
            get { return EmbeddableElementDisplayStyle.Standard; }
        }

        public AppearancesCollection Appearances
        {
            get
            {
                if (appearances == null)
                {
                    appearances = new AppearancesCollection();
                }
                return appearances;
            }
        }

        public bool HasAppearance
        {
            get { return controlAppearance != null && controlAppearance.HasAppearance; }
        }

        public AppearanceBase Appearance
        {
            get
            {
                if (controlAppearance == null)
                {
                    controlAppearance = new AppearanceHolder();
                    controlAppearance.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
                return controlAppearance.Appearance;
            }
            set
            {
                AppearanceBase current = Appearance;
                if (value != current)
                {
                    controlAppearance.Appearance = value;
                }
            }
        }

        public AppearanceBase NullTextAppearance
        {
            get
            {
                if (nullTextAppearance == null)
                {
                    nullTextAppearance = new AppearanceHolder();
                }
                return nullTextAppearance.Appearance;
            }
        }

        protected internal void FireValueChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[EVENT_VALUECHANGED];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises nothing in this stub, whereas the library's control raises its AfterEnterEditMode
        /// event at this point.
        /// </summary>
        protected internal void FireAfterEnterEditMode(EventArgs e)
        {
        }

        /// <summary>The text the control shows.</summary>
        protected virtual string GetText()
        {
            return textValue;
        }

        /// <summary>Stores the text and shows it in the editor's text box.</summary>
        protected internal void SetText(string text)
        {
            textValue = text;
            TextBox textBox = TextBox;
            if (textBox != null && textBox.Text != (text ?? string.Empty))
            {
                settingText = true;
                try
                {
                    textBox.Text = text ?? string.Empty;
                }
                finally
                {
                    settingText = false;
                }
            }
        }

        /// <summary>The text box the control's editor shows its text in, if it has one.</summary>
        internal virtual TextBox TextBox
        {
            get { return null; }
        }

        /// <summary>Hosts the editor's controls and passes typed text and value changes to this control.</summary>
        internal void HostEditor(EditorWithText editor)
        {
            editor.AddControls(this);
            editor.TextBox.Text = GetText() ?? string.Empty;
            editor.TextBox.TextChanged += (sender, e) =>
            {
                if (!settingText && !editor.TextBox.ReadOnly)
                {
                    Text = editor.TextBox.Text;
                }
            };
            editor.ValueChanged += (sender, e) => OnValueChanged(EventArgs.Empty);
        }

        public void MergeAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (HasAppearance)
            {
                Appearance.MergeData(ref appearance, ref requestedProps);
            }
        }

        protected void ResolveRemainingFontSettings(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
        }

        protected void SyncBackColor()
        {
            if (HasAppearance && Appearance.BackColor != Color.Empty)
            {
                BackColor = Appearance.BackColor;
            }
        }

        /// <summary>The control keeps the height its container gives it.</summary>
        protected bool AutoSizeControl()
        {
            return false;
        }

        protected void OnValidatingHelper(CancelEventArgs e, bool callBase)
        {
            if (callBase)
            {
                base.OnValidating(e);
            }
        }

        protected virtual void OnAfterEnterEditMode(EventArgs args)
        {
        }

        protected virtual void OnBeforeExitEditMode(BeforeExitEditModeEventArgs args)
        {
        }

        protected virtual void OnValueChanged(EventArgs args)
        {
            FireValueChanged(args);
        }

        protected internal virtual void OnEditorAccessibleEventOccurred(AccessibleEvents eventId)
        {
        }

        internal virtual void RestorePreviousSelection()
        {
        }

        /// <summary>The accessible object of an editor control.</summary>
        protected class EditorButtonControlAccessibleObject : Control.ControlAccessibleObject
        {
            public EditorButtonControlAccessibleObject(EditorButtonControlBase owner)
                : base(owner)
            {
            }

            protected AccessibleObject GetChildControlAccessibleObject(int index)
            {
                Control owner = Owner;
                return index < owner.Controls.Count ? owner.Controls[index].AccessibilityObject : null;
            }
        }
    }

    /// <summary>A control that edits text through an embedded EditorWithText.</summary>
    public abstract class TextEditorControlBase : EditorButtonControlBase
    {
        internal bool wasLastValidationCancelled;

        private EmbeddableEditorOwnerBase owner;
        private EditorWithText controlEditor;
        private EditorWithText externalEditor;
        protected bool bypassMouseHandlingValue;

        protected abstract EditorWithText CreateEditorWithText();

        protected abstract EditorWithText CreateEditorWithText(EmbeddableEditorOwnerBase owner);

        protected abstract EmbeddableEditorOwnerBase CreateOwner();

        protected internal EmbeddableEditorOwnerBase Owner
        {
            get
            {
                if (owner == null)
                {
                    owner = CreateOwner();
                }
                return owner;
            }
        }

        /// <summary>The editor this control shows its value with, made and hosted on first use.</summary>
        protected internal EditorWithText ControlEditor
        {
            get
            {
                if (controlEditor == null)
                {
                    controlEditor = CreateEditorWithText(Owner);
                    HostEditor(controlEditor);
                }
                return controlEditor;
            }
        }

        protected EditorWithText InternalEditor
        {
            get { return ControlEditor; }
        }

        /// <summary>The editor handed out to others through IProvidesEmbeddableEditor.</summary>
        protected EditorWithText ProvidedEditor
        {
            get
            {
                if (externalEditor == null)
                {
                    externalEditor = CreateEditorWithText();
                }
                return externalEditor;
            }
        }

        protected override bool HasExternalEditor
        {
            get { return externalEditor != null; }
        }

        protected override EmbeddableEditorButtonBase ExternalEditor
        {
            get { return externalEditor; }
        }

        public override EmbeddableEditorBase Editor
        {
            get { return ControlEditor; }
        }

        internal override TextBox TextBox
        {
            get { return controlEditor != null ? controlEditor.TextBox : null; }
        }

        public bool BypassMouseHandling
        {
            get { return bypassMouseHandlingValue; }
        }

        public virtual object Value
        {
            get { return GetText(); }
            set { Text = value != null ? value.ToString() : null; }
        }

        public override string Text
        {
            get { return GetText() ?? string.Empty; }
            set
            {
                if (value != GetText())
                {
                    SetText(value);
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ControlEditor.TextBox.Text = GetText() ?? string.Empty;
        }

        public static Form GetParentForm(Control control)
        {
            return control != null ? control.FindForm() : null;
        }

        protected void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
        }

        internal bool InternalIsInputKey(Keys keyData)
        {
            return IsInputKey(keyData);
        }

        internal void HookIntoEditorMouseEvents(EmbeddableUIElementBase element)
        {
        }

        public void SelectAll()
        {
            ControlEditor.TextBox.SelectAll();
        }

        public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            MergeAppearance(ref appearance, ref requestedProps);
        }

        internal virtual bool GetAcceptsTab()
        {
            return false;
        }

        protected internal virtual bool IsMultiline
        {
            get { return false; }
        }

        protected internal virtual void ResolveControlAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {
        }

        protected internal virtual int SpellCheckerErrorMarkerHeight
        {
            get { return 0; }
        }
    }

    /// <summary>A control with a text area and a drop-down.</summary>
    public abstract class EditorWithTextDropDownControlBase : EditorButtonControlBase
    {
        internal const int defaultDropDownBasedControlWidth = 144;
        internal const int defaultDropDownBasedControlHeight = 21;

        private EmbeddableEditorOwnerBase owner;
        private EditorWithTextAndDropDownBase controlEditor;
        private EditorWithText externalEditor;

        public virtual event EventHandler SelectionChangeCommitted;

        public virtual event EventHandler SelectionChanged;

        protected abstract EditorWithText CreateEditorWithText();

        protected abstract EditorWithText CreateEditorWithText(EmbeddableEditorOwnerBase owner);

        protected abstract EmbeddableEditorOwnerBase CreateOwner();

        protected internal EmbeddableEditorOwnerBase Owner
        {
            get
            {
                if (owner == null)
                {
                    owner = CreateOwner();
                }
                return owner;
            }
        }

        protected internal EditorWithTextAndDropDownBase ControlEditor
        {
            get
            {
                if (controlEditor == null)
                {
                    controlEditor = (EditorWithTextAndDropDownBase)CreateEditorWithText(Owner);
                    HostEditor(controlEditor);
                }
                return controlEditor;
            }
        }

        protected EditorWithTextAndDropDownBase InternalEditor
        {
            get { return ControlEditor; }
        }

        protected EditorWithText ProvidedEditor
        {
            get
            {
                if (externalEditor == null)
                {
                    externalEditor = CreateEditorWithText();
                }
                return externalEditor;
            }
        }

        public override EmbeddableEditorBase Editor
        {
            get { return ControlEditor; }
        }

        internal override TextBox TextBox
        {
            get { return controlEditor != null ? controlEditor.TextBox : null; }
        }

        public DropDownStyle DropDownStyle { get; set; }

        /// <summary>
        /// Always false in this stub, whereas the library's control reports whether its editor is
        /// currently in edit mode.
        /// </summary>
        public bool IsInEditMode
        {
            get { return false; }
        }

        internal virtual bool InternalGetValue(out object val)
        {
            val = null;
            return false;
        }

        internal virtual bool InternalSetValue(object newVal)
        {
            return false;
        }

        protected virtual void OnBeforeDropDown(CancelEventArgs args)
        {
        }
    }

    /// <summary>A control that edits through a masked editor.</summary>
    public abstract class UltraWinEditorMaskedControlBase : EditorButtonControlBase
    {
        protected bool selectAllInGotFocus;

        public new event PropertyChangedEventHandler PropertyChanged;

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public MaskedEditTabNavigation TabNavigation { get; set; }

        public ImageList ImageList { get; set; }

        public bool ReadOnly { get; set; }

        protected EmbeddableEditorOwnerBase EditorOwner
        {
            get { return GetOwner(); }
        }

        protected EmbeddableEditorBase InternalEditor
        {
            get { return GetEditor(); }
        }

        protected virtual MaskedEditTabNavigation DefaultTabNavigation
        {
            get { return MaskedEditTabNavigation.NextControl; }
        }

        protected void ApplyCachedTextSelection(EmbeddableEditorBase editor, bool select)
        {
        }

        protected void SetFocusToNextControl(bool forward)
        {
            Form form = FindForm();
            if (form != null)
            {
                form.SelectNextControl(this, forward, true, true, true);
            }
        }

        internal virtual bool EnterEditMode()
        {
            return false;
        }

        protected internal virtual EditorWithMask GetEditor()
        {
            return null;
        }

        protected internal virtual MaskMode GetMaskDisplayMode()
        {
            return MaskMode.Raw;
        }

        protected internal virtual string GetNullText()
        {
            return null;
        }

        protected internal virtual bool GetNullable()
        {
            return false;
        }

        protected internal virtual EmbeddableEditorOwnerBase GetOwner()
        {
            return null;
        }

        protected internal virtual UIElement GetUIElement()
        {
            return null;
        }

        protected internal virtual object GetValue()
        {
            return null;
        }

        protected internal virtual void SetValue(object newVal)
        {
        }

        protected virtual void OnEditorCreated(EmbeddableEditorBase editor, bool controlEditor)
        {
        }

        internal virtual bool ShouldAutoSizeHeight(out int height)
        {
            height = 0;
            return false;
        }
    }

    /// <summary>The owner of a text editor control's editor: hands the editor the control's settings.</summary>
    public abstract class TextEditorControlOwnerBase : EmbeddableEditorOwnerBase
    {
        private readonly TextEditorControlBase control;

        protected TextEditorControlOwnerBase(TextEditorControlBase control)
        {
            this.control = control;
        }

        public override Control GetControl(object ownerContext)
        {
            return control;
        }
    }

    /// <summary>The owner of a drop-down control's editor.</summary>
    public abstract class EditorWithTextDropDownControlOwnerBase : EmbeddableEditorOwnerBase
    {
        private readonly EditorWithTextDropDownControlBase control;

        protected EditorWithTextDropDownControlOwnerBase(EditorWithTextDropDownControlBase control)
        {
            this.control = control;
        }

        public override Control GetControl(object ownerContext)
        {
            return control;
        }
    }

    /// <summary>The owner of the colour picker control's editor.</summary>
    public class ColorPickerControlOwnerInfo : EditorWithTextDropDownControlOwnerBase
    {
        public ColorPickerControlOwnerInfo(UltraColorPicker control)
            : base(control)
        {
        }
    }

    /// <summary>The main element of a drop-down control.</summary>
    public abstract class EditorWithTextDropDownControlUIElementBase : ControlUIElementBase
    {
        protected EditorWithTextDropDownControlUIElementBase(Control control)
            : base(control)
        {
        }
    }

    /// <summary>The owner of the combo editor control's editor: hands it the control's drop-down style.</summary>
    public class EditorWithComboOwner : TextEditorControlOwnerBase
    {
        private readonly UltraComboEditor control;

        public EditorWithComboOwner(UltraComboEditor control)
            : base(control)
        {
            this.control = control;
        }

        internal override DropDownStyle GetDropDownStyle(object ownerContext)
        {
            return control.DropDownStyle;
        }
    }

    /// <summary>The main element of the combo editor control.</summary>
    public class UltraComboEditorUIElement : ControlUIElementBase
    {
        public UltraComboEditorUIElement(UltraComboEditor control)
            : base(control)
        {
        }
    }

    /// <summary>The main element of the date editor control.</summary>
    public class UltraDateTimeEditorUIElement : ControlUIElementBase
    {
        public UltraDateTimeEditorUIElement(UltraDateTimeEditor control)
            : base(control)
        {
        }
    }

    /// <summary>The owner of the date editor control's editor.</summary>
    public class DateTimeEditorOwner : EmbeddableEditorOwnerBase
    {
        private readonly UltraDateTimeEditor control;

        public DateTimeEditorOwner(UltraDateTimeEditor control)
        {
            this.control = control;
        }

        public override Control GetControl(object ownerContext)
        {
            return control;
        }
    }

    /// <summary>The check box settings of the combo editor's list.</summary>
    public class CheckedListSettings : SubObjectBase
    {
        private readonly UltraComboEditor owner;
        private CheckStyle checkBoxStyle;
        private ContentAlignment checkBoxAlignment = ContentAlignment.MiddleLeft;
        private EditorWithComboValueSource editorValueSource;
        private ItemCheckArea itemCheckArea;
        private string listSeparator;

        public CheckedListSettings(UltraComboEditor owner)
        {
            this.owner = owner;
        }

        public CheckStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; NotifyPropChange(PropertyID.CheckedListSettings); }
        }

        public ContentAlignment CheckBoxAlignment
        {
            get { return checkBoxAlignment; }
            set { checkBoxAlignment = value; NotifyPropChange(PropertyID.CheckedListSettings); }
        }

        public EditorWithComboValueSource EditorValueSource
        {
            get { return editorValueSource; }
            set { editorValueSource = value; NotifyPropChange(PropertyID.CheckedListSettings); }
        }

        public ItemCheckArea ItemCheckArea
        {
            get { return itemCheckArea; }
            set { itemCheckArea = value; NotifyPropChange(PropertyID.CheckedListSettings); }
        }

        public string ListSeparator
        {
            get { return listSeparator; }
            set
            {
                listSeparator = value;
                owner.EditorWithCombo.ListSeparator = ListSeparatorResolved;
                NotifyPropChange(PropertyID.CheckedListSettings);
            }
        }

        /// <summary>The separator of the checked items' text: ListSeparator, or ", " when it is not set.</summary>
        public string ListSeparatorResolved
        {
            get { return string.IsNullOrEmpty(listSeparator) ? ", " : listSeparator; }
        }

        internal void SetControlTextHelper(string text)
        {
            SetControlTextHelper(text, true);
        }

        /// <summary>Stores the control's text and, when asked, checks exactly the items named in it.</summary>
        internal void SetControlTextHelper(string text, bool updateCheckedItems)
        {
            if (updateCheckedItems)
            {
                string[] names = (text ?? string.Empty).Split(new[] { ListSeparatorResolved }, StringSplitOptions.None);
                foreach (ValueListItem item in owner.Items)
                {
                    item.CheckState = Array.IndexOf(names, item.ToString()) >= 0 ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            owner.SetText(text);
        }

        public override bool ShouldSerialize()
        {
            return checkBoxStyle != CheckStyle.None || listSeparator != null || editorValueSource != EditorWithComboValueSource.SelectedItem;
        }

        public override void Reset()
        {
            checkBoxStyle = CheckStyle.None;
            checkBoxAlignment = ContentAlignment.MiddleLeft;
            editorValueSource = EditorWithComboValueSource.SelectedItem;
            itemCheckArea = ItemCheckArea.CheckBox;
            ListSeparator = null;
        }
    }
}
