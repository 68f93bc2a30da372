/*
 * Wraps WinForms open, save and message dialogs behind IUiDialogs, so callers get plain strings
 * and booleans instead of dialog objects.
 */
using System.Windows.Forms;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{

    public class UiDialogs : IUiDialogs
    {
        /// <summary>
        /// Open Dialog
        /// </summary>
        public bool ShowOpenFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath)
        {
            var dlg = new OpenFileDialog { AutoUpgradeEnabled = true, Filter = filter, DefaultExt = defaultExtension, ValidateNames = true, InitialDirectory = initialDirectory };
            // Any result other than OK, such as Cancel, yields false and an empty path, so the out
            // parameter is always assigned.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                selectedFilePath = dlg.FileName;
                return true;
            }
            selectedFilePath = string.Empty;
            return false;
        }

        /// <summary>
        /// Save Dialog
        /// </summary>
        public bool ShowSaveFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath)
        {
            // Same contract as the open dialog: a path is returned only on OK.
            var dlg = new SaveFileDialog { AutoUpgradeEnabled = true, Filter = filter, DefaultExt = defaultExtension, ValidateNames = true, InitialDirectory = initialDirectory };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                selectedFilePath = dlg.FileName;
                return true;
            }
            selectedFilePath = string.Empty;
            return false;
        }

        /// <summary>
        /// MessageBox.Show
        /// </summary>
        public void MessageBoxShow(string caption, string message)
        {
            // MessageBox.Show takes the text before the caption, so the arguments are passed in
            // the reverse of this method's parameter order.
            MessageBox.Show(message, caption);
        }
    }
}
