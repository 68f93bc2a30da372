using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win; // for ValueListItemEnumerator
using Infragistics.Win.UltraWinEditors; // for CheckedListSettings
namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
    /// <summary>
    /// fill the drop down list with all running processes.
    /// </summary>
    /// <remarks>This is also a kind of composite.
    /// The UltraCombo editor handels internal a list which holds <see cref="ProcessExtensions.ProcessNameAndId"/>.
    /// These <see cref="ProcessExtensions.ProcessNameAndId"/> are extracted from the real <see cref="Process"/> which contain some informations
    /// which are useless for the <see cref="ProcessSelectUltraComboEditor"/> usage. To transport all informations nec. to handle external logic
    /// the <see cref="ProcessExtensions.ProcessNameAndId"/> have some additional Properties introduced.
    /// <para>
    /// To handle this stuff externaly <see cref="GetSelectedProcess"/>, <see cref="SetSelectedProcess"/>, <see cref="GetSelectedProcesses"/>, <see cref="SetSelectedProcesses"/>
    /// are introduced and do the translation between internal list and external handling of <see cref="ProcessExtensions.ProcessNameAndId"/>s.
    /// </para>
    /// <para>
    /// If <see cref="AllowMultiSelect"/> is set to <c>true</c>, the <see cref="UltraComboEditor"/> is designed as Multi select combo box.
    /// This means, that the <see cref="ProcessExtensions.ProcessNameAndId"/>s have CheckBox'es (see also <see cref="CheckedListSettings"/>) attached, to get an impression of selected and not selected items.
    /// 
    /// If  <see cref="AllowMultiSelect"/> is set to <c>false</c>, the <see cref="UltraComboEditor"/> is set up to be a single select editor.
    /// </para>
    /// </remarks>

    //
    //
    // all available values are avaible here:
    // http://help.infragistics.com/Help/Doc/NetAdvantage/WinForms/2013.2/CLR4.0/html/EasyEditorSelIntro_Overview_and_Multi-Select_UltraCombo_Editor.htm
    //
    // for simple single select work see
    // http://help.infragistics.com/Help/Doc/NetAdvantage/WinForms/2013.2/CLR4.0/html/EasyEditorSelIntro_Overview_and_Multi-Select_UltraCombo_Editor.htm
    //
    public class ProcessSelectUltraComboEditor : UltraComboEditor
    {
        /// <summary>
        /// if set to true it is a Multiselect combo box
        /// </summary>
        public bool AllowMultiSelect
        {
            // Multi-select is not a separate flag; it is read back from the checkbox style, so any
            // style other than None counts as multi-select.
            get { return CheckedListSettings.CheckBoxStyle != Infragistics.Win.CheckStyle.None ; }
            // Turning multi-select off sets the style to None, which hides the checkboxes but does
            // not clear checked items.
            set { CheckedListSettings.CheckBoxStyle = value == true ? Infragistics.Win.CheckStyle.CheckBox : Infragistics.Win.CheckStyle.None; }
        }

        /// <summary>
        /// Get the selected process - only one available/relevant because of sinlge select combo editor
        /// </summary>
        /// <returns>return <see cref="ProcessExtensions.ProcessNameAndId"/></returns>
        public ProcessExtensions.ProcessNameAndId GetSelectedProcess() 
        {
            // Both paths return Empty rather than null when nothing is selected, so callers can
            // compare against Empty instead of checking for null.
            if (AllowMultiSelect == false)
            {
                if (SelectedItem != null && SelectedItem.ListObject != null)
                    return (ProcessExtensions.ProcessNameAndId) SelectedItem.ListObject;
                else
                    return ProcessExtensions.ProcessNameAndId.Empty;
            } else
            {
                // In multi-select mode only the first checked item is returned, in the order of
                // CheckedItems, and the other checked items are dropped.
                IEnumerator<ProcessExtensions.ProcessNameAndId>  pE = GetSelectedProcesses().GetEnumerator();
                pE.Reset();

                if (pE.MoveNext() == true)
                    return pE.Current;
                
                return ProcessExtensions.ProcessNameAndId.Empty;
            }
        }

        /// <summary>
        /// Set the selected available processname and pid
        /// </summary>
        /// <param name="processNameAndId">the <see cref="ProcessExtensions.ProcessNameAndId"/> to be selected</param>
        /// <remarks>If the <see cref="ProcessExtensions.ProcessNameAndId"/> not available it just a no operation call</remarks>
        public void SetSelectedProcess(ProcessExtensions.ProcessNameAndId processNameAndId)
        {
            if (AllowMultiSelect == false)
            {
                // The list is rebuilt before matching, so the chosen item comes from the current
                // running processes; a process that has exited is not found and the call does
                // nothing.
                this.RefreshProcessList();
                
                foreach (ValueListItem vli in this.Items)
                {
                    // Matching relies on ProcessNameAndId.Equals, so both the item and the
                    // argument must compare by value for a copy to match.
                    if (vli.ListObject.Equals(processNameAndId))
                    {
                            this.SelectedItem = vli;
                            break;
                    }
                }

            } else
            {
                // Multi-select mode wraps the single process in a one-element list, so all checked
                // items other than this one are cleared.
                List<ProcessExtensions.ProcessNameAndId> l = new List<ProcessExtensions.ProcessNameAndId>(1);
                l.Add(processNameAndId);
                this.SetSelectedProcesses(l);
            }
        }

        /// <summary>
        /// get all selected processes
        /// </summary>
        /// <returns>List of <see cref="ProcessExtensions.ProcessNameAndId"/></returns>
        /// <remarks>If single select combo box just one element in list available</remarks>
        public IEnumerable<ProcessExtensions.ProcessNameAndId> GetSelectedProcesses()
        {
            // The capacity follows CheckedItems.Count even in single-select mode, where exactly
            // one element is always added, possibly Empty.
            List<ProcessExtensions.ProcessNameAndId> l = new List<ProcessExtensions.ProcessNameAndId>(this.CheckedItems.Count);
            if (AllowMultiSelect == true)
            {
                foreach (ValueListItem vli in this.CheckedItems)
                {
                    l.Add((ProcessExtensions.ProcessNameAndId) vli.ListObject);
                }
            } else
            {
                // This call cannot recurse back here, because single-select mode in
                // GetSelectedProcess reads SelectedItem directly.
                l.Add(this.GetSelectedProcess());
            }

            return l;
        }

        /// <summary>
        /// Mark all processes available given contolled by data source given.
        /// </summary>
        /// <param name="processNameAndIds">the data source which process names/id are to be marked as avaliable in the combo editor</param>
        public void SetSelectedProcesses(IEnumerable<ProcessExtensions.ProcessNameAndId> processNameAndIds)
        {
            if (AllowMultiSelect == true) {
                // get current list of processes
                this.RefreshProcessList();
                // Each item is first reset to Unchecked and then checked only if it matches, so
                // processes not in the given list end up unchecked.
                ValueListItemEnumerator vliE = this.Items.GetEnumerator();

                // first uncheck all current items
                while (vliE.MoveNext() == true)
                {
                    ValueListItem vlr = vliE.Current;
                    vlr.CheckState = System.Windows.Forms.CheckState.Unchecked;

                    //  now check if processname/pid is in given list
                    IEnumerator<ProcessExtensions.ProcessNameAndId> pE = processNameAndIds.GetEnumerator();
                    // The given sequence is enumerated once per list item, so it must allow
                    // repeated enumeration; an empty sequence leaves every item unchecked.
                    while (pE.MoveNext() == true)
                    {
                        ProcessExtensions.ProcessNameAndId p = pE.Current;
                        if (vlr.ListObject.Equals(p))
                        {
                            vlr.CheckState = System.Windows.Forms.CheckState.Checked;
                            break;
                        }
                    }
                }
            }
            else 
            {
                // In single-select mode only the first element is used; an empty sequence leaves
                // the current selection unchanged.
                IEnumerator<ProcessExtensions.ProcessNameAndId> pE = processNameAndIds.GetEnumerator() ;

                if (pE.MoveNext() == true)
                    this.SetSelectedProcess(pE.Current);
                pE.Dispose();
            }
        }

        /// <summary>
        /// refresh the process list in combo editor
        /// </summary>
        private void RefreshProcessList()
        {
            // In the designer no process query runs, so the control can be placed on a form
            // without listing processes.
            if (this.DesignMode == false)
            {
                // Replacing the DataSource rebuilds Items, so ValueListItem references taken
                // before this call no longer belong to the list.
                this.DataSource = ProcessExtensions.GetProcessNamesAndIds(Process.GetProcesses());
                this.DisplayMember = "DisplayText";
                this.SortStyle = Infragistics.Win.ValueListSortStyle.AscendingByValue;

            }
        }


        #region overrides

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            this.CheckedListSettings.CheckBoxAlignment = ContentAlignment.MiddleLeft;   // align left
            // With this value source the editor value comes from the checked items, not from the
            // highlighted one.
            this.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;  // description in help is wrong, only allowed selection
            this.CheckedListSettings.ListSeparator = ";  ";  // the sepearator from diplaymember
            this.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item; // the item check area

            this.MaxDropDownItems = 25;  // default to 25 entries
            // The drop-down width is taken once when the control is created; later resizing of the
            // control does not change it.
            this.DropDownListWidth = this.Width; // set the correct drop down width

            // initial fill
            RefreshProcessList(); 
        }

        protected override void OnBeforeDropDown(CancelEventArgs args)
        {
            base.OnBeforeDropDown(args);
            // Rebuilding on every opening keeps the list in step with processes that start or exit
            // while the window is open; the current selection is carried over to the new list.
            SetSelectedProcesses(GetSelectedProcesses());
        }
        #endregion
    }
}
