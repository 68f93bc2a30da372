// Stand-in for the control library's missing core (Infragistics.Win value lists), which no
// registry serves. Only what the combo editor calls: a list of items (data value, display text,
// check state), built from a data source when bound, sorted, with a selected index and the
// checked items as the list's value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
    /// <summary>An item of a value list: a data value and the text shown for it.</summary>
    public class ValueListItem : SubObjectBase
    {
        private CheckState checkState;

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        /// <summary>The data source row the item was made from, for a bound list.</summary>
        public object ListObject { get; internal set; }

        /// <summary>The index of that row in the data source.</summary>
        public int ListIndex { get; internal set; } = -1;

        internal ValueList ValueList { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState != value)
                {
                    checkState = value;
                    if (ValueList != null)
                    {
                        ValueList.OnItemCheckStateChanged(this);
                    }
                }
            }
        }

        public override string ToString()
        {
            return DisplayText ?? Utils.ConvertToString(DataValue, false);
        }
    }

    /// <summary>The items of a value list, in the order they are shown.</summary>
    public class ValueListItemsCollection : SubObjectsCollectionBase
    {
        private readonly ValueList valueList;

        internal ValueListItemsCollection(ValueList valueList)
        {
            this.valueList = valueList;
        }

        public ValueListItem this[int index]
        {
            get { return (ValueListItem)List[index]; }
        }

        public void Clear()
        {
            InternalClear();
            valueList.OnItemsChanged();
        }

        public new ValueListItemEnumerator GetEnumerator()
        {
            return new ValueListItemEnumerator(this);
        }

        internal void Replace(IList<ValueListItem> items)
        {
            InternalClear();
            foreach (ValueListItem item in items)
            {
                item.ValueList = valueList;
                InternalAdd(item);
            }
        }

        internal void Sort(IComparer<ValueListItem> comparer)
        {
            // OrderBy is a stable sort: items with equal keys keep their data source order.
            Replace(List.Cast<ValueListItem>().OrderBy(item => item, comparer).ToList());
        }
    }

    /// <summary>Enumerates the items of a value list.</summary>
    public class ValueListItemEnumerator : IEnumerator
    {
        private readonly ValueListItemsCollection items;
        private int index = -1;

        public ValueListItemEnumerator(ValueListItemsCollection items)
        {
            this.items = items;
        }

        public ValueListItem Current
        {
            get { return items[index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return ++index < items.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }

    /// <summary>The checked items of a value list, in list order.</summary>
    public class CheckedValueListItemsCollection : IEnumerable
    {
        private readonly ValueList valueList;

        internal CheckedValueListItemsCollection(ValueList valueList)
        {
            this.valueList = valueList;
        }

        private List<ValueListItem> Items
        {
            get
            {
                List<ValueListItem> items = new List<ValueListItem>();
                foreach (ValueListItem item in valueList.ValueListItems)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>The display texts of the checked items joined by the separator.</summary>
        public string ToString(string separator)
        {
            StringBuilder text = new StringBuilder();
            foreach (ValueListItem item in Items)
            {
                if (text.Length != 0)
                {
                    text.Append(separator);
                }
                text.Append(item.ToString());
            }
            return text.ToString();
        }
    }

    /// <summary>A list of items that an editor shows in its drop-down.</summary>
    public class ValueList : SubObjectBase, IValueList, ICheckedItemList
    {
        private readonly ValueListItemsCollection items;
        private readonly CheckedValueListItemsCollection checkedItems;
        private readonly AppearanceHolder appearance = new AppearanceHolder();
        private ValueListSortStyle sortStyle;
        private int selectedIndex = -1;
        private EditorWithCombo activeEditor;

        public event ValueListChangedEventHandler ListChanged;
        public event EventHandler BeforeDropDownResizeStart;
        public event EventHandler AfterDropDownResize;

        public ValueList()
        {
            items = new ValueListItemsCollection(this);
            checkedItems = new CheckedValueListItemsCollection(this);
        }

        public ValueListItemsCollection ValueListItems
        {
            get { return items; }
        }

        public CheckedValueListItemsCollection CheckedItems
        {
            get { return checkedItems; }
        }

        public CheckStyle CheckBoxStyle { get; set; }

        public ContentAlignment CheckBoxAlignment { get; set; }

        public int MaxDropDownItems { get; set; } = 8;

        public int DropDownListWidth { get; set; }

        public DropDownListAlignment DropDownListAlignment { get; set; }

        public DropDownResizeHandleStyle DropDownResizeHandleStyle { get; set; }

        public object MRUListProvider { get; set; }

        public virtual bool IsBound
        {
            get { return false; }
        }

        public AppearanceBase Appearance
        {
            get { return appearance.Appearance; }
            set { appearance.Appearance = value; }
        }

        public bool HasAppearance
        {
            get { return appearance.HasAppearance; }
        }

        public void ResetAppearance()
        {
            appearance.Reset();
        }

        public void InitAppearances(AppearancesCollection appearances)
        {
            appearance.Collection = appearances;
        }

        /// <summary>The index of the selected item; setting it tells the active editor.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    if (activeEditor != null)
                    {
                        activeEditor.OnSelectionChanged();
                    }
                }
            }
        }

        /// <summary>Sets the selected index without telling the editor.</summary>
        internal void SetSelectedIndex(int index)
        {
            selectedIndex = index;
        }

        public ValueListSortStyle SortStyle
        {
            get { return sortStyle; }
            set
            {
                sortStyle = value;
                Sort();
                OnListChanged();
            }
        }

        /// <summary>Orders the items by the sort style: by display text, or by data value.</summary>
        internal void Sort()
        {
            if (sortStyle == ValueListSortStyle.None)
            {
                return;
            }
            ValueListItem selected = selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : null;
            bool byValue = sortStyle == ValueListSortStyle.AscendingByValue || sortStyle == ValueListSortStyle.DescendingByValue;
            bool descending = sortStyle == ValueListSortStyle.Descending || sortStyle == ValueListSortStyle.DescendingByValue;
            items.Sort(Comparer<ValueListItem>.Create((x, y) =>
            {
                int result = byValue ? CompareValues(x.DataValue, y.DataValue) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
                return descending ? -result : result;
            }));
            selectedIndex = selected != null ? items.IndexOf(selected) : -1;
        }

        private static int CompareValues(object x, object y)
        {
            if (x is IComparable && y != null && x.GetType() == y.GetType())
            {
                return ((IComparable)x).CompareTo(y);
            }
            return string.Compare(Utils.ConvertToString(x, false), Utils.ConvertToString(y, false), StringComparison.CurrentCultureIgnoreCase);
        }

        internal void OnItemsChanged()
        {
            OnListChanged();
        }

        protected void OnListChanged()
        {
            if (ListChanged != null)
            {
                ListChanged(this, new ValueListChangedEventArgs());
            }
        }

        internal void OnItemCheckStateChanged(ValueListItem item)
        {
            if (activeEditor != null)
            {
                activeEditor.OnCheckStateChanged();
            }
        }

        public int FindString(string s)
        {
            return FindString(s, -1);
        }

        /// <summary>The first item after startIndex whose text starts with s, ignoring case; -1 if none.</summary>
        public int FindString(string s, int startIndex)
        {
            for (int i = startIndex + 1; i < items.Count; i++)
            {
                if (items[i].ToString().StartsWith(s, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public int FindStringExact(string s)
        {
            return FindStringExact(s, -1);
        }

        public int FindStringExact(string s, int startIndex)
        {
            for (int i = startIndex + 1; i < items.Count; i++)
            {
                if (string.Equals(items[i].ToString(), s, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// In this stub, index is ignored. Every item reports the default font's height plus 2,
        /// whatever its text or appearance.
        /// </summary>
        public int GetItemHeight(int index)
        {
            return Control.DefaultFont.Height + 2;
        }

        public string GetItemText(object item)
        {
            ValueListItem valueListItem = item as ValueListItem;
            return valueListItem != null ? valueListItem.ToString() : Utils.ConvertToString(item, false);
        }

        /// <summary>
        /// The body is empty in this stub, so nothing is read again from the data source. A bound
        /// list changes only through RefreshDataItems or the setters that call it.
        /// </summary>
        public virtual void ReSyncContents()
        {
        }

        public void SetCheckState(CheckState value)
        {
            foreach (ValueListItem item in items)
            {
                item.CheckState = value;
            }
        }

        public void SetCheckState(List<ValueListItem> items, CheckState value)
        {
            foreach (ValueListItem item in items)
            {
                item.CheckState = value;
            }
        }

        public void SetCheckState(ValueListItem[] items, CheckState value)
        {
            SetCheckState(new List<ValueListItem>(items), value);
        }

        protected override void OnDispose()
        {
            activeEditor = null;
        }

        void IValueList.Activate(EditorWithCombo editor)
        {
            activeEditor = editor;
            editor.ValueList = this;
        }

        /// <summary>The data value of the item whose text is the given text; index is its index or -1.</summary>
        object IValueList.GetValue(string text, ref int index)
        {
            index = FindStringExact(text);
            return index != -1 ? items[index].DataValue : null;
        }

        /// <summary>The text of the item with the given data value; index is its index or -1.</summary>
        string IValueList.GetText(object dataValue, ref int index)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (Equals(items[i].DataValue, dataValue))
                {
                    index = i;
                    return items[i].ToString();
                }
            }
            index = -1;
            return null;
        }

        object IValueList.GetValue(int index)
        {
            return items[index].DataValue;
        }

        string IValueList.GetText(int index)
        {
            return items[index].ToString();
        }

        /// <summary>The data values of the checked items; setting it checks exactly the items whose value is in the list.</summary>
        IList ICheckedItemList.Value
        {
            get
            {
                if (checkedItems.Count == 0)
                {
                    return null;
                }
                ArrayList values = new ArrayList();
                foreach (ValueListItem item in checkedItems)
                {
                    values.Add(item.DataValue);
                }
                return values;
            }
            set
            {
                foreach (ValueListItem item in items)
                {
                    item.CheckState = value != null && value.Contains(item.DataValue) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>The display texts of the items whose data value is in values, joined by the separator.</summary>
        string ICheckedItemList.GetText(IList values, string separator)
        {
            StringBuilder text = new StringBuilder();
            if (values != null)
            {
                foreach (ValueListItem item in items)
                {
                    if (values.Contains(item.DataValue))
                    {
                        if (text.Length != 0)
                        {
                            text.Append(separator);
                        }
                        text.Append(item.ToString());
                    }
                }
            }
            return text.ToString();
        }
    }

    /// <summary>A value list that builds its items from a data source, one per row.</summary>
    public class BindableValueList : ValueList
    {
        private object dataSource;
        private string dataMember;
        private string displayMember;
        private string valueMember;

        public event InitializeDataItemHandler InitializeDataItem;

        public Control BindingContextControl { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataItems();
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value;
                RefreshDataItems();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value;
                RefreshDataItems();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value;
                RefreshDataItems();
            }
        }

        public override bool IsBound
        {
            get { return dataSource != null; }
        }

        /// <summary>Makes the items again from the data source rows, in the sort style's order.</summary>
        public void RefreshDataItems()
        {
            if (dataSource == null)
            {
                return;
            }
            IList rows = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IList;
            List<ValueListItem> newItems = new List<ValueListItem>();
            if (rows != null)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    object row = rows[i];
                    ValueListItem item = new ValueListItem(GetMemberValue(row, valueMember), Utils.ConvertToString(GetMemberValue(row, displayMember), false));
                    item.ListObject = row;
                    item.ListIndex = i;
                    newItems.Add(item);
                    if (InitializeDataItem != null)
                    {
                        InitializeDataItem(this, new InitializeDataItemEventArgs(item));
                    }
                }
            }
            ValueListItems.Replace(newItems);
            SetSelectedIndex(-1);
            Sort();
            OnListChanged();
        }

        private static object GetMemberValue(object row, string member)
        {
            if (string.IsNullOrEmpty(member) || row == null)
            {
                return row;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[member];
            return property != null ? property.GetValue(row) : row;
        }

        public ValueListItem GetItemWithListIndex(int listIndex)
        {
            foreach (ValueListItem item in ValueListItems)
            {
                if (item.ListIndex == listIndex)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>What an editor asks of its value list.</summary>
    public interface IValueList
    {
        void Activate(EditorWithCombo editor);

        object GetValue(string text, ref int index);

        string GetText(object dataValue, ref int index);

        object GetValue(int index);

        string GetText(int index);
    }

    /// <summary>A value list whose value is its checked items.</summary>
    public interface ICheckedItemList
    {
        IList Value { get; set; }

        string GetText(IList values, string separator);
    }

    public class ValueListChangedEventArgs : EventArgs
    {
    }

    public delegate void ValueListChangedEventHandler(object sender, ValueListChangedEventArgs e);

    public class InitializeDataItemEventArgs : EventArgs
    {
        /// <summary>
        /// In this stub, item is not kept, so InitializeDataItem handlers cannot reach the new item
        /// through these arguments.
        /// </summary>
        public InitializeDataItemEventArgs(ValueListItem item)
        {
        }
    }

    public delegate void InitializeDataItemHandler(object sender, InitializeDataItemEventArgs e);
}
