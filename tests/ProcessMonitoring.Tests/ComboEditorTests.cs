/*
 * Tests the process selection combo editors on real, shown forms. Each test adds the control to a
 * Form, shows it and pumps messages with Application.DoEvents before any call, so handles and the
 * process list exist first. Tests that need a known entry in the list start a "sleep 60" child
 * through StartChild and kill it at the end. Descendants walks the nested controls, so the inner
 * parts of the composite editor (its combo, text box and ▼ Button) can be reached without knowing
 * their names.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using VALSALOR.Tools.ProcessMonitoring;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI;
using Xunit;

namespace ProcessMonitoring.Tests
{
    /// <summary>
    /// Putting the class in the "WinForms" xUnit collection keeps it from running in parallel with
    /// the other form tests of that collection.
    /// </summary>
    [Collection("WinForms")]
    public class ComboEditorTests
    {
        [Fact]
        public void MultiProcessSelectComboEditorShowsOnAFormAndRoundTripsItsProcesses()
        {
            using (Form form = new Form())
            {
                // Only SetProcesses and GetProcesses are called; the asserted list is exactly what
                // GetProcesses must return for the input {"a", "b"}.
                MultiProcessSelectComboEditor editor = new MultiProcessSelectComboEditor();
                form.Controls.Add(editor);
                form.Show();
                Application.DoEvents();

                editor.SetProcesses(new[] { "a", "b" });

                Assert.Equal(new[] { "a", " b" }, editor.GetProcesses());
            }
        }

        [Fact]
        public void MultiSelectListsAChildProcessAndChecksExactlyTheOneSet()
        {
            using (Process child = StartChild())
            using (Form form = new Form())
            {
                ProcessSelectUltraComboEditor combo = new ProcessSelectUltraComboEditor { AllowMultiSelect = true };
                form.Controls.Add(combo);
                form.Show();
                Application.DoEvents();
                // Taken after the form is shown. The asserts below compare this value with the
                // checked items' ListObject and with GetSelectedProcesses, so they rely on
                // ProcessNameAndId equality.
                ProcessExtensions.ProcessNameAndId target = ProcessExtensions.GetProcessNameAndId(child);

                // List entries read "name (pid)". For example, a sleep child with id 4711 must
                // appear as "sleep (4711)".
                Assert.Contains(combo.Items.Cast<ValueListItem>(), item => item.DisplayText == child.ProcessName + " (" + child.Id + ")");

                // With exactly one process set, the checked items, the selection read back and the
                // combo's text must all be that single target.
                combo.SetSelectedProcesses(new[] { target });

                Assert.Equal(new object[] { target }, combo.CheckedItems.Cast<ValueListItem>().Select(item => item.ListObject));
                Assert.Equal(new[] { target }, combo.GetSelectedProcesses());
                Assert.Equal(target.DisplayText, combo.Text);
                // Disposing a Process object does not end the child, so it is killed here. If an
                // assert above throws, the kill is skipped and the sleep ends on its own after 60
                // seconds.
                child.Kill();
            }
        }

        [Fact]
        public void SingleSelectRoundTripsTheSelectedProcess()
        {
            using (Process child = StartChild())
            using (Form form = new Form())
            {
                // With AllowMultiSelect false, the combo is used through the single-selection
                // calls SetSelectedProcess and GetSelectedProcess.
                ProcessSelectUltraComboEditor combo = new ProcessSelectUltraComboEditor { AllowMultiSelect = false };
                form.Controls.Add(combo);
                form.Show();
                Application.DoEvents();
                ProcessExtensions.ProcessNameAndId target = ProcessExtensions.GetProcessNameAndId(child);

                combo.SetSelectedProcess(target);

                Assert.Equal(target, combo.GetSelectedProcess());
                Assert.Equal(target.DisplayText, combo.Text);
                child.Kill();
            }
        }

        [Fact]
        public void TheDropDownButtonRefreshesTheListAndClosesItKeepingTheCheckedItemInTheTextBox()
        {
            using (Form form = new Form())
            {
                MultiProcessSelectComboEditor editor = new MultiProcessSelectComboEditor { Width = 400 };
                form.Controls.Add(editor);
                form.Show();
                Application.DoEvents();
                // The inner combo is the only ProcessSelectUltraComboEditor under the editor. The
                // outer text box is the first TextBox not placed directly in that combo, and the
                // combo's only Button is the ▼ that opens it.
                ProcessSelectUltraComboEditor combo = Descendants(editor).OfType<ProcessSelectUltraComboEditor>().Single();
                TextBox textBox = Descendants(editor).OfType<TextBox>().First(box => box.Parent != combo);
                Button dropDownButton = Descendants(combo).OfType<Button>().Single();
                // Counts AfterCloseUp raises, so the test can tell that one press on the ▼ closes
                // the list exactly once and does not reopen it.
                int closeUps = 0;
                combo.AfterCloseUp += delegate { closeUps++; };

                // The child starts only after the editor is shown. Finding its item after the ▼
                // click therefore shows that opening the list reads the processes again.
                using (Process child = StartChild())
                {
                    dropDownButton.PerformClick();
                    Application.DoEvents();
                    Assert.True(combo.DroppedDown);
                    ValueListItem childItem = combo.Items.Cast<ValueListItem>().Single(item => item.DisplayText == child.ProcessName + " (" + child.Id + ")");

                    // Checking an item updates the outer text box at once, while the list is still
                    // open.
                    childItem.CheckState = CheckState.Checked;
                    Assert.Equal(childItem.DisplayText, textBox.Text);

                    // A press on the ▼ first closes the open list as any click outside it does (AppClicked), then the button's Click follows.
                    object comboEditor = typeof(UltraComboEditor).GetProperty("EditorWithCombo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo);
                    // GetProperty and GetField return null if these non-public members are absent,
                    // which would end the test with a NullReferenceException at this line.
                    ToolStripDropDown list = (ToolStripDropDown)typeof(EditorWithTextAndDropDownBase).GetField("dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comboEditor);
                    // Puts the pointer on the ▼'s centre, where a real press would leave it,
                    // before the AppClicked close. For a 20 x 20 button, that is the client point
                    // (10, 10).
                    Cursor.Position = dropDownButton.PointToScreen(new Point(dropDownButton.Width / 2, dropDownButton.Height / 2));
                    list.Close(ToolStripDropDownCloseReason.AppClicked);
                    dropDownButton.PerformClick();
                    Application.DoEvents();
                    // After the close and the click, the list must stay closed and AfterCloseUp
                    // must have fired exactly once. The checked item's text must be kept in both
                    // the combo and the outer text box.
                    Assert.False(combo.DroppedDown);
                    Assert.Equal(1, closeUps);
                    Assert.Equal(childItem.DisplayText, combo.Text);
                    Assert.Equal(childItem.DisplayText, textBox.Text);

                    // Reopening reads the list again. The child's checked state must survive that,
                    // leaving it the only checked item.
                    dropDownButton.PerformClick();
                    Application.DoEvents();
                    Assert.True(combo.DroppedDown);
                    Assert.Equal(new[] { childItem.DisplayText }, combo.CheckedItems.Cast<ValueListItem>().Select(item => item.DisplayText));
                    child.Kill();
                }
            }
        }

        /// <summary>
        /// Runs "sleep 60" directly, without a shell. This gives a real process with a known name
        /// and id that lives long enough for any test; callers kill it when done.
        /// </summary>
        private static Process StartChild()
        {
            return Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
        }

        /// <summary>
        /// Depth-first, pre-order walk that lazily yields every control nested under the given one,
        /// but not the control itself. For editor → combo → button, it yields the combo, then the
        /// button.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
