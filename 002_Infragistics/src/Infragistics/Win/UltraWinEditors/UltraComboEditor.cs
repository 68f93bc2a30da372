/*
 * A Windows Forms combo box control that wraps an EditorWithCombo editor and a ValueList of items.
 * Outside edit mode the control tracks the selection itself in cachedSelectedIndex and keeps its
 * text through GetText/SetText. Inside edit mode, Value, Text, SelectedIndex and SelectedItem read
 * from and write to the combo editor. Events from the editor and the value list are forwarded to
 * public events held in the component's Events list. The value list is created on first use as a
 * BindableValueList, so DataSource, DataMember, DisplayMember and ValueMember pass straight
 * through to it. With SyncWithCurrencyManager on, the selection is pushed to and pulled from the
 * binding's CurrencyManager, and a re-entry flag stops the two directions from looping.
 * CheckedListSettings can switch Value and Text so that they come from the checked items instead
 * of the single selection.
 */
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    [ComponentName("UltraComboEditor"), DefaultBindingProperty("Value"), DefaultEvent("ValueChanged"), DefaultProperty("Text"), Designer("Infragistics.Win.UltraWinEditors.UltraComboEditorDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner)), LicenseProvider(typeof(UltraLicenseProvider)), LookupBindingProperties("DataSource", "DisplayMember", "ValueMember", "Value"), ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraComboEditor.png"), LocalizedDescription("LD_UltraComboEditor")]
    public class UltraComboEditor : TextEditorControlBase, IProvidesEmbeddableEditor, IUltraLicensedComponent
    {
        /// <summary>
        /// Selection index used while the control is not in edit mode; -1 means no item. It is
        /// refreshed from the editor in OnSelectionChanged, OnValueChanged and
        /// OnBeforeExitEditMode, re-looked-up by text in ValueList_ListChanged, and read by GetText
        /// to blank the text in DropDownList style. It is internal, so other types in the assembly
        /// can write it directly without raising any event.
        /// </summary>
        internal int cachedSelectedIndex = -1;
        /// <summary>
        /// Set only while OnEnter pushes the cached index into ValueList.SelectedIndex. While it is
        /// set, OnSelectionChanged still copies the editor's index into the cache but does not
        /// raise the public SelectionChanged event.
        /// </summary>
        private bool suppressSelectionChanged;
        /// <summary>
        /// Cleared at the very end of the first OnAfterEnterEditMode. Until then the SelectedIndex
        /// getter returns the cached index even though the editor already reports being in edit
        /// mode.
        /// </summary>
        private bool hasNeverEnteredEditModeBefore = true;
        /// <summary>
        /// Keys for the component's EventHandlerList. Each is a distinct object, so the key is
        /// matched by its identity and never by its value.
        /// </summary>
        private static readonly object EVENT_SELECTIONCHANGECOMMITTED = new object();
        private static readonly object EVENT_SELECTIONCHANGED = new object();
        private static readonly object EVENT_BEFOREDROPDOWN = new object();
        private static readonly object EVENT_AFTERDROPDOWN = new object();
        private static readonly object EVENT_AFTERCLOSEUP = new object();
        private static readonly object EVENT_INITIALIZEDATAITEM = new object();
        private static readonly object EVENT_ITEMNOTINLIST = new object();
        private const UIElementBorderStyle defaultBorderStyle = UIElementBorderStyle.Default;
        private const int defaultMaxLength = 0x7fff;
        private const Infragistics.Win.ButtonAlignment defaultDropDownButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
        private const Infragistics.Win.DropDownListAlignment defaultDropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
        private const ButtonDisplayStyle defaultDropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
        private const ValueListSortStyle defaultSortStyle = ValueListSortStyle.None;
        private const Infragistics.Win.DropDownStyle defaultDropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        private const UIElementButtonStyle defaultButtonStyle = UIElementButtonStyle.Default;
        private const EmbeddableElementDisplayStyle defaultDisplayStyle = EmbeddableElementDisplayStyle.Default;
        private const bool defaultAlwaysInEditMode = false;
        private const bool defaultNullable = false;
        private bool limitToList;
        private bool syncWithCurrencyManager;
        private AutoCompleteMode autoCompleteMode;
        private CheckedListSettings checkedListSettings;
        /// <summary>
        /// True only when the ValueList getter created the list itself. DisposeValueList disposes
        /// the list only in that case; a list handed in through the ValueList setter is unhooked
        /// but never disposed here.
        /// </summary>
        private bool shouldDisposeValueList;
        /// <summary>
        /// Cached binding manager, resolved lazily by the CurrencyManager property and cleared when
        /// DataSource changes, so that the next read resolves a manager for the new source.
        /// </summary>
        private CurrencyManager currencyManager;
        /// <summary>
        /// Re-entry guard shared by SynchWithCurrencyManagerHelper and
        /// SynchFromCurrencyManagerHelper. Moving the manager's position raises PositionChanged,
        /// and setting SelectedIndex can push the position again; the flag breaks that loop.
        /// </summary>
        private bool isSynchingWithCurrencyManager;
        private AutoSuggestFilterMode autoCompleteFilterMode;
        private UltraLicense license;
        private AppearanceHolder buttonAppearance;
        private Infragistics.Win.ButtonAlignment dropdownButtonAlignment;
        /// <summary>
        /// Control-side copy of the button display style. The editors hold their own copies, which
        /// OnAfterEnterEditMode re-syncs from this field.
        /// </summary>
        private ButtonDisplayStyle dropdownButtonDisplayStyle = ButtonDisplayStyle.Always;
        private Infragistics.Win.DropDownStyle dropdownStyle;
        private bool hasMRUList;
        private int maxMRUItems;
        /// <summary>
        /// Control-side MRU list. It is pushed into the editor in OnAfterEnterEditMode and copied
        /// back in OnBeforeExitEditMode unless the exit is cancelled.
        /// </summary>
        private object[] mruList;
        private ValueList valueList;
        private UIElementButtonStyle buttonStyle;
        /// <summary>
        /// Value captured in OnEnter when the current text matched an item, or when checked items
        /// gave a non-null value. OnValidating hands it to ItemNotInList handlers through
        /// ValidationErrorEventArgs.
        /// </summary>
        private object lastValidValue;
        /// <summary>
        /// Delegates are created once and cached, so the same instance is used to subscribe and
        /// later unsubscribe from the editor and the value list.
        /// </summary>
        private EventHandler selectionChangeCommittedEventHandler;
        private EventHandler selectionChangedEventHandler;
        private CancelEventHandler beforeDropDownEventHandler;
        private EventHandler afterDropDownEventHandler;
        private EventHandler afterCloseUpEventHandler;
        private EventHandler beforeDropDownResizeHandler;
        private EventHandler afterDropDownResizeHandler;

        /// <summary>
        /// Without a window handle there is nothing to notify, so the call returns early. Selection
        /// events are reported with child id 1, and the nested accessible object places the
        /// selected item at GetChild(1) when one exists. Every other event id goes to the base
        /// handling.
        /// </summary>
        protected internal override void OnEditorAccessibleEventOccurred(AccessibleEvents eventId)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            if (eventId != AccessibleEvents.Selection)
            {
                base.OnEditorAccessibleEventOccurred(eventId);
                return;
            }
            this.AccessibilityNotifyClients(eventId, 1);
        }

        /// <summary>
        /// Stored in the Events list and raised only by FireItemNotInList, which OnValidating calls
        /// when the text does not match any item.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_E_ItemNotInList")]
        public event ItemNotInListEventHandler ItemNotInList
        {
            add
            {
                base.Events.AddHandler(EVENT_ITEMNOTINLIST, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_ITEMNOTINLIST, value);
            }
        }

        /// <summary>
        /// Raised from OnBeforeDropDownResizeStart, which runs when the value list raises
        /// BeforeDropDownResizeStart through the cached BeforeDropDownResizeHandler. The control,
        /// not the list, is the sender.
        /// </summary>
        public event EventHandler BeforeDropDownResizeStart;

        /// <summary>
        /// Raised from OnAfterDropDownResize after the value list reports that a drop-down resize
        /// has ended.
        /// </summary>
        public event EventHandler AfterDropDownResize;

        /// <summary>
        /// License validation runs first; a FileNotFoundException is swallowed and leaves license
        /// null. The list-related setters that follow go through the ValueList getter, so the first
        /// of them creates the default BindableValueList. The main UI element is created next, and
        /// the editor's selection and drop-down events are then wired to the cached handler
        /// delegates.
        /// </summary>
        public UltraComboEditor()
        {
            try
            {
                this.license = LicenseManager.Validate(typeof(UltraComboEditor), this) as UltraLicense;
            }
            catch (FileNotFoundException)
            {
            }
            base.SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
            this.DropDownListWidth = this.DefaultDropDownListWidth;
            this.MaxDropDownItems = this.DefaultMaxDropDownItems;
            this.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.maxMRUItems = this.DefaultMaxMRUItems;
            this.hasMRUList = this.DefaultHasMRUList;
            this.dropdownStyle = this.DefaultDropDownStyle;
            this.mainElement = new UltraComboEditorUIElement(this);
            this.EditorWithCombo.SelectionChangeCommitted += this.SelectionChangeCommittedEventHandler;
            this.EditorWithCombo.SelectionChanged += this.SelectionChangedEventHandler;
            this.EditorWithCombo.BeforeDropDown += this.BeforeDropDownEventHandler;
            this.EditorWithCombo.AfterCloseUp += this.AfterCloseUpEventHandler;
            this.EditorWithCombo.AfterDropDown += this.AfterDropDownEventHandler;
        }

        /// <summary>
        /// ControlEditor cast to the combo editor, or null if it is another type. The
        /// CreateEditorWithText overrides below return EditorWithCombo instances.
        /// </summary>
        protected internal EditorWithCombo EditorWithCombo
        {
            get
            {
                return this.ControlEditor as EditorWithCombo;
            }
        }

        /// <summary>
        /// The provided editor used when the control is embedded elsewhere through
        /// IProvidesEmbeddableEditor. Setters that change editor settings copy them onto it when
        /// HasExternalEditor is true, so both editors behave alike.
        /// </summary>
        protected internal EditorWithCombo EditorWithComboCopy
        {
            get
            {
                return this.ProvidedEditor as EditorWithCombo;
            }
        }

        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                return (UltraComboEditorUIElement)this.mainElement;
            }
        }

        /// <summary>
        /// The getter checks the field directly, so reading it never creates a value list and
        /// returns Default when none exists. The setter rejects undefined enum values, goes through
        /// ValueList (creating one if needed) and redraws only on an actual change.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(Infragistics.Win.DropDownResizeHandleStyle.Default), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual DropDownResizeHandleStyle DropDownResizeHandleStyle
        {
            get
            {
                if (this.valueList == null)
                {
                    return Infragistics.Win.DropDownResizeHandleStyle.Default;
                }
                return this.ValueList.DropDownResizeHandleStyle;
            }
            set
            {
                if (!Enum.IsDefined(typeof(DropDownResizeHandleStyle), value))
                {
                    throw new InvalidEnumArgumentException("DropDownResizeHandleStyle", (int)value, typeof(DropDownResizeHandleStyle));
                }
                if (this.ValueList.DropDownResizeHandleStyle != value)
                {
                    this.ValueList.DropDownResizeHandleStyle = value;
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.DropDownResizeHandleStyle);
                }
            }
        }

        /// <summary>
        /// Values of zero or less are rejected. The external editor, when present, is updated
        /// silently. A property change is announced only when the internal editor's interval
        /// actually changes, so a value already held there raises nothing even if the external
        /// editor was updated.
        /// </summary>
        [LocalizedCategory("LC_Behavior"), DefaultValue(1000), LocalizedDescription("LD_UltraComboEditor_P_KeyboardSearchInterval")]
        public int KeyboardSearchInterval
        {
            get
            {
                return (this.InternalEditor as EditorWithCombo).KeyboardSearchInterval;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("value", Resources.GetString("LE_ArgumentOutOfRangeException_KeyboardSearchInterval"));
                }
                if (base.HasExternalEditor)
                {
                    EditorWithCombo externalEditor = this.ExternalEditor as EditorWithCombo;
                    if ((externalEditor != null) && (externalEditor.KeyboardSearchInterval != value))
                    {
                        externalEditor.KeyboardSearchInterval = value;
                    }
                }
                EditorWithCombo internalEditor = this.InternalEditor as EditorWithCombo;
                if ((internalEditor != null) && (internalEditor.KeyboardSearchInterval != value))
                {
                    internalEditor.KeyboardSearchInterval = value;
                    this.NotifyPropChange(PropertyID.KeyboardSearchInterval);
                }
            }
        }

        /// <summary>
        /// Requires a bindable value list, else NotSupportedException, and a non-null DataSource,
        /// else InvalidOperationException. The items are re-read from the source first, then the UI
        /// elements are dirtied and rebuilt at once so the new items show without waiting for the
        /// next layout pass.
        /// </summary>
        public void DataBind()
        {
            this.VerifySupportsDataBinding();
            if (!this.ShouldSerializeDataSource())
            {
                throw new InvalidOperationException(LocalizedStrings.GetString("LE_UltraComboEditor_M_DataBind_NotBound"));
            }
            this.BindableValueList.RefreshDataItems();
            if (this.UIElement != null)
            {
                this.UIElement.DirtyChildElements(true);
                this.UIElement.VerifyChildElements(true);
            }
        }

        /// <summary>
        /// Created on first read and cached, so DisposeValueList can detach exactly the instance
        /// that was attached.
        /// </summary>
        private EventHandler BeforeDropDownResizeHandler
        {
            get
            {
                if (this.beforeDropDownResizeHandler == null)
                {
                    this.beforeDropDownResizeHandler = new EventHandler(this.OnBeforeDropDownResizeBegin);
                }
                return this.beforeDropDownResizeHandler;
            }
        }

        private void OnBeforeDropDownResizeBegin(object sender, EventArgs e)
        {
            this.OnBeforeDropDownResizeStart(EventArgs.Empty);
        }

        protected virtual void OnBeforeDropDownResizeStart(EventArgs e)
        {
            if (this.BeforeDropDownResizeStart != null)
            {
                this.BeforeDropDownResizeStart(this, e);
            }
        }

        private EventHandler AfterDropDownResizeHandler
        {
            get
            {
                if (this.afterDropDownResizeHandler == null)
                {
                    this.afterDropDownResizeHandler = new EventHandler(this.OnAfterDropDownResizeComplete);
                }
                return this.afterDropDownResizeHandler;
            }
        }

        private void OnAfterDropDownResizeComplete(object sender, EventArgs e)
        {
            this.OnAfterDropDownResize(EventArgs.Empty);
        }

        protected virtual void OnAfterDropDownResize(EventArgs e)
        {
            if (this.AfterDropDownResize != null)
            {
                this.AfterDropDownResize(this, e);
            }
        }

        /// <summary>
        /// Factory used by the base class to build the control's own editor; returning
        /// EditorWithCombo is what makes the EditorWithCombo cast non-null.
        /// </summary>
        protected override EditorWithText CreateEditorWithText()
        {
            return new EditorWithCombo();
        }

        /// <summary>
        /// Owner-aware overload of the same factory, used for the provided or external editor.
        /// </summary>
        protected override EditorWithText CreateEditorWithText(EmbeddableEditorOwnerBase owner)
        {
            return new EditorWithCombo(owner);
        }

        /// <summary>
        /// Supplies the owner object through which the editors read the control's settings, such as
        /// Owner.RaiseKeyDown used in OnKeyDown.
        /// </summary>
        protected override EmbeddableEditorOwnerBase CreateOwner()
        {
            return new EditorWithComboOwner(this);
        }

        /// <summary>
        /// Raised through FireSelectionChangeCommitted when the editor reports a committed
        /// selection change.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_E_SelectionChangeCommitted")]
        public event EventHandler SelectionChangeCommitted
        {
            add
            {
                base.Events.AddHandler(EVENT_SELECTIONCHANGECOMMITTED, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_SELECTIONCHANGECOMMITTED, value);
            }
        }

        /// <summary>
        /// Raised from OnSelectionChanged, unless suppressed during OnEnter, and directly by the
        /// Value, Text, SelectedItem and SelectedIndex setters when they change the cached index
        /// outside edit mode.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_E_SelectionChanged")]
        public event EventHandler SelectionChanged
        {
            add
            {
                base.Events.AddHandler(EVENT_SELECTIONCHANGED, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_SELECTIONCHANGED, value);
            }
        }

        /// <summary>
        /// Raised only while the control has focus; OnBeforeDropDown(object, CancelEventArgs)
        /// cancels the drop-down outright when it is not focused, so handlers never see that case.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_E_BeforeDropDown")]
        public event CancelEventHandler BeforeDropDown
        {
            add
            {
                base.Events.AddHandler(EVENT_BEFOREDROPDOWN, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_BEFOREDROPDOWN, value);
            }
        }

        [LocalizedDescription("LD_UltraComboEditor_E_AfterDropDown")]
        public event EventHandler AfterDropDown
        {
            add
            {
                base.Events.AddHandler(EVENT_AFTERDROPDOWN, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_AFTERDROPDOWN, value);
            }
        }

        [LocalizedDescription("LD_UltraComboEditor_E_AfterCloseUp")]
        public event EventHandler AfterCloseUp
        {
            add
            {
                base.Events.AddHandler(EVENT_AFTERCLOSEUP, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_AFTERCLOSEUP, value);
            }
        }

        [LocalizedDescription("LD_UltraComboEditor_E_InitializeDataItem")]
        public event InitializeDataItemHandler InitializeDataItem
        {
            add
            {
                base.Events.AddHandler(EVENT_INITIALIZEDATAITEM, value);
            }
            remove
            {
                base.Events.RemoveHandler(EVENT_INITIALIZEDATAITEM, value);
            }
        }

        /// <summary>
        /// Kept for compatibility and hidden from the designer. It maps onto AutoCompleteMode
        /// through AutoComplete_Legacy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property has been deprecated; use the AutoCompleteMode property instead.", false), LocalizedDescription("LD_UltraComboEditor_P_AutoComplete"), LocalizedCategory("LC_Behavior")]
        public bool AutoComplete
        {
            get
            {
                return this.AutoComplete_Legacy;
            }
            set
            {
                this.AutoComplete_Legacy = value;
            }
        }

        /// <summary>
        /// Reads true only for Append, so SuggestAppend, Suggest and Default all read false.
        /// Writing false sets None rather than Default; for example, setting it false while the
        /// mode is SuggestAppend switches auto-complete off entirely.
        /// </summary>
        internal bool AutoComplete_Legacy
        {
            get
            {
                return (this.autoCompleteMode == Infragistics.Win.AutoCompleteMode.Append);
            }
            set
            {
                this.AutoCompleteMode = value ? Infragistics.Win.AutoCompleteMode.Append : Infragistics.Win.AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Always false, so the designer persists AutoCompleteMode and never this legacy flag.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAutoComplete()
        {
            return false;
        }

        /// <summary>
        /// Sets None through the legacy mapping, not Default.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetAutoComplete()
        {
            this.AutoComplete_Legacy = false;
        }

        /// <summary>
        /// The enum check runs only when the value differs from the current one, and a property
        /// change is announced only on an actual change.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_AutoCompleteMode"), LocalizedCategory("LC_Behavior")]
        public AutoCompleteMode AutoCompleteMode
        {
            get
            {
                return this.autoCompleteMode;
            }
            set
            {
                if (value != this.autoCompleteMode)
                {
                    if (!Enum.IsDefined(typeof(AutoCompleteMode), value))
                    {
                        throw new InvalidEnumArgumentException("AutoCompleteMode", (int)value, typeof(AutoCompleteMode));
                    }
                    this.autoCompleteMode = value;
                    this.NotifyPropChange(PropertyID.AutoCompleteMode);
                }
            }
        }

        /// <summary>
        /// Default resolves to None; every other mode is returned unchanged.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AutoCompleteMode AutoCompleteModeResolved
        {
            get
            {
                if (this.autoCompleteMode == Infragistics.Win.AutoCompleteMode.Default)
                {
                    return Infragistics.Win.AutoCompleteMode.None;
                }
                return this.autoCompleteMode;
            }
        }

        /// <summary>
        /// Persisted only when the mode differs from Default; ResetAutoCompleteMode returns it to
        /// Default.
        /// </summary>
        protected bool ShouldSerializeAutoCompleteMode()
        {
            return (this.autoCompleteMode != Infragistics.Win.AutoCompleteMode.Default);
        }

        public void ResetAutoCompleteMode()
        {
            this.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Default;
        }

        [LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraComboEditor_P_AutoSuggestFilterMode")]
        public AutoSuggestFilterMode AutoSuggestFilterMode
        {
            get
            {
                return this.autoCompleteFilterMode;
            }
            set
            {
                if (value != this.autoCompleteFilterMode)
                {
                    if (!Enum.IsDefined(typeof(AutoSuggestFilterMode), value))
                    {
                        throw new InvalidEnumArgumentException("AutoSuggestFilterMode", (int)value, typeof(AutoSuggestFilterMode));
                    }
                    this.autoCompleteFilterMode = value;
                    this.NotifyPropChange(PropertyID.AutoSuggestFilterMode);
                }
            }
        }

        /// <summary>
        /// Default resolves to StartsWith; every other filter mode is returned unchanged.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AutoSuggestFilterMode AutoSuggestFilterModeResolved
        {
            get
            {
                if (this.autoCompleteFilterMode == Infragistics.Win.AutoSuggestFilterMode.Default)
                {
                    return Infragistics.Win.AutoSuggestFilterMode.StartsWith;
                }
                return this.autoCompleteFilterMode;
            }
        }

        protected bool ShouldSerializeAutoSuggestFilterMode()
        {
            return (this.autoCompleteFilterMode != Infragistics.Win.AutoSuggestFilterMode.Default);
        }

        public void ResetAutoSuggestFilterMode()
        {
            this.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Default;
        }

        /// <summary>
        /// Created on first read and hooked to the shared sub-object handler, so
        /// OnSubObjectPropChanged sees its changes and forwards them as CheckedListSettings
        /// notifications.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_CheckedListSettings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), LocalizedCategory("LC_Behavior")]
        public CheckedListSettings CheckedListSettings
        {
            get
            {
                if (this.checkedListSettings == null)
                {
                    this.checkedListSettings = new CheckedListSettings(this);
                    this.checkedListSettings.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                }
                return this.checkedListSettings;
            }
        }

        /// <summary>
        /// Null-safe: settings never created count as nothing to persist, and
        /// ResetCheckedListSettings likewise does nothing when they were never created.
        /// </summary>
        protected bool ShouldSerializeCheckedListSettings()
        {
            return ((this.checkedListSettings != null) && this.checkedListSettings.ShouldSerialize());
        }

        public void ResetCheckedListSettings()
        {
            if (this.checkedListSettings != null)
            {
                this.checkedListSettings.Reset();
            }
        }

        /// <summary>
        /// True only when the settings exist, the value source is CheckedItems and a check box
        /// style other than None is set. For example, CheckedItems as the source with CheckBoxStyle
        /// None still gives normal single-selection behaviour. Value, Text, GetText, IsItemInList,
        /// OnEnter and OnValueChanged all branch on this.
        /// </summary>
        internal bool IsValueProvidedByCheckedItems
        {
            get
            {
                return ((this.checkedListSettings != null) && ((this.checkedListSettings.EditorValueSource == Infragistics.Win.EditorWithComboValueSource.CheckedItems) && (this.checkedListSettings.CheckBoxStyle != CheckStyle.None)));
            }
        }

        EmbeddableEditorBase IProvidesEmbeddableEditor.Editor
        {
            get
            {
                IProvidesEmbeddableEditor editor = this;
                if (editor == null)
                {
                    return null;
                }
                return this.ProvidedEditor;
            }
        }

        /// <summary>
        /// Subscribes to the control's own PropertyChanged and sizes the control before the base
        /// runs. After base creation the value list is activated for the combo editor and its
        /// ListChanged is hooked to ValueList_ListChanged.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.PropertyChanged += new PropChangeEventHandler(this.PropertyChangedHandler);
            this.AutoSizeControl();
            base.OnCreateControl();
            (this.ValueList as IValueList).Activate(this.EditorWithCombo);
            this.ValueList.ListChanged += new ValueListChangedEventHandler(this.ValueList_ListChanged);
        }

        /// <summary>
        /// Works in two stages. While the current list is alive, every handler this control
        /// attached is removed, including InitializeDataItem on a bindable list. Disposal itself
        /// happens only when the control created the list; the field is then cleared, so the next
        /// ValueList read builds a fresh list.
        /// </summary>
        private void DisposeValueList()
        {
            if ((this.valueList != null) && !this.ValueList.Disposed)
            {
                this.ValueList.ListChanged -= new ValueListChangedEventHandler(this.ValueList_ListChanged);
                this.ValueList.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
                this.valueList.BeforeDropDownResizeStart -= this.BeforeDropDownResizeHandler;
                this.valueList.AfterDropDownResize -= this.AfterDropDownResizeHandler;
                BindableValueList bindableValueList = this.BindableValueList;
                if (bindableValueList != null)
                {
                    bindableValueList.InitializeDataItem -= new InitializeDataItemHandler(this.OnBindableValueListInitializeDataItem);
                }
            }
            if ((this.valueList != null) && this.shouldDisposeValueList)
            {
                this.valueList.Dispose();
                this.valueList = null;
                this.shouldDisposeValueList = false;
            }
        }

        /// <summary>
        /// On a disposing call, the currency manager's PositionChanged is unhooked first, then the
        /// value list is released and the checked-list settings are detached and dropped before the
        /// base disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.HookDataSourceEvents(false);
                this.DisposeValueList();
                if (this.checkedListSettings != null)
                {
                    this.checkedListSettings.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
                    this.checkedListSettings = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In DropDown style, Tab and Shift+Tab are claimed as input keys so the control receives
        /// them instead of focus moving on. Every other key, and Tab in other styles, is decided by
        /// the combo editor.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDown) && ((keyData == Keys.Tab) || (keyData == (Keys.Tab | Keys.Shift))))
            {
                return true;
            }
            return this.EditorWithCombo.IsInputKey(keyData);
        }

        /// <summary>
        /// Unless dontEnterEditModeOnFocus is set, gaining focus enters edit mode on the
        /// EditorWithComboUIElement found under the main element. If the editor can take focus but
        /// refuses it, edit mode is left again so the control does not stay in edit mode without
        /// focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!this.dontEnterEditModeOnFocus)
            {
                if (!this.EditorWithCombo.IsInEditMode)
                {
                    EditorWithComboUIElement descendant = this.UIElement.GetDescendant(typeof(EditorWithComboUIElement)) as EditorWithComboUIElement;
                    if (descendant != null)
                    {
                        this.EditorWithCombo.EnterEditMode(descendant);
                    }
                }
                if (this.EditorWithCombo.IsInEditMode && (this.EditorWithCombo.CanFocus && !this.EditorWithCombo.Focus()))
                {
                    this.EditorWithCombo.ExitEditMode(false, true);
                }
            }
        }

        /// <summary>
        /// Only in DropDownList style, and only for keys IsInputKey accepts and no earlier handler
        /// marked handled, the key is passed on to the editor's owner.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList) && this.IsInputKey(e.KeyData)))
            {
                this.Owner.RaiseKeyDown(e);
            }
        }

        /// <summary>
        /// In DropDownList style every unhandled key press is forwarded to the owner, without the
        /// input-key filter used for KeyDown.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && (this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList))
            {
                this.Owner.RaiseKeyPress(e);
            }
        }

        /// <summary>
        /// The Find methods, GetItemHeight and GetItemText all delegate to ValueList, so each may
        /// create the default list on first use. The Find methods return the ValueList's index
        /// result.
        /// </summary>
        public virtual int FindString(string s)
        {
            return this.ValueList.FindString(s);
        }

        public virtual int FindString(string s, int startIndex)
        {
            return this.ValueList.FindString(s, startIndex);
        }

        public virtual int FindStringExact(string s)
        {
            return this.ValueList.FindStringExact(s);
        }

        public virtual int FindStringExact(string s, int startIndex)
        {
            return this.ValueList.FindStringExact(s, startIndex);
        }

        public int GetItemHeight(int index)
        {
            return this.ValueList.GetItemHeight(index);
        }

        public string GetItemText(object item)
        {
            return this.ValueList.GetItemText(item);
        }

        /// <summary>
        /// Clears the control-side MRU list by assigning null through the property, which raises a
        /// property change if a list was set.
        /// </summary>
        public void ResetMRUList()
        {
            this.MRUList = null;
        }

        /// <summary>
        /// Focusing first lets OnGotFocus put the editor into edit mode, because the editor can
        /// only drop down while editing. If edit mode was not reached, false is returned without
        /// trying. After a successful drop-down a null cursor is replaced with the default cursor.
        /// </summary>
        public bool DropDown()
        {
            this.Focus();
            if (!this.EditorWithCombo.IsInEditMode)
            {
                return false;
            }
            bool droppedDown = this.EditorWithCombo.DropDown();
            if (droppedDown && (Cursor.Current == null))
            {
                Cursor.Current = Cursors.Default;
            }
            return droppedDown;
        }

        /// <summary>
        /// Outside edit mode no list can be open, so the call does nothing there.
        /// </summary>
        public void CloseUp()
        {
            if (this.EditorWithCombo.IsInEditMode)
            {
                this.EditorWithCombo.CloseUp();
            }
        }

        public virtual void RefreshList()
        {
            this.ValueList.ReSyncContents();
        }

        /// <summary>
        /// In checked mode any non-null value from the checked items counts as in the list.
        /// Otherwise the current Text is looked up by display text.
        /// </summary>
        public bool IsItemInList()
        {
            if (this.IsValueProvidedByCheckedItems)
            {
                return (this.Value != null);
            }
            return this.IsItemInList(this.Text);
        }

        /// <summary>
        /// GetValue writes the index of the matching item into editIndex and leaves -1 when nothing
        /// matches. For example, "Blue" with no item showing "Blue" returns false.
        /// </summary>
        public bool IsItemInList(string displayText)
        {
            int editIndex = -1;
            (this.ValueList as IValueList).GetValue(displayText, ref editIndex);
            return (editIndex != -1);
        }

        /// <summary>
        /// Same lookup, also handing back the matched value; OnEnter uses it to record
        /// lastValidValue.
        /// </summary>
        internal bool IsItemInList(string displayText, out object val)
        {
            int editIndex = -1;
            val = (this.ValueList as IValueList).GetValue(displayText, ref editIndex);
            return (editIndex != -1);
        }

        public void SetCheckState(CheckState value)
        {
            this.ValueList.SetCheckState(value);
        }

        public void SetCheckState(List<ValueListItem> items, CheckState value)
        {
            this.ValueList.SetCheckState(items, value);
        }

        public void SetCheckState(ValueListItem[] items, CheckState value)
        {
            this.ValueList.SetCheckState(items, value);
        }

        private void OnBindableValueListInitializeDataItem(object sender, InitializeDataItemEventArgs e)
        {
            this.FireInitializeDataItem(e);
        }

        private void VerifySupportsDataBinding()
        {
            if (!(this.ValueList is BindableValueList))
            {
                throw new NotSupportedException(LocalizedStrings.GetString("LE_BindingNotSupported"));
            }
        }

        private BindableValueList BindableValueList
        {
            get
            {
                return (this.ValueList as BindableValueList);
            }
        }

        /// <summary>
        /// Order of cases in the getter: checked items first, then the empty case, then the editor
        /// while editing, then resolving free text to an item, and last the selected item's data
        /// value converted for the owner.
        /// </summary>
        [LocalizedCategory("LC_Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Bindable(true), LocalizedDescription("LD_UltraComboEditor_P_Value")]
        public override object Value
        {
            get
            {
                // In checked mode the value is whatever the checked items produce, with no text or
                // index logic.
                if (this.IsValueProvidedByCheckedItems)
                {
                    ICheckedItemList valueList = this.ValueList;
                    return valueList.Value;
                }
                string text;
                // Past the entering phase of edit mode, the editor's live text is used; otherwise
                // the stored text is.
                if (this.EditorWithCombo.IsInEditMode && !this.EditorWithCombo.IsEnteringEditMode)
                {
                    text = this.EditorWithCombo.CurrentEditText;
                }
                else
                {
                    text = this.GetText();
                }
                // No selection and no text means an empty value: null when Nullable, otherwise an
                // empty string.
                if ((this.cachedSelectedIndex == -1) && string.IsNullOrEmpty(text))
                {
                    if (this.Nullable)
                    {
                        return null;
                    }
                    return string.Empty;
                }
                // While editing, the editor's own value is trusted only when it reports it is
                // valid; invalid input reads as null.
                if (this.EditorWithCombo.IsInEditMode && !this.EditorWithCombo.IsEnteringEditMode)
                {
                    if (this.EditorWithCombo.IsValid)
                    {
                        return this.EditorWithCombo.Value;
                    }
                    return null;
                }
                // Outside edit mode with no cached selection. DropDownList style cannot hold free
                // text, so the value is null. In design mode, or when no text is stored, the
                // stored text is returned, turned into an empty string when not Nullable.
                if (this.cachedSelectedIndex == -1)
                {
                    if (this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList)
                    {
                        return null;
                    }
                    string storedText = this.GetText();
                    if (this.DesignMode || (storedText == null))
                    {
                        if (!this.Nullable && (storedText == null))
                        {
                            return string.Empty;
                        }
                        return storedText;
                    }
                    IValueList itemList = this.ValueList;
                    if (itemList != null)
                    {
                        bool isValidConversion;
                        int index = -1;
                        // The stored text is converted through the data filter from display to
                        // editor form and, if the conversion succeeds, looked up by value. When no
                        // item matches, the raw text is the value; for example, typed "Purple"
                        // with no such item returns "Purple". A match is cached and falls through
                        // to the selected-item path below.
                        object filteredValue = this.EditorWithCombo.GetDataFilteredDestinationValue(storedText, ConversionDirection.DisplayToEditor, out isValidConversion, this.Owner, this);
                        if (isValidConversion)
                        {
                            itemList.GetText(filteredValue, ref index);
                        }
                        if (index == -1)
                        {
                            return storedText;
                        }
                        this.cachedSelectedIndex = index;
                    }
                    else
                    {
                        return storedText;
                    }
                }
                bool displayIsValue = false;
                string displayText;
                // The selected item's DataValue, or null when none, is converted from editor to
                // owner form through the data filter.
                return this.EditorWithCombo.GetDataFilteredDestinationValue((this.SelectedItem != null) ? this.SelectedItem.DataValue : null, ConversionDirection.EditorToOwner, out displayIsValue, this.Owner, this, out displayText, false, false);
            }
            // In checked mode the incoming value is handed to the checked items as an IList; a
            // value that is not an IList becomes null through the as cast.
            set
            {
                if (this.IsValueProvidedByCheckedItems)
                {
                    this.ValueList.CheckedItems.ToString(this.checkedListSettings.ListSeparatorResolved);
                    ICheckedItemList valueList = this.ValueList;
                    valueList.Value = value as System.Collections.IList;
                }
                else if (!object.Equals(value, this.Value))
                {
                    string text = this.GetText();
                    int previousSelectedIndex = this.cachedSelectedIndex;
                    // Skips the work when the new value is null or DBNull and the control already
                    // has no selection and no text, since it is already empty.
                    if ((value != null) && (value != DBNull.Value) || ((previousSelectedIndex != -1) || ((text != null) && (text.Length != 0))))
                    {
                        // In edit mode the editor owns the value and raises its own change, which
                        // comes back through OnValueChanged.
                        if (this.EditorWithCombo.IsInEditMode)
                        {
                            this.EditorWithCombo.Value = value;
                        }
                        else
                        {
                            // Outside edit mode the value is converted from owner to editor form,
                            // its item index is found, and the text is rebuilt before any event
                            // fires, so handlers already see the new Text. ValueChanged always
                            // fires here, TextChanged only if the text really changed, and
                            // SelectionChanged only if the index moved.
                            value = this.EditorWithCombo.GetDataFilteredDestinationValue(value, ConversionDirection.OwnerToEditor, this.Owner, this);
                            this.cachedSelectedIndex = this.GetIndexFromDataValue(value);
                            this.SynchronizeText(value);
                            this.SynchWithCurrencyManagerHelper();
                            this.SafeDirtyChildElements();
                            this.FireValueChanged(new EventArgs());
                            if (this.GetText() != text)
                            {
                                base.OnTextChanged(new EventArgs());
                            }
                            if (previousSelectedIndex != this.cachedSelectedIndex)
                            {
                                this.FireSelectionChanged(new EventArgs());
                            }
                            this.NotifyPropChange(PropertyID.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads null whenever the list is not bindable. The setter skips the case of no list and a
        /// null value, so clearing a never-used property does not create a list; any other change
        /// requires a bindable list.
        /// </summary>
        [LocalizedCategory("LC_Data"), LocalizedDescription("LD_UltraComboEditor_P_DataMember"), Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), RefreshProperties(RefreshProperties.All)]
        public string DataMember
        {
            get
            {
                if (this.BindableValueList != null)
                {
                    return this.BindableValueList.DataMember;
                }
                return null;
            }
            set
            {
                if (((this.valueList != null) || (value != null)) && (this.DataMember != value))
                {
                    this.VerifySupportsDataBinding();
                    this.BindableValueList.DataMember = value;
                    this.NotifyPropChange(PropertyID.DataMember);
                }
            }
        }

        /// <summary>
        /// Returns null when the list is not bindable; setting a non-null source on a non-bindable
        /// list throws NotSupportedException.
        /// </summary>
        [LocalizedCategory("LC_Data"), LocalizedDescription("LD_UltraComboEditor_P_DataSource"), AttributeProvider(typeof(IListSource)), RefreshProperties(RefreshProperties.All)]
        public object DataSource
        {
            get
            {
                if (this.BindableValueList != null)
                {
                    return this.BindableValueList.DataSource;
                }
                return null;
            }
            set
            {
                // The comparison is by reference. The Disposed subscription moves from the old
                // component source to the new one. PositionChanged is detached from the old
                // manager before the cached manager is cleared, so HookDataSourceEvents(true)
                // afterwards resolves a manager for the new source.
                if (((this.valueList != null) || (value != null)) && (this.DataSource != value))
                {
                    this.VerifySupportsDataBinding();
                    IComponent dataSource = this.BindableValueList.DataSource as IComponent;
                    if (dataSource != null)
                    {
                        dataSource.Disposed -= new EventHandler(this.disposableDataSource_Disposed);
                    }
                    this.HookDataSourceEvents(false);
                    this.currencyManager = null;
                    this.BindableValueList.DataSource = value;
                    dataSource = this.BindableValueList.DataSource as IComponent;
                    if (dataSource != null)
                    {
                        dataSource.Disposed += new EventHandler(this.disposableDataSource_Disposed);
                    }
                    this.HookDataSourceEvents(true);
                    this.NotifyPropChange(PropertyID.DataSource);
                }
            }
        }

        /// <summary>
        /// Also gates DataBind and ShouldSerializeItems. It checks the field first so that asking
        /// never creates a value list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeDataSource()
        {
            return ((this.valueList != null) && (this.DataSource != null));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDataSource()
        {
            if (this.valueList != null)
            {
                this.DataSource = null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeDataMember()
        {
            // An empty DataMember string is not persisted, just like null.
            return (((this.valueList != null) && (this.DataMember != null)) && (this.DataMember.Length != 0));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDataMember()
        {
            if (this.valueList != null)
            {
                this.DataMember = null;
            }
        }

        /// <summary>
        /// The incoming name is first passed through DataBindingUtils.StripMember. The comparison
        /// and the stored value both use that result, so a name that strips to the current member
        /// causes no change.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_DisplayMember"), LocalizedCategory("LC_Data"), DefaultValue((string)null), Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public string DisplayMember
        {
            get
            {
                if (this.BindableValueList != null)
                {
                    return this.BindableValueList.DisplayMember;
                }
                return null;
            }
            set
            {
                string member = (value != null) ? DataBindingUtils.StripMember(value) : null;
                if (((this.valueList != null) || (value != null)) && (this.DisplayMember != member))
                {
                    this.VerifySupportsDataBinding();
                    this.BindableValueList.DisplayMember = member;
                    this.NotifyPropChange(PropertyID.DisplayMember);
                }
            }
        }

        /// <summary>
        /// The source is assigned before the member, so the member is applied to the new source and
        /// not to the old one.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            this.VerifySupportsDataBinding();
            this.DataSource = dataSource;
            this.DataMember = dataMember;
        }

        /// <summary>
        /// Same pattern as DisplayMember: stripped through DataBindingUtils.StripMember, compared,
        /// and passed to the bindable list.
        /// </summary>
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), LocalizedDescription("LD_UltraComboEditor_P_ValueMember"), LocalizedCategory("LC_Data"), DefaultValue((string)null)]
        public string ValueMember
        {
            get
            {
                if (this.BindableValueList != null)
                {
                    return this.BindableValueList.ValueMember;
                }
                return null;
            }
            set
            {
                string member = (value != null) ? DataBindingUtils.StripMember(value) : null;
                if (((this.valueList != null) || (value != null)) && (this.ValueMember != member))
                {
                    this.VerifySupportsDataBinding();
                    this.BindableValueList.ValueMember = member;
                    this.NotifyPropChange(PropertyID.ValueMember);
                }
            }
        }

        /// <summary>
        /// The setter routes to DropDown or CloseUp. The property change is announced even when
        /// DropDown returns false because edit mode could not be entered.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DroppedDown
        {
            get
            {
                return this.EditorWithCombo.IsDroppedDown;
            }
            set
            {
                if (this.DroppedDown != value)
                {
                    if (value)
                    {
                        this.DropDown();
                    }
                    else
                    {
                        this.CloseUp();
                    }
                    this.NotifyPropChange(PropertyID.DroppedDown);
                }
            }
        }

        /// <summary>
        /// The live item collection of the value list; reading it creates the default list if none
        /// exists.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_Items"), LocalizedCategory("LC_Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor("Infragistics.Win.UltraWinEditors.ItemsUITypeEditor, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public virtual ValueListItemsCollection Items
        {
            get
            {
                return this.ValueList.ValueListItems;
            }
        }

        /// <summary>
        /// Read only by OnValidating, where it gives the default for RetainFocus when the text
        /// matches no item.
        /// </summary>
        [LocalizedCategory("LC_Behavior"), DefaultValue(false), LocalizedDescription("LD_UltraComboEditor_P_LimitToList")]
        public bool LimitToList
        {
            get
            {
                return this.limitToList;
            }
            set
            {
                if (value != this.limitToList)
                {
                    this.limitToList = value;
                    this.NotifyPropChange(PropertyID.LimitToList);
                }
            }
        }

        /// <summary>
        /// The 1 to 100 range is checked only when the value differs from the current one; for
        /// example 0 and 101 throw, while 8, the default, is accepted.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_MaxDropDownItems"), LocalizedCategory("LC_Appearance")]
        public int MaxDropDownItems
        {
            get
            {
                return this.ValueList.MaxDropDownItems;
            }
            set
            {
                if (this.ValueList.MaxDropDownItems != value)
                {
                    if ((value < 1) || (value > 100))
                    {
                        throw new ArgumentOutOfRangeException(LocalizedStrings.GetString("LE_V2_Exception_14"), value, LocalizedStrings.GetString("LE_V2_Exception_15"));
                    }
                    this.ValueList.MaxDropDownItems = value;
                    this.NotifyPropChange(PropertyID.MaxDropDownItems);
                }
            }
        }

        /// <summary>
        /// Two separate comparisons are needed because the editors and the control field can drift
        /// apart: the editors are updated when they differ, and the field, redraw and notification
        /// when the field differs. OnAfterEnterEditMode copies the field back into the editors.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraComboEditor_P_ButtonDisplayStyle")]
        public ButtonDisplayStyle DropDownButtonDisplayStyle
        {
            get
            {
                return this.dropdownButtonDisplayStyle;
            }
            set
            {
                if (!Enum.IsDefined(typeof(ButtonDisplayStyle), value))
                {
                    throw new InvalidEnumArgumentException("DropDownButtonDisplayStyle", (int)value, typeof(ButtonDisplayStyle));
                }
                if (value != this.EditorWithCombo.ButtonDisplayStyle)
                {
                    this.EditorWithCombo.ButtonDisplayStyle = value;
                    if (base.HasExternalEditor)
                    {
                        this.EditorWithComboCopy.ButtonDisplayStyle = value;
                    }
                }
                if (this.dropdownButtonDisplayStyle != value)
                {
                    this.dropdownButtonDisplayStyle = value;
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.DropDownButtonDisplayStyle);
                }
            }
        }

        /// <summary>
        /// The stored style is the raw setting; ButtonStyleResolved turns it into the effective
        /// style through the app-styling helpers.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_ButtonStyle"), LocalizedCategory("LC_Appearance")]
        public UIElementButtonStyle ButtonStyle
        {
            get
            {
                return this.buttonStyle;
            }
            set
            {
                if (this.buttonStyle != value)
                {
                    if (!Enum.IsDefined(typeof(UIElementButtonStyle), value))
                    {
                        throw new InvalidEnumArgumentException("ButtonStyle", (int)value, typeof(UIElementButtonStyle));
                    }
                    this.buttonStyle = value;
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.ButtonStyle);
                }
            }
        }

        /// <summary>
        /// Same two-step pattern as DropDownButtonDisplayStyle: editors first, then the control
        /// field with redraw and notification.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraComboEditor_P_ButtonAlignment")]
        public Infragistics.Win.ButtonAlignment DropDownButtonAlignment
        {
            get
            {
                return this.dropdownButtonAlignment;
            }
            set
            {
                if (!Enum.IsDefined(typeof(Infragistics.Win.ButtonAlignment), value))
                {
                    throw new InvalidEnumArgumentException("DropDownButtonAlignment", (int)value, typeof(CheckState));
                }
                if (value != this.EditorWithCombo.ButtonAlignment)
                {
                    this.EditorWithCombo.ButtonAlignment = value;
                    if (base.HasExternalEditor)
                    {
                        this.EditorWithComboCopy.ButtonAlignment = value;
                    }
                }
                if (this.dropdownButtonAlignment != value)
                {
                    this.dropdownButtonAlignment = value;
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.DropDownButtonAlignment);
                }
            }
        }

        /// <summary>
        /// After a change an open drop-down is closed, so the list is shown with the new alignment
        /// the next time it opens.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraComboEditor_P_DropDownListAlignment")]
        public Infragistics.Win.DropDownListAlignment DropDownListAlignment
        {
            get
            {
                return this.ValueList.DropDownListAlignment;
            }
            set
            {
                if (this.ValueList.DropDownListAlignment != value)
                {
                    if (!Enum.IsDefined(typeof(Infragistics.Win.DropDownListAlignment), value))
                    {
                        throw new InvalidEnumArgumentException("DropDownListAlignment", (int)value, typeof(Infragistics.Win.DropDownListAlignment));
                    }
                    this.ValueList.DropDownListAlignment = value;
                    if (this.EditorWithCombo.IsDroppedDown)
                    {
                        this.EditorWithCombo.CloseUp();
                    }
                    this.NotifyPropChange(PropertyID.DropDownListAlignment);
                }
            }
        }

        /// <summary>
        /// Values below -1 are rejected, so -1 and 0 are accepted; 0 is the default returned by
        /// DefaultDropDownListWidth. As with alignment, an open drop-down is closed after a change.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_DropDownListWidth"), LocalizedCategory("LC_Behavior")]
        public int DropDownListWidth
        {
            get
            {
                return this.ValueList.DropDownListWidth;
            }
            set
            {
                if (this.ValueList.DropDownListWidth != value)
                {
                    if (value < -1)
                    {
                        throw new ArgumentException(LocalizedStrings.GetString("LE_V2_Exception_2"));
                    }
                    this.ValueList.DropDownListWidth = value;
                    if (this.EditorWithCombo.IsDroppedDown)
                    {
                        this.EditorWithCombo.CloseUp();
                    }
                    this.NotifyPropChange(PropertyID.DropDownListWidth);
                }
            }
        }

        /// <summary>
        /// The drop-down is closed before re-sorting. Afterwards the cached index is re-read from
        /// the list's SelectedIndex so that it keeps following the list after the items are
        /// reordered.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_SortStyle"), LocalizedCategory("LC_Behavior")]
        public virtual ValueListSortStyle SortStyle
        {
            get
            {
                return this.ValueList.SortStyle;
            }
            set
            {
                if (this.ValueList.SortStyle != value)
                {
                    if (!Enum.IsDefined(typeof(ValueListSortStyle), value))
                    {
                        throw new InvalidEnumArgumentException("SortStyle", (int)value, typeof(ValueListSortStyle));
                    }
                    if (this.EditorWithCombo.IsDroppedDown)
                    {
                        this.EditorWithCombo.CloseUp();
                    }
                    this.ValueList.SortStyle = value;
                    this.cachedSelectedIndex = this.ValueList.SelectedIndex;
                    this.NotifyPropChange(PropertyID.SortStyle);
                }
            }
        }

        /// <summary>
        /// Changing the style while editing exits edit mode first, so the editor is not left
        /// running under the old style's rules.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_DropDownStyle"), LocalizedCategory("LC_Behavior")]
        public virtual Infragistics.Win.DropDownStyle DropDownStyle
        {
            get
            {
                return this.dropdownStyle;
            }
            set
            {
                if (this.dropdownStyle != value)
                {
                    if (!Enum.IsDefined(typeof(Infragistics.Win.DropDownStyle), value))
                    {
                        throw new InvalidEnumArgumentException("DropDownStyle", (int)value, typeof(Infragistics.Win.DropDownStyle));
                    }
                    this.dropdownStyle = value;
                    if (base.Editor.IsInEditMode)
                    {
                        base.Editor.ExitEditMode(true, true);
                    }
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.DropDownStyle);
                }
            }
        }

        /// <summary>
        /// Same two-step pattern: the editors are updated when they differ, then the control field
        /// and notification.
        /// </summary>
        [LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraComboEditor_P_HasMRUList")]
        public virtual bool HasMRUList
        {
            get
            {
                return this.hasMRUList;
            }
            set
            {
                if (value != this.EditorWithCombo.HasMRUList)
                {
                    this.EditorWithCombo.HasMRUList = value;
                    if (base.HasExternalEditor)
                    {
                        this.EditorWithComboCopy.HasMRUList = value;
                    }
                }
                if (this.hasMRUList != value)
                {
                    this.hasMRUList = value;
                    this.NotifyPropChange(PropertyID.HasMRUList);
                }
            }
        }

        /// <summary>
        /// Compared by reference, so changing elements inside the same array raises no property
        /// change.
        /// </summary>
        [TypeConverter(typeof(MRUListTypeConverter)), LocalizedCategory("LC_Data"), Editor(typeof(MRUListUIEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_UltraComboEditor_P_MRUList")]
        public virtual object[] MRUList
        {
            get
            {
                return this.mruList;
            }
            set
            {
                if (this.mruList != value)
                {
                    this.mruList = value;
                    this.NotifyPropChange(PropertyID.MRUList);
                }
            }
        }

        /// <summary>
        /// Same two-step pattern as HasMRUList; OnAfterEnterEditMode also re-applies it to the
        /// editors on each entry into edit mode.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_MaxMRUItems"), LocalizedCategory("LC_Behavior")]
        public virtual int MaxMRUItems
        {
            get
            {
                return this.maxMRUItems;
            }
            set
            {
                if (value != this.EditorWithCombo.MaxMRUItems)
                {
                    this.EditorWithCombo.MaxMRUItems = value;
                    if (base.HasExternalEditor)
                    {
                        this.EditorWithComboCopy.MaxMRUItems = value;
                    }
                }
                if (this.maxMRUItems != value)
                {
                    this.maxMRUItems = value;
                    this.NotifyPropChange(PropertyID.MaxMRUItems);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraComboEditorUIElement UIElement
        {
            get
            {
                return this.mainElement as UltraComboEditorUIElement;
            }
        }

        /// <summary>
        /// A new BindableValueList is built when none exists, or when the current one was disposed
        /// while the control itself is still alive. It gets this control as binding context,
        /// appearances, and every handler DisposeValueList later removes. Every read, not only the
        /// first, resets the MRU provider and re-applies the checked-list settings, so reading this
        /// property has side effects.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ValueList ValueList
        {
            get
            {
                if ((this.valueList == null) || (this.valueList.Disposed && !base.IsDisposed && !base.Disposing))
                {
                    BindableValueList bindableValueList = new BindableValueList();
                    bindableValueList.BindingContextControl = this;
                    bindableValueList.InitializeDataItem += new InitializeDataItemHandler(this.OnBindableValueListInitializeDataItem);
                    this.valueList = bindableValueList;
                    this.valueList.InitAppearances(this.Appearances);
                    this.shouldDisposeValueList = true;
                    bindableValueList.ListChanged += new ValueListChangedEventHandler(this.ValueList_ListChanged);
                    bindableValueList.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                    bindableValueList.BeforeDropDownResizeStart += this.BeforeDropDownResizeHandler;
                    bindableValueList.AfterDropDownResize += this.AfterDropDownResizeHandler;
                }
                this.valueList.MRUListProvider = this.EditorWithCombo;
                this.ApplyCheckedListSettings(this.valueList);
                return this.valueList;
            }
            // Swapping in another list is refused while the current list is bound. The current
            // Value is read before the old list is released and written back after the new one is
            // installed, so the selection is looked up again in the new list. The new list's
            // handlers are attached only after that write.
            set
            {
                if (!object.ReferenceEquals(this.valueList, value))
                {
                    if ((this.valueList != null) && this.valueList.IsBound)
                    {
                        throw new InvalidOperationException(LocalizedStrings.GetString("LE_UltraComboEditor_SetValueListWhenBound"));
                    }
                    object currentValue = this.Value;
                    this.DisposeValueList();
                    this.valueList = value;
                    this.Value = currentValue;
                    if (this.valueList != null)
                    {
                        this.valueList.ListChanged += new ValueListChangedEventHandler(this.ValueList_ListChanged);
                        this.valueList.InitAppearances(this.Appearances);
                        this.valueList.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                        this.valueList.BeforeDropDownResizeStart += this.BeforeDropDownResizeHandler;
                        this.valueList.AfterDropDownResize += this.AfterDropDownResizeHandler;
                    }
                    this.NotifyPropChange(PropertyID.ValueList);
                }
            }
        }

        /// <summary>
        /// Checked mode builds the text from the checked values joined with the resolved separator.
        /// While editing the editor's live text is returned; otherwise the stored text, with null
        /// read as an empty string.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_Text"), LocalizedCategory("LC_Data"), Bindable(true)]
        public override string Text
        {
            get
            {
                if (this.IsValueProvidedByCheckedItems)
                {
                    ICheckedItemList valueList = this.ValueList;
                    return valueList.GetText(valueList.Value, this.checkedListSettings.ListSeparatorResolved);
                }
                if (this.EditorWithCombo.IsInEditMode)
                {
                    return this.EditorWithCombo.CurrentEditText;
                }
                string text = this.GetText();
                if (text == null)
                {
                    text = string.Empty;
                }
                return text;
            }
            // In checked mode the text is parsed by the settings helper. Otherwise nothing happens
            // unless the value differs from the stored text.
            set
            {
                if (this.IsValueProvidedByCheckedItems)
                {
                    this.checkedListSettings.SetControlTextHelper(value);
                }
                else
                {
                    bool textChanged = false;
                    int previousSelectedIndex = this.cachedSelectedIndex;
                    try
                    {
                        if (value != this.GetText())
                        {
                            textChanged = true;
                            // The new text is converted from display to editor form. While
                            // editing, the editor takes it directly. Otherwise the item is found
                            // by value; in DropDownList style a text with no matching item is
                            // stored as empty, so for example setting "Zzz" with no such item
                            // leaves Text empty and no selection.
                            object filteredValue = this.EditorWithCombo.GetDataFilteredDestinationValue(value, ConversionDirection.DisplayToEditor, this.Owner, this);
                            if (this.EditorWithCombo.IsInEditMode)
                            {
                                this.EditorWithCombo.SetEditorValueInternal(filteredValue);
                            }
                            else
                            {
                                IValueList valueList = this.ValueList;
                                int index = -1;
                                if (filteredValue != null)
                                {
                                    valueList.GetText(filteredValue, ref index);
                                }
                                this.cachedSelectedIndex = index;
                                if ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList) && (this.cachedSelectedIndex == -1))
                                {
                                    this.SetText(string.Empty);
                                }
                                else
                                {
                                    this.SetText(value);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (textChanged)
                        {
                            base.Modified = true;
                            if (!this.EditorWithCombo.IsInEditMode)
                            {
                                this.FireValueChanged(new EventArgs());
                                base.OnTextChanged(new EventArgs());
                                if (previousSelectedIndex != this.cachedSelectedIndex)
                                {
                                    this.FireSelectionChanged(new EventArgs());
                                }
                            }
                            this.NotifyPropChange(PropertyID.Text);
                            this.SafeDirtyChildElements();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While editing, the editor's index is used. Otherwise the cached index is first
        /// range-checked, which writes -1 back into the field if the item list shrank. For example,
        /// a cached 4 with three items becomes -1 and null is returned.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ValueListItem SelectedItem
        {
            get
            {
                if (this.EditorWithCombo.IsInEditMode && !this.EditorWithCombo.IsEnteringEditMode)
                {
                    int selectedIndex = this.EditorWithCombo.SelectedIndex;
                    if (selectedIndex != -1)
                    {
                        return this.Items[selectedIndex];
                    }
                    return null;
                }
                this.VerifySelectedIndex(ref this.cachedSelectedIndex);
                if (this.cachedSelectedIndex == -1)
                {
                    return null;
                }
                return this.Items[this.cachedSelectedIndex];
            }
            // While editing, only the editor's index is set and the editor raises the events.
            // Otherwise the item's position is cached, becoming -1 for an item not in Items.
            // Assigning null when nothing is selected returns early with no redraw.
            set
            {
                int previousSelectedIndex = this.cachedSelectedIndex;
                string text = this.GetText();
                int index = (value != null) ? this.Items.IndexOf(value) : -1;
                if (this.EditorWithCombo.IsInEditMode && !this.EditorWithCombo.IsEnteringEditMode)
                {
                    this.EditorWithCombo.SelectedIndex = index;
                    return;
                }
                else if (value != null)
                {
                    this.cachedSelectedIndex = this.Items.IndexOf(value);
                }
                else if (this.cachedSelectedIndex != -1)
                {
                    this.cachedSelectedIndex = -1;
                }
                else
                {
                    return;
                }
                // The text is rebuilt from the new selection before the events fire. ValueChanged,
                // SelectionChanged and the notification fire only if the index moved, and
                // TextChanged only if the text also changed.
                this.SynchronizeText();
                if (previousSelectedIndex != this.cachedSelectedIndex)
                {
                    this.FireValueChanged(new EventArgs());
                    this.FireSelectionChanged(new EventArgs());
                    if (text != this.GetText())
                    {
                        base.OnTextChanged(new EventArgs());
                    }
                    this.NotifyPropChange(PropertyID.SelectedItem);
                }
                this.SafeDirtyChildElements();
            }
        }

        /// <summary>
        /// The editor's index is used only when editing is past its entering phase and the first
        /// entry into edit mode has finished; before that the cached index stands in.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                if ((this.EditorWithCombo.IsInEditMode && !this.EditorWithCombo.IsEnteringEditMode) && !this.hasNeverEnteredEditModeBefore)
                {
                    return this.EditorWithCombo.SelectedIndex;
                }
                return this.cachedSelectedIndex;
            }
            // While editing, the editor takes the value. Otherwise an out-of-range index is
            // coerced to -1; for example 7 with five items clears the selection. Redraw and
            // notification happen whenever the requested value differed from the cache, even if
            // the coerced result did not.
            set
            {
                if (this.EditorWithCombo.IsInEditMode)
                {
                    this.EditorWithCombo.SelectedIndex = value;
                }
                else if (value != this.cachedSelectedIndex)
                {
                    int previousSelectedIndex = this.cachedSelectedIndex;
                    string text = this.GetText();
                    int newValue = value;
                    this.VerifySelectedIndex(ref newValue);
                    this.cachedSelectedIndex = newValue;
                    this.SynchronizeText();
                    if (previousSelectedIndex != this.cachedSelectedIndex)
                    {
                        this.FireValueChanged(new EventArgs());
                        this.FireSelectionChanged(new EventArgs());
                        if (text != this.GetText())
                        {
                            base.OnTextChanged(new EventArgs());
                        }
                    }
                    this.SafeDirtyChildElements();
                    this.NotifyPropChange(PropertyID.SelectedIndex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CheckedValueListItemsCollection CheckedItems
        {
            get
            {
                return this.ValueList.CheckedItems;
            }
        }

        /// <summary>
        /// Resolves the raw ButtonStyle through the control's main role, falling back to Button3D.
        /// </summary>
        internal UIElementButtonStyle ButtonStyleResolved
        {
            get
            {
                return StyleUtils.GetResolvedButtonStyle(this, StyleUtils.GetMainRole(this), this.buttonStyle, UIElementButtonStyle.Button3D);
            }
        }

        /// <summary>
        /// The Reset and ShouldSerialize methods below follow the designer's naming pattern and
        /// compare against the same defaults the constructor applies. Several read through
        /// ValueList, so they can create the default list.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownListWidth()
        {
            this.DropDownListWidth = this.DefaultDropDownListWidth;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownButtonAlignment()
        {
            this.DropDownButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownListAlignment()
        {
            this.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownButtonDisplayStyle()
        {
            this.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
            this.SafeDirtyChildElements();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetButtonStyle()
        {
            this.ButtonStyle = UIElementButtonStyle.Default;
            this.SafeDirtyChildElements();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaxDropDownItems()
        {
            this.MaxDropDownItems = this.DefaultMaxDropDownItems;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSortStyle()
        {
            this.SortStyle = ValueListSortStyle.None;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDropDownStyle()
        {
            this.DropDownStyle = this.DefaultDropDownStyle;
            this.SafeDirtyChildElements();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHasMRUList()
        {
            this.HasMRUList = this.DefaultHasMRUList;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetMaxMRUItems()
        {
            this.MaxMRUItems = this.DefaultMaxMRUItems;
        }

        protected bool ShouldSerializeDropDownListWidth()
        {
            return (this.DropDownListWidth != this.DefaultDropDownListWidth);
        }

        protected bool ShouldSerializeDropDownButtonAlignment()
        {
            return (this.dropdownButtonAlignment != Infragistics.Win.ButtonAlignment.Right);
        }

        protected bool ShouldSerializeDropDownListAlignment()
        {
            return (this.DropDownListAlignment != Infragistics.Win.DropDownListAlignment.Left);
        }

        protected bool ShouldSerializeDropDownButtonDisplayStyle()
        {
            return (this.dropdownButtonDisplayStyle != ButtonDisplayStyle.Always);
        }

        protected bool ShouldSerializeButtonStyle()
        {
            return (this.buttonStyle != UIElementButtonStyle.Default);
        }

        /// <summary>
        /// Items are persisted only when the control is not bound to a data source, since bound
        /// items come from the source.
        /// </summary>
        protected virtual bool ShouldSerializeItems()
        {
            if (!this.ShouldSerializeDataSource())
            {
                return (this.Items.Count > 0);
            }
            return false;
        }

        protected bool ShouldSerializeMaxDropDownItems()
        {
            return (this.MaxDropDownItems != this.DefaultMaxDropDownItems);
        }

        protected bool ShouldSerializeSortStyle()
        {
            return (this.SortStyle != ValueListSortStyle.None);
        }

        protected bool ShouldSerializeDropDownStyle()
        {
            return (this.dropdownStyle != this.DefaultDropDownStyle);
        }

        protected bool ShouldSerializeHasMRUList()
        {
            return (this.hasMRUList != this.DefaultHasMRUList);
        }

        protected bool ShouldSerializeMaxMRUItems()
        {
            return (this.maxMRUItems != this.DefaultMaxMRUItems);
        }

        protected bool ShouldSerializeMRUList()
        {
            if (this.mruList != null)
            {
                return (this.mruList.Length > 0);
            }
            return false;
        }

        /// <summary>
        /// The getter reads the control editor; the setter updates both the provided copy and the
        /// control editor. One property change is announced if either of them changed.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_AutoCompleteIgnoreDiacritics"), LocalizedCategory("LC_Behavior"), DefaultValue(false)]
        public bool AutoCompleteIgnoreDiacritics
        {
            get
            {
                return this.EditorWithCombo.AutoCompleteIgnoreDiacritics;
            }
            set
            {
                bool changed = false;
                if (this.EditorWithComboCopy.AutoCompleteIgnoreDiacritics != value)
                {
                    this.EditorWithComboCopy.AutoCompleteIgnoreDiacritics = value;
                    changed = true;
                }
                if (this.EditorWithCombo.AutoCompleteIgnoreDiacritics != value)
                {
                    this.EditorWithCombo.AutoCompleteIgnoreDiacritics = value;
                    changed = true;
                }
                if (changed)
                {
                    this.NotifyPropChange(PropertyID.AutoCompleteIgnoreDiacritics);
                }
            }
        }

        /// <summary>
        /// Persisted only when the flag is on; the reset method turns it off again.
        /// </summary>
        protected bool ShouldSerializeIgnoreDiacritics()
        {
            return this.AutoCompleteIgnoreDiacritics;
        }

        public void ResetIgnoreDiacritics()
        {
            this.AutoCompleteIgnoreDiacritics = false;
        }

        internal void InternalOnLeave()
        {
            this.OnLeave(new EventArgs());
        }

        /// <summary>
        /// Copies the four editor-level settings from the control editor onto the provided copy, so
        /// that both editors agree.
        /// </summary>
        protected internal virtual void SynchronizeEditorProperties()
        {
            this.EditorWithComboCopy.ButtonAlignment = this.EditorWithCombo.ButtonAlignment;
            this.EditorWithComboCopy.ButtonDisplayStyle = this.EditorWithCombo.ButtonDisplayStyle;
            this.EditorWithComboCopy.HasMRUList = this.EditorWithCombo.HasMRUList;
            this.EditorWithComboCopy.MaxMRUItems = this.EditorWithCombo.MaxMRUItems;
        }

        /// <summary>
        /// A non-empty DisplayText wins; otherwise the DataValue is converted to a string. A null
        /// item gives an empty string.
        /// </summary>
        internal string GetValueListItemDisplayString(ValueListItem item)
        {
            if (item == null)
            {
                return string.Empty;
            }
            if ((item.DisplayText != null) && !(item.DisplayText == string.Empty))
            {
                return item.DisplayText;
            }
            return Infragistics.Shared.Serialization.Utils.ConvertToString(item.DataValue, true);
        }

        /// <summary>
        /// Any index outside -1 to Count-1 becomes -1; with three items, 3 and -2 both become -1
        /// while 2 stays.
        /// </summary>
        internal void VerifySelectedIndex(ref int newValue)
        {
            if ((newValue < -1) || (newValue > (this.Items.Count - 1)))
            {
                newValue = -1;
            }
        }

        /// <summary>
        /// Looks up an item by its data value; GetText writes the item's index into editIndex, and
        /// -1 means no match.
        /// </summary>
        internal int GetIndexFromDataValue(object dataValue)
        {
            IValueList valueList = this.ValueList;
            if (valueList == null)
            {
                return -1;
            }
            int editIndex = -1;
            valueList.GetText(dataValue, ref editIndex);
            return editIndex;
        }

        internal void SynchronizeText()
        {
            this.SynchronizeText(null);
        }

        /// <summary>
        /// Rebuilds the stored text from the cached selection. With a data filter the selected
        /// item's value is converted for display, giving an empty string when nothing is selected;
        /// that result is used only if the editor reports it can handle the editor-to-display
        /// direction, and otherwise the item's own text is used.
        /// </summary>
        internal void SynchronizeText(object currentValue)
        {
            IValueList valueList = this.ValueList;
            if (valueList != null)
            {
                object filteredValue = null;
                if (this.DataFilter != null)
                {
                    if (this.cachedSelectedIndex == -1)
                    {
                        filteredValue = string.Empty;
                    }
                    else
                    {
                        filteredValue = this.EditorWithCombo.GetDataFilteredDestinationValue(valueList.GetValue(this.cachedSelectedIndex), ConversionDirection.EditorToDisplay, this.Owner, this);
                    }
                }
                string text = ((this.DataFilter != null) && (this.EditorWithCombo.CanHandleConversionInternal(ConversionDirection.EditorToDisplay) == DefaultableBoolean.True)) ? ((string)filteredValue) : ((this.cachedSelectedIndex != -1) ? valueList.GetText(this.cachedSelectedIndex) : string.Empty);
                // Styles other than DropDown blank the text when there is no selection and a
                // string value was passed. In DropDown style, with no selection and a value, the
                // text is built from the value itself so free text survives; for example Value 42
                // with no such item shows the editor's text for 42.
                if (this.DropDownStyle != Infragistics.Win.DropDownStyle.DropDown)
                {
                    if ((this.cachedSelectedIndex == -1) && (currentValue is string))
                    {
                        text = string.Empty;
                    }
                }
                else if ((this.cachedSelectedIndex == -1) && (currentValue != null))
                {
                    if ((this.DataFilter != null) && (this.EditorWithCombo.CanHandleConversionInternal(ConversionDirection.EditorToDisplay) == DefaultableBoolean.True))
                    {
                        bool displayIsValue;
                        text = (string)this.EditorWithCombo.GetDataFilteredDestinationValue(currentValue, ConversionDirection.EditorToDisplay, out displayIsValue, this.Owner, this);
                        if (!displayIsValue)
                        {
                            text = this.EditorWithCombo.DataValueToText(currentValue, this.Owner, null);
                        }
                    }
                    else
                    {
                        text = this.EditorWithCombo.DataValueToText(currentValue, this.Owner, null);
                    }
                }
                this.SetText(text);
            }
        }

        /// <summary>
        /// Null-safe redraw request, usable before the main element exists.
        /// </summary>
        internal void SafeDirtyChildElements()
        {
            if (this.UIElement != null)
            {
                this.UIElement.DirtyChildElements(true);
            }
        }

        /// <summary>
        /// Indexes outside the item list count as a null data value. The two values are compared
        /// with the object != operator, that is by reference, so two indexes whose items share one
        /// DataValue object count as unchanged.
        /// </summary>
        internal bool HasSelectedItemDataValueChanged(int lastSelectedIndex)
        {
            object previousDataValue = ((lastSelectedIndex != -1) && (lastSelectedIndex < this.Items.Count)) ? this.Items[lastSelectedIndex].DataValue : null;
            object currentDataValue = ((this.cachedSelectedIndex != -1) && (this.cachedSelectedIndex < this.Items.Count)) ? this.Items[this.cachedSelectedIndex].DataValue : null;
            return (previousDataValue != currentDataValue);
        }

        /// <summary>
        /// The value list's item appearance; both reading and writing go through ValueList and may
        /// create it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_UltraComboEditor_P_ItemAppearance"), LocalizedCategory("LC_Appearance")]
        public AppearanceBase ItemAppearance
        {
            get
            {
                return this.ValueList.Appearance;
            }
            set
            {
                if (value != this.ValueList.Appearance)
                {
                    this.ValueList.Appearance = value;
                    this.NotifyPropChange(PropertyID.ItemAppearance);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetItemAppearance()
        {
            if (this.HasItemAppearance)
            {
                this.ValueList.ResetAppearance();
                this.NotifyPropChange(PropertyID.ItemAppearance);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual void ResetItems()
        {
            this.Items.Clear();
        }

        /// <summary>
        /// Reads through ItemAppearance and so through ValueList, which can create the default
        /// list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasItemAppearance
        {
            get
            {
                return (this.ItemAppearance != null);
            }
        }

        protected bool ShouldSerializeItemAppearance()
        {
            return (this.HasItemAppearance && this.ItemAppearance.ShouldSerialize());
        }

        /// <summary>
        /// The list's appearance is merged first. Each requested property still unset is then
        /// filled with a system default and its flag cleared, so later resolution skips it; fonts
        /// are resolved last by the shared helper.
        /// </summary>
        public void ResolveItemAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (this.ValueList.HasAppearance)
            {
                this.ValueList.Appearance.MergeData(ref appearance, ref requestedProps);
            }
            if (((requestedProps & AppearancePropFlags.BackColor) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Window;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }
            if (((requestedProps & AppearancePropFlags.BackColorDisabled) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorDisabled))
            {
                appearance.BackColorDisabled = SystemColors.Window;
                requestedProps &= ~AppearancePropFlags.BackColorDisabled;
            }
            if (((requestedProps & AppearancePropFlags.ForeColor) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }
            if (((requestedProps & AppearancePropFlags.ForeColorDisabled) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColorDisabled))
            {
                appearance.ForeColorDisabled = SystemColors.ControlDark;
                requestedProps &= ~AppearancePropFlags.ForeColorDisabled;
            }
            if (((requestedProps & AppearancePropFlags.BorderColor) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.WindowText;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }
            if (((requestedProps & AppearancePropFlags.TextHAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = HAlign.Left;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }
            if (((requestedProps & AppearancePropFlags.TextVAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }
            if (((requestedProps & AppearancePropFlags.ImageHAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
            {
                appearance.ImageHAlign = HAlign.Left;
                requestedProps &= ~AppearancePropFlags.ImageHAlign;
            }
            if (((requestedProps & AppearancePropFlags.ImageVAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
            {
                appearance.ImageVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.ImageVAlign;
            }
            this.ResolveRemainingFontSettings(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Same resolution for the drop-down button, with the button appearance merged first and
        /// centred text and image as the defaults.
        /// </summary>
        public void ResolveButtonAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (this.HasButtonAppearance)
            {
                this.ButtonAppearance.MergeData(ref appearance, ref requestedProps);
            }
            if (((requestedProps & AppearancePropFlags.BorderColor3DBase) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor3DBase))
            {
                appearance.BorderColor3DBase = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
            }
            if (((requestedProps & AppearancePropFlags.TextHAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }
            if (((requestedProps & AppearancePropFlags.TextVAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }
            if (((requestedProps & AppearancePropFlags.ImageHAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
            {
                appearance.ImageHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.ImageHAlign;
            }
            if (((requestedProps & AppearancePropFlags.ImageVAlign) != ((AppearancePropFlags)0L)) && !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
            {
                appearance.ImageVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.ImageVAlign;
            }
            this.ResolveRemainingFontSettings(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// The control appearance is always merged. Highlight colours are applied, and true
        /// returned, only when the control is focused, in DropDownList style, not dropped down and
        /// not using the WindowsVista display style.
        /// </summary>
        internal bool ResolveSelectedTextAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.MergeAppearance(ref appearance, ref requestedProps);
            if ((!this.Focused || ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDown) || this.EditorWithCombo.IsDroppedDown)) || (this.DisplayStyleResolved == EmbeddableElementDisplayStyle.WindowsVista))
            {
                return false;
            }
            appearance.BackColor = SystemColors.Highlight;
            requestedProps &= ~AppearancePropFlags.BackColor;
            appearance.ForeColor = SystemColors.HighlightText;
            requestedProps &= ~AppearancePropFlags.ForeColor;
            return true;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasButtonAppearance
        {
            get
            {
                return (this.buttonAppearance != null);
            }
        }

        /// <summary>
        /// The holder is created on first read and hooked to the sub-object handler. Its appearance
        /// collection is re-pointed at the control's Appearances on every read.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_ButtonAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedCategory("LC_Appearance")]
        public AppearanceBase ButtonAppearance
        {
            get
            {
                if (this.buttonAppearance == null)
                {
                    this.buttonAppearance = new AppearanceHolder();
                    this.buttonAppearance.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                }
                this.buttonAppearance.Collection = this.Appearances;
                return this.buttonAppearance.Appearance;
            }
            // Assigning the same appearance that is already held returns at once; otherwise the
            // holder is created if needed, the appearance is set and the main element is
            // invalidated.
            set
            {
                if ((this.buttonAppearance != null) && (this.buttonAppearance.HasAppearance && (value == this.buttonAppearance.Appearance)))
                {
                    return;
                }
                if (this.buttonAppearance == null)
                {
                    this.buttonAppearance = new AppearanceHolder();
                    this.buttonAppearance.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                }
                this.buttonAppearance.Collection = this.Appearances;
                this.buttonAppearance.Appearance = value;
                this.mainElement.Invalidate();
                this.NotifyPropChange(PropertyID.ButtonAppearance);
            }
        }

        protected bool ShouldSerializeButtonAppearance()
        {
            return (this.HasButtonAppearance && this.buttonAppearance.ShouldSerialize());
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetButtonAppearance()
        {
            if (this.HasButtonAppearance)
            {
                this.buttonAppearance.Reset();
                this.SafeDirtyChildElements();
                this.NotifyPropChange(PropertyID.ButtonAppearance);
            }
        }

        /// <summary>
        /// Ignored until the control is created. Font or image changes resize the control, and
        /// every change dirties the child elements.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
        {
            if (base.Created)
            {
                if ((propChangeInfo.FindPropId(AppearancePropIds.FontData) != null) || (propChangeInfo.FindPropId(AppearancePropIds.Image) != null))
                {
                    this.AutoSizeControl();
                }
                this.SafeDirtyChildElements();
                if (((AppearancePropIds)propChangeInfo.PropId == AppearancePropIds.FontData) || ((AppearancePropIds)propChangeInfo.PropId == AppearancePropIds.Image))
                {
                    this.AutoSizeControl();
                }
                // Changes coming from the value list are reported as ItemAppearance when their
                // trigger is an appearance property, and as ValueList otherwise.
                if (propChangeInfo.Source == this.ValueList)
                {
                    if (propChangeInfo.Trigger != null && propChangeInfo.Trigger.PropId is AppearancePropIds)
                    {
                        this.NotifyPropChange(PropertyID.ItemAppearance, propChangeInfo.Trigger);
                    }
                    else
                    {
                        this.NotifyPropChange(PropertyID.ValueList, propChangeInfo.Trigger);
                    }
                }
                // Appearance changes are mapped to the property whose appearance raised them. A
                // change to the root of the control appearance also re-syncs BackColor.
                if (propChangeInfo.PropId is AppearancePropIds)
                {
                    if (propChangeInfo.Source == this.Appearance)
                    {
                        this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
                    }
                    else if (propChangeInfo.Source == this.ButtonAppearance)
                    {
                        this.NotifyPropChange(PropertyID.ButtonAppearance, propChangeInfo);
                    }
                    else if (propChangeInfo.Source == this.NullTextAppearance)
                    {
                        this.NotifyPropChange(PropertyID.NullTextAppearance, propChangeInfo);
                    }
                }
                if (this.HasAppearance && (this.controlAppearance.RootAppearance == propChangeInfo.Source))
                {
                    this.SyncBackColor();
                }
                // Checked-list changes rebuild the elements, except while the list is dropped down
                // or the control is being disposed, and are always reported as
                // CheckedListSettings.
                if (propChangeInfo.Source == this.checkedListSettings)
                {
                    if (!(this.DroppedDown || (base.IsDisposed || base.Disposing)))
                    {
                        this.UIElement.DirtyChildElements(true);
                    }
                    this.NotifyPropChange(PropertyID.CheckedListSettings, propChangeInfo);
                }
            }
        }

        /// <summary>
        /// Cached delegates, so the constructor's subscriptions to the editor use stable instances.
        /// </summary>
        protected EventHandler SelectionChangeCommittedEventHandler
        {
            get
            {
                if (this.selectionChangeCommittedEventHandler == null)
                {
                    this.selectionChangeCommittedEventHandler = new EventHandler(this.OnSelectionChangeCommitted);
                }
                return this.selectionChangeCommittedEventHandler;
            }
        }

        protected EventHandler SelectionChangedEventHandler
        {
            get
            {
                if (this.selectionChangedEventHandler == null)
                {
                    this.selectionChangedEventHandler = new EventHandler(this.OnSelectionChanged);
                }
                return this.selectionChangedEventHandler;
            }
        }

        private void OnSelectionChangeCommitted(object sender, EventArgs args)
        {
            this.OnSelectionChangeCommitted(args);
        }

        protected virtual void OnSelectionChangeCommitted(EventArgs args)
        {
            this.FireSelectionChangeCommitted(args);
        }

        protected internal virtual void FireSelectionChangeCommitted(EventArgs e)
        {
            EventHandler handler = (EventHandler) base.Events[EVENT_SELECTIONCHANGECOMMITTED];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnSelectionChanged(object sender, EventArgs args)
        {
            this.OnSelectionChanged(args);
        }

        /// <summary>
        /// The cache always follows the editor's index; only the public event is held back during
        /// OnEnter.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs args)
        {
            this.cachedSelectedIndex = this.EditorWithCombo.SelectedIndex;
            if (!this.suppressSelectionChanged)
            {
                this.FireSelectionChanged(args);
            }
        }

        protected internal virtual void FireSelectionChanged(EventArgs e)
        {
            EventHandler handler = (EventHandler) base.Events[EVENT_SELECTIONCHANGED];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected internal virtual void FireItemNotInList(ValidationErrorEventArgs e)
        {
            ItemNotInListEventHandler handler = (ItemNotInListEventHandler) base.Events[EVENT_ITEMNOTINLIST];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected internal virtual void FireInitializeDataItem(InitializeDataItemEventArgs e)
        {
            InitializeDataItemHandler handler = (InitializeDataItemHandler) base.Events[EVENT_INITIALIZEDATAITEM];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// When the text matches no item, ItemNotInList fires with Beep off and RetainFocus taken
        /// from LimitToList; handlers may change both. Keeping focus cancels validation, and a
        /// cancelled validation goes to OnValidatingHelper instead of the base handling.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (!this.IsItemInList())
            {
                ValidationErrorEventArgs args = new ValidationErrorEventArgs(this.lastValidValue, this.Text) {
                    Beep = false
                };
                if (this.LimitToList)
                {
                    args.RetainFocus = true;
                }
                else
                {
                    args.RetainFocus = false;
                }
                this.FireItemNotInList(args);
                if (args.Beep)
                {
                    Interaction.Beep();
                }
                if (args.RetainFocus)
                {
                    e.Cancel = true;
                }
            }
            if (!e.Cancel)
            {
                base.OnValidating(e);
            }
            else
            {
                this.OnValidatingHelper(e, false);
            }
        }

        /// <summary>
        /// Runs when the editor reports a value change. In checked mode ValueChanged always fires,
        /// and the stored text and settings text are updated, with TextChanged, only when the edit
        /// text differs.
        /// </summary>
        protected override void OnValueChanged(EventArgs args)
        {
            if (this.IsValueProvidedByCheckedItems)
            {
                string text = this.GetText();
                string currentEditText = base.Editor.CurrentEditText;
                bool textChanged = !string.Equals(text, currentEditText);
                this.FireValueChanged(EventArgs.Empty);
                if (textChanged)
                {
                    this.SetText(currentEditText);
                    this.CheckedListSettings.SetControlTextHelper(currentEditText, false);
                    base.OnTextChanged(EventArgs.Empty);
                }
            }
            else
            {
                string text = this.GetText();
                EditorWithCombo editorWithCombo = null;
                EditorWithCombo.AutoCompleteInfo autoCompleteModeInfo = null;
                EditorWithCombo comboEditor = this.EditorWithCombo;
                if ((comboEditor != null) && comboEditor.IsInEditMode)
                {
                    editorWithCombo = comboEditor;
                }
                if (editorWithCombo != null)
                {
                    autoCompleteModeInfo = editorWithCombo.AutoCompleteModeInfo;
                }
                // While the auto-suggest filtered list is open and processing typed text, the
                // stored text simply mirrors the edit text and ValueChanged fires; the selection
                // is left alone.
                if ((autoCompleteModeInfo != null) && (autoCompleteModeInfo.IsFilteredDropDownVisible && autoCompleteModeInfo.IsProcessingTextChanged))
                {
                    string editText = editorWithCombo.CurrentEditText;
                    this.SetText(editText);
                    if (!string.Equals(editText, text))
                    {
                        this.OnTextChanged(EventArgs.Empty);
                    }
                    this.FireValueChanged(EventArgs.Empty);
                }
                else
                {
                    // Otherwise the cache takes the editor's index, and the editor value, if
                    // valid, is converted. In DropDownList style the index is then re-found by
                    // that value; GetText writes straight into cachedSelectedIndex through the ref
                    // argument.
                    int previousSelectedIndex = this.cachedSelectedIndex;
                    if (this.cachedSelectedIndex != this.EditorWithCombo.SelectedIndex)
                    {
                        this.cachedSelectedIndex = this.EditorWithCombo.SelectedIndex;
                    }

                    object filteredValue = this.EditorWithCombo.IsValid ? this.EditorWithCombo.GetDataFilteredDestinationValue(this.EditorWithCombo.Value, ConversionDirection.OwnerToEditor, this.Owner, this) : null;
                    if (this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList)
                    {
                        if (filteredValue == null)
                        {
                            this.cachedSelectedIndex = -1;
                        }
                        else
                        {
                            IValueList valueList = this.ValueList;
                            valueList.GetText(filteredValue, ref this.cachedSelectedIndex);
                        }
                    }
                    // ValueChanged fires when the selected item's data value changed, or in
                    // DropDown style when the text changed. For example, typing "ab" with no
                    // matching item leaves both data values null, but the text differs, so
                    // ValueChanged and TextChanged both fire.
                    this.SynchronizeText(filteredValue);
                    this.SynchWithCurrencyManagerHelper();
                    if (this.HasSelectedItemDataValueChanged(previousSelectedIndex))
                    {
                        base.Modified = true;
                        this.FireValueChanged(args);
                    }
                    else if ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDown) && (text != this.GetText()))
                    {
                        base.Modified = true;
                        this.FireValueChanged(args);
                    }
                    if (text != this.GetText())
                    {
                        base.Modified = true;
                        this.OnTextChanged(new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// If the stored text no longer equals the text of the cached item, for example after that
        /// item was renamed, removed or moved, the index is found again by text. A text now at
        /// index 2 caches 2; a text that no longer exists caches -1. A redraw is requested in
        /// finally in every case.
        /// </summary>
        private void ValueList_ListChanged(object sender, ValueListChangedEventArgs e)
        {
            try
            {
                IValueList valueList = this.ValueList;
                if (valueList != null)
                {
                    string text = this.GetText();
                    string cachedItemText = ((this.cachedSelectedIndex >= 0) && (this.cachedSelectedIndex < this.Items.Count)) ? valueList.GetText(this.cachedSelectedIndex) : string.Empty;
                    if (text != cachedItemText)
                    {
                        int editIndex = -1;
                        valueList.GetValue(text, ref editIndex);
                        this.cachedSelectedIndex = editIndex;
                    }
                }
            }
            finally
            {
                this.SafeDirtyChildElements();
            }
        }

        /// <summary>
        /// A drop-down requested while the control is not focused is cancelled here, before
        /// BeforeDropDown handlers run.
        /// </summary>
        private void OnBeforeDropDown(object sender, CancelEventArgs args)
        {
            if (this.Focused)
            {
                this.OnBeforeDropDown(args);
            }
            else
            {
                args.Cancel = true;
            }
        }

        protected virtual void OnBeforeDropDown(CancelEventArgs args)
        {
            this.FireBeforeDropDown(args);
        }

        protected internal virtual void FireBeforeDropDown(CancelEventArgs e)
        {
            CancelEventHandler handler = (CancelEventHandler) base.Events[EVENT_BEFOREDROPDOWN];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnAfterDropDown(object sender, EventArgs args)
        {
            this.OnAfterDropDown(args);
        }

        protected virtual void OnAfterDropDown(EventArgs args)
        {
            this.FireAfterDropDown(args);
        }

        protected internal virtual void FireAfterDropDown(EventArgs e)
        {
            EventHandler handler = (EventHandler) base.Events[EVENT_AFTERDROPDOWN];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnAfterCloseUp(object sender, EventArgs args)
        {
            this.OnAfterCloseUp(args);
        }

        protected virtual void OnAfterCloseUp(EventArgs args)
        {
            this.FireAfterCloseUp(args);
        }

        protected internal virtual void FireAfterCloseUp(EventArgs e)
        {
            EventHandler handler = (EventHandler) base.Events[EVENT_AFTERCLOSEUP];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// In Suggest and SuggestAppend modes a cached selection is dropped when the editor ends
        /// with none, so free text does not keep an old item selected. Unless the exit is
        /// cancelled, the editor's MRU list is copied back to the control.
        /// </summary>
        protected override void OnBeforeExitEditMode(BeforeExitEditModeEventArgs args)
        {
            if (!base.IsDisposed && ((this.autoCompleteMode == Infragistics.Win.AutoCompleteMode.Suggest) || (this.autoCompleteMode == Infragistics.Win.AutoCompleteMode.SuggestAppend)))
            {
                EditorWithCombo editorWithCombo = this.EditorWithCombo;
                if ((editorWithCombo.SelectedIndex == -1) && (this.cachedSelectedIndex != -1))
                {
                    this.cachedSelectedIndex = -1;
                }
            }
            base.OnBeforeExitEditMode(args);
            if (!args.Cancel && !args.Cancel)
            {
                this.mruList = this.EditorWithCombo.MRUList;
            }
        }

        /// <summary>
        /// Control settings are pushed into the editor, and into the copy when there is an external
        /// editor, wherever they differ, and the control's MRU list is handed to the editor.
        /// </summary>
        protected override void OnAfterEnterEditMode(EventArgs args)
        {
            if (this.MaxMRUItems != this.EditorWithCombo.MaxMRUItems)
            {
                this.EditorWithCombo.MaxMRUItems = this.MaxMRUItems;
                if (base.HasExternalEditor)
                {
                    this.EditorWithComboCopy.MaxMRUItems = this.MaxMRUItems;
                }
            }
            if (this.HasMRUList != this.EditorWithCombo.HasMRUList)
            {
                this.EditorWithCombo.HasMRUList = this.HasMRUList;
                if (base.HasExternalEditor)
                {
                    this.EditorWithComboCopy.HasMRUList = this.HasMRUList;
                }
            }
            if (this.DropDownButtonAlignment != this.EditorWithCombo.ButtonAlignment)
            {
                this.EditorWithCombo.ButtonAlignment = this.DropDownButtonAlignment;
                if (base.HasExternalEditor)
                {
                    this.EditorWithComboCopy.ButtonAlignment = this.DropDownButtonAlignment;
                }
            }
            if (this.DropDownButtonDisplayStyle != this.EditorWithCombo.ButtonDisplayStyle)
            {
                this.EditorWithCombo.ButtonDisplayStyle = this.DropDownButtonDisplayStyle;
                if (base.HasExternalEditor)
                {
                    this.EditorWithComboCopy.ButtonDisplayStyle = this.DropDownButtonDisplayStyle;
                }
            }
            this.EditorWithCombo.MRUList = this.mruList;
            // With AlwaysInEditMode the text box keeps showing its selection when it loses focus;
            // dontEnterEditModeOnFocus is held true around that assignment and restored after it.
            if (this.AlwaysInEditMode)
            {
                bool savedDontEnterEditModeOnFocus = this.dontEnterEditModeOnFocus;
                this.dontEnterEditModeOnFocus = true;
                base.ControlEditor.TextBox.HideSelection = false;
                this.dontEnterEditModeOnFocus = savedDontEnterEditModeOnFocus;
            }
            // In DropDown style the inner text box takes the control's accessible name.
            if (this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDown)
            {
                base.ControlEditor.TextBox.AccessibleName = base.AccessibilityObject.Name;
            }
            // The control is repainted before AfterEnterEditMode fires. The first-entry flag is
            // cleared only after the event, so its handlers still see the cached index from
            // SelectedIndex.
            this.Update();
            this.FireAfterEnterEditMode(args);
            if (this.hasNeverEnteredEditModeBefore)
            {
                this.hasNeverEnteredEditModeBefore = false;
            }
        }

        protected CancelEventHandler BeforeDropDownEventHandler
        {
            get
            {
                if (this.beforeDropDownEventHandler == null)
                {
                    this.beforeDropDownEventHandler = new CancelEventHandler(this.OnBeforeDropDown);
                }
                return this.beforeDropDownEventHandler;
            }
        }

        protected EventHandler AfterDropDownEventHandler
        {
            get
            {
                if (this.afterDropDownEventHandler == null)
                {
                    this.afterDropDownEventHandler = new EventHandler(this.OnAfterDropDown);
                }
                return this.afterDropDownEventHandler;
            }
        }

        protected EventHandler AfterCloseUpEventHandler
        {
            get
            {
                if (this.afterCloseUpEventHandler == null)
                {
                    this.afterCloseUpEventHandler = new EventHandler(this.OnAfterCloseUp);
                }
                return this.afterCloseUpEventHandler;
            }
        }

        /// <summary>
        /// Uses the shared width and height of the drop-down based controls.
        /// </summary>
        [Browsable(false)]
        protected override Size DefaultSize
        {
            get
            {
                return new Size(EditorWithTextDropDownControlBase.defaultDropDownBasedControlWidth, EditorWithTextDropDownControlBase.defaultDropDownBasedControlHeight);
            }
        }

        /// <summary>
        /// The Default values below are used by the constructor and by the matching Reset and
        /// ShouldSerialize methods; a subclass overriding one changes all three together.
        /// </summary>
        protected internal virtual int DefaultDropDownListWidth
        {
            get
            {
                return 0;
            }
        }

        protected internal virtual bool DefaultHasMRUList
        {
            get
            {
                return false;
            }
        }

        protected internal virtual int DefaultMaxMRUItems
        {
            get
            {
                return 5;
            }
        }

        protected internal virtual int DefaultMaxDropDownItems
        {
            get
            {
                return 8;
            }
        }

        protected internal virtual Infragistics.Win.DropDownStyle DefaultDropDownStyle
        {
            get
            {
                return Infragistics.Win.DropDownStyle.DropDown;
            }
        }

        /// <summary>
        /// Design-time only and always null; the attributes attach an About dialog editor to it in
        /// the property grid.
        /// </summary>
        [LocalizedDescription("LD_UltraComboEditor_P_About"), LocalizedCategory("LC_Design"), EditorBrowsable(EditorBrowsableState.Never), DesignOnly(true), ParenthesizePropertyName(true), Editor(typeof(AboutDialogEditor), typeof(UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object About
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Null when license validation in the constructor threw FileNotFoundException.
        /// </summary>
        UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }

        /// <summary>
        /// The cached index is pushed into the list with SelectionChanged suppressed. In checked
        /// mode a null value keeps the previous lastValidValue; otherwise it is updated only when
        /// the text matches an item. In DropDownList style the edited element is dirtied after the
        /// base handling.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            try
            {
                this.suppressSelectionChanged = true;
                this.ValueList.SelectedIndex = this.cachedSelectedIndex;
            }
            finally
            {
                this.suppressSelectionChanged = false;
            }
            if (this.IsValueProvidedByCheckedItems)
            {
                object checkedValue = this.Value;
                this.lastValidValue = (checkedValue == null) ? this.lastValidValue : checkedValue;
            }
            else
            {
                object itemValue;
                if (this.IsItemInList(this.Text, out itemValue))
                {
                    this.lastValidValue = itemValue;
                }
            }
            base.OnEnter(e);
            if ((this.EditorWithCombo.ElementBeingEdited != null) && (this.EditorWithCombo.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList))
            {
                this.EditorWithCombo.ElementBeingEdited.DirtyChildElements();
            }
        }

        /// <summary>
        /// Supplies the nested accessible object, which adds the selected item as an extra child.
        /// </summary>
        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new UltraComboEditorAccessibleObject(this);
        }

        protected override ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraComboEditor);
        }

        /// <summary>
        /// Before the base returns the stored text, it is forced to empty in checked mode with
        /// nothing checked, and in DropDownList style with no selection. This writes the field
        /// itself, so the blank persists.
        /// </summary>
        protected override string GetText()
        {
            if (this.IsValueProvidedByCheckedItems)
            {
                if (this.CheckedItems.Count == 0)
                {
                    this.textValue = string.Empty;
                }
            }
            else if ((this.DropDownStyle == Infragistics.Win.DropDownStyle.DropDownList) && (this.cachedSelectedIndex == -1))
            {
                this.textValue = string.Empty;
            }
            return base.GetText();
        }

        /// <summary>
        /// Read by both currency-manager helpers; they do nothing while it is false or the list is
        /// not bound.
        /// </summary>
        [DefaultValue(false), LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraComboEditor_P_SyncWithCurrencyManager")]
        public bool SyncWithCurrencyManager
        {
            get
            {
                return this.syncWithCurrencyManager;
            }
            set
            {
                if (this.syncWithCurrencyManager != value)
                {
                    this.syncWithCurrencyManager = value;
                    this.NotifyPropChange(PropertyID.SyncWithCurrencyManager);
                }
            }
        }

        /// <summary>
        /// Moves the manager to the data-source row of the selected item, its ListIndex, or to -1
        /// when nothing is selected. The guard stops the PositionChanged this causes from flowing
        /// back into SelectedIndex.
        /// </summary>
        private void SynchWithCurrencyManagerHelper()
        {
            if (!this.isSynchingWithCurrencyManager && (this.SyncWithCurrencyManager && this.ValueList.IsBound))
            {
                this.isSynchingWithCurrencyManager = true;
                try
                {
                    CurrencyManager currencyManager;
                    BindableValueList valueList = this.ValueList as BindableValueList;
                    if ((valueList != null) && ((currencyManager = this.CurrencyManager) != null))
                    {
                        currencyManager.Position = (this.cachedSelectedIndex != -1) ? valueList.ValueListItems[this.cachedSelectedIndex].ListIndex : -1;
                    }
                }
                finally
                {
                    this.isSynchingWithCurrencyManager = false;
                }
            }
        }

        internal void RaiseTextChanged()
        {
            this.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Copies the check box style and alignment onto the list. It runs on every ValueList read
        /// and does nothing until CheckedListSettings has been created.
        /// </summary>
        internal virtual void ApplyCheckedListSettings(ValueList valueList)
        {
            if ((this.checkedListSettings != null) && (valueList != null))
            {
                valueList.CheckBoxStyle = this.checkedListSettings.CheckBoxStyle;
                valueList.CheckBoxAlignment = this.checkedListSettings.CheckBoxAlignment;
            }
        }

        /// <summary>
        /// The single-argument overload resolves the manager through the CurrencyManager property,
        /// which may create and cache it.
        /// </summary>
        private void HookDataSourceEvents(bool attach)
        {
            this.HookDataSourceEvents(attach, this.CurrencyManager);
        }

        /// <summary>
        /// Attaches or detaches PositionChanged on the given manager; a null manager is ignored.
        /// </summary>
        private void HookDataSourceEvents(bool attach, CurrencyManager currencyManager)
        {
            if (currencyManager != null)
            {
                if (attach)
                {
                    currencyManager.PositionChanged += new EventHandler(this.currencyManager_PositionChanged);
                }
                else
                {
                    currencyManager.PositionChanged -= new EventHandler(this.currencyManager_PositionChanged);
                }
            }
        }

        private void currencyManager_PositionChanged(object sender, EventArgs e)
        {
            this.SynchFromCurrencyManagerHelper();
        }

        /// <summary>
        /// Finds the item whose ListIndex matches the manager's position and selects it through
        /// SelectedIndex, which raises the usual change events. The guard stops that selection from
        /// pushing the position back.
        /// </summary>
        private void SynchFromCurrencyManagerHelper()
        {
            if (!this.isSynchingWithCurrencyManager && (this.SyncWithCurrencyManager && this.ValueList.IsBound))
            {
                this.isSynchingWithCurrencyManager = true;
                try
                {
                    CurrencyManager currencyManager;
                    BindableValueList valueList = this.ValueList as BindableValueList;
                    if ((valueList != null) && ((currencyManager = this.CurrencyManager) != null))
                    {
                        ValueListItem itemWithListIndex = valueList.GetItemWithListIndex(currencyManager.Position);
                        int index = valueList.ValueListItems.IndexOf(itemWithListIndex);
                        if (this.SelectedIndex != index)
                        {
                            this.SelectedIndex = index;
                        }
                    }
                }
                finally
                {
                    this.isSynchingWithCurrencyManager = false;
                }
            }
        }

        /// <summary>
        /// When a component data source is disposed, PositionChanged is detached from the cached
        /// manager.
        /// </summary>
        private void disposableDataSource_Disposed(object sender, EventArgs e)
        {
            this.HookDataSourceEvents(false);
        }

        /// <summary>
        /// Resolved only when nothing is cached and both a BindingContext and a DataSource exist.
        /// An ArgumentException leaves it null, and it is tried again on the next read.
        /// </summary>
        private CurrencyManager CurrencyManager
        {
            get
            {
                if (((this.currencyManager == null) && (this.BindingContext != null)) && (this.DataSource != null))
                {
                    try
                    {
                        this.currencyManager = DataBindingUtils.GetCurrencyManager(this.BindingContext, this.DataSource, this.DataMember);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                return this.currencyManager;
            }
        }

        /// <summary>
        /// Because the getter resolves only when nothing is cached, this branch runs when no
        /// manager was cached before and one can now be found. Then events move to it and the
        /// selection is pulled from its position.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            CurrencyManager previousManager = this.currencyManager;
            CurrencyManager currentManager = this.CurrencyManager;
            if (previousManager != currentManager)
            {
                this.HookDataSourceEvents(false, previousManager);
                this.HookDataSourceEvents(true);
                this.SynchFromCurrencyManagerHelper();
            }
            base.OnBindingContextChanged(e);
        }

        /// <summary>
        /// After a cancelled validation the base restores the earlier selection; otherwise, while
        /// editing selectable text, all of it is selected.
        /// </summary>
        internal override void RestorePreviousSelection()
        {
            if (base.wasLastValidationCancelled)
            {
                base.RestorePreviousSelection();
            }
            else if (base.ControlEditor.SupportsSelectableText && base.ControlEditor.IsInEditMode)
            {
                this.SelectAll();
            }
        }

        #region Nested type: UltraComboEditorAccessibleObject

        /// <summary>
        /// Children are ordered as the base's first child, then the selected item when there is
        /// one, then the child controls. For example, with a selection, GetChild(2) returns child
        /// control 0; GetChildCount adds one for the selected item.
        /// </summary>
        protected class UltraComboEditorAccessibleObject : EditorButtonControlBase.EditorButtonControlAccessibleObject
        {
            public UltraComboEditorAccessibleObject(UltraComboEditor ownerControl) : base(ownerControl)
            {
            }

            public override AccessibleObject GetChild(int index)
            {
                if (index == 0)
                {
                    return base.GetChild(0);
                }
                index--;
                if ((index == 0) && (((UltraComboEditor) this.Owner).SelectedIndex >= 0))
                {
                    return this.GetSelected();
                }
                index--;
                return this.GetChildControlAccessibleObject(index);
            }

            public override int GetChildCount()
            {
                int childCount = base.GetChildCount();
                if (((UltraComboEditor) this.Owner).SelectedIndex >= 0)
                {
                    childCount++;
                }
                return childCount;
            }
        }

        #endregion Nested type: UltraComboEditorAccessibleObject
        /// <summary>
        /// Signature for ItemNotInList handlers. The arguments carry the last valid value and the
        /// current text, and handlers can set Beep and RetainFocus.
        /// </summary>
        public delegate void ItemNotInListEventHandler(object sender, ValidationErrorEventArgs e);
    }
}
