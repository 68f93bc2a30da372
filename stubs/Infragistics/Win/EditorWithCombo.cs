// Stand-in for the control library's missing core (Infragistics.Win combo editor), which no
// registry serves. Only what the combo editor control calls. The drop-down is a WinForms ListBox,
// or a CheckedListBox when the value list shows check boxes, filled from the active value list.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
    /// <summary>A text editor with a drop-down list of value list items.</summary>
    public class EditorWithCombo : EditorWithTextAndDropDownBase
    {
        private ListBox list;

        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangeCommitted;

        public EditorWithCombo()
        {
        }

        public EditorWithCombo(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }

        /// <summary>The value list this editor was activated with.</summary>
        internal ValueList ValueList { get; set; }

        public DropDownStyle DropDownStyle
        {
            get { return DefaultOwner != null ? DefaultOwner.GetDropDownStyle(null) : DropDownStyle.DropDown; }
        }

        public bool AutoCompleteIgnoreDiacritics { get; set; }

        public int KeyboardSearchInterval { get; set; } = 500;

        public ButtonAlignment ButtonAlignment { get; set; } = ButtonAlignment.Right;

        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }

        public bool HasMRUList { get; set; }

        public int MaxMRUItems { get; set; }

        public object[] MRUList { get; set; }

        /// <summary>Auto-complete state; the stand-in does no auto-complete, so there is none.</summary>
        public AutoCompleteInfo AutoCompleteModeInfo
        {
            get { return null; }
        }

        public int SelectedIndex
        {
            get { return ValueList != null ? ValueList.SelectedIndex : -1; }
            set
            {
                if (ValueList != null)
                {
                    ValueList.SelectedIndex = value;
                }
            }
        }

        private bool IsChecked
        {
            get { return ValueList != null && ValueList.CheckBoxStyle != CheckStyle.None; }
        }

        /// <summary>The checked items' text with check boxes, else the selected item's text.</summary>
        public override string CurrentEditText
        {
            get
            {
                if (IsChecked)
                {
                    return ValueList.CheckedItems.ToString(ListSeparator);
                }
                int index = SelectedIndex;
                return index >= 0 && index < ValueList.ValueListItems.Count ? ValueList.ValueListItems[index].ToString() : Utils.ConvertToString(Value, false);
            }
        }

        /// <summary>The separator of the checked items' text, from the control's checked list settings.</summary>
        internal string ListSeparator { get; set; } = ", ";

        public void SetEditorValueInternal(object value)
        {
            Value = value;
        }

        internal void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>An item was checked or unchecked: the value (the checked items) and the selection changed.</summary>
        internal void OnCheckStateChanged()
        {
            OnValueChanged();
            OnSelectionChanged();
        }

        /// <summary>Selects the item as the user picked it: value first (so the control takes its text), then selection.</summary>
        private void PickItem(int index)
        {
            ValueList.SetSelectedIndex(index);
            SetValueAndNotify(ValueList.ValueListItems[index].DataValue);
            OnSelectionChanged();
            if (SelectionChangeCommitted != null)
            {
                SelectionChangeCommitted(this, EventArgs.Empty);
            }
        }

        internal override void AddControls(Control host)
        {
            base.AddControls(host);
            TextBox.Enter += (sender, e) => TextBox.ReadOnly = DropDownStyle != DropDownStyle.DropDown || IsChecked;
        }

        /// <summary>A list of the items, MaxDropDownItems rows high and DropDownListWidth wide.</summary>
        protected override Control ControlToDrop
        {
            get
            {
                if (ValueList == null)
                {
                    return null;
                }
                list = IsChecked ? new CheckedListBox { CheckOnClick = true } : new ListBox();
                list.IntegralHeight = false;
                list.BorderStyle = BorderStyle.FixedSingle;
                foreach (ValueListItem item in ValueList.ValueListItems)
                {
                    list.Items.Add(item.ToString());
                }
                int rows = Math.Max(1, Math.Min(ValueList.ValueListItems.Count, ValueList.MaxDropDownItems));
                int width = ValueList.DropDownListWidth > 0 ? ValueList.DropDownListWidth : HostControl.Width;
                list.Size = new Size(width, rows * list.ItemHeight + 4);
                return list;
            }
        }

        protected override void InitControlToDropValue()
        {
            CheckedListBox checkedList = list as CheckedListBox;
            if (checkedList != null)
            {
                for (int i = 0; i < ValueList.ValueListItems.Count; i++)
                {
                    checkedList.SetItemCheckState(i, ValueList.ValueListItems[i].CheckState);
                }
                checkedList.ItemCheck += (sender, e) => ValueList.ValueListItems[e.Index].CheckState = e.NewValue;
            }
            else
            {
                list.SelectedIndex = SelectedIndex < list.Items.Count ? SelectedIndex : -1;
                list.MouseClick += (sender, e) =>
                {
                    int index = list.IndexFromPoint(e.Location);
                    if (index >= 0)
                    {
                        PickItem(index);
                        CloseUp();
                    }
                };
                list.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0)
                    {
                        PickItem(list.SelectedIndex);
                        CloseUp();
                    }
                };
            }
        }

        /// <summary>Auto-complete state of the editor.</summary>
        public class AutoCompleteInfo
        {
            public bool IsFilteredDropDownVisible
            {
                get { return false; }
            }

            public bool IsProcessingTextChanged
            {
                get { return false; }
            }
        }
    }

    /// <summary>The element a combo editor draws.</summary>
    public class EditorWithComboUIElement : EditorWithTextUIElement
    {
        public EditorWithComboUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }
}
