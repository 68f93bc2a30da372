/*
 * Contracts for showing open-file, save-file and message dialogs, and for a user interface that is
 * started and raises Stopped.
 */
using System;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI
{
    /// <summary>
    /// The dialogs the settings code shows, resolved through the ServiceLocator.
    /// </summary>
    public interface IUiDialogs
    {
        /// <summary>
        /// The bool result tells whether a path was chosen; the path comes back through
        /// selectedFilePath.
        /// </summary>
        bool ShowOpenFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath);
        bool ShowSaveFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath);
        void MessageBoxShow(string caption, string message);
    }

    public interface IUserInterfaceLogic
    {
        void Start();
        event EventHandler Stopped;
    }
}
