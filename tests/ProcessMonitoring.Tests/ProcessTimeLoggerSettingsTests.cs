/*
 * Round-trips ProcessTimeLoggerSettings through Save and Load in a temp file. It also checks that
 * a file that can't be parsed is reported through IUiDialogs and yields an empty settings object.
 * The broken-file test puts a RecordingDialogs into a Unity container set on ServiceLocator, where
 * the reported error is expected to arrive, and clears the locator in finally.
 */
using System.Collections.Generic;
using System.IO;
using Unity;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI;
using Xunit;

namespace ProcessMonitoring.Tests
{
    /// <summary>
    /// The "ServiceLocator" xUnit collection keeps this class from running in parallel with other
    /// tests of that collection that set the same locator.
    /// </summary>
    [Collection("ServiceLocator")]
    public class ProcessTimeLoggerSettingsTests
    {
        /// <summary>
        /// IUiDialogs that shows nothing: both file dialogs answer as cancelled with an empty path,
        /// and MessageBoxShow records only the caption. It is internal so the time logger tests can
        /// register it too.
        /// </summary>
        internal class RecordingDialogs : IUiDialogs
        {
            public readonly List<string> Messages = new List<string>();

            public bool ShowOpenFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath)
            {
                selectedFilePath = string.Empty;
                return false;
            }

            public bool ShowSaveFileDialog(string defaultExtension, string filter, string initialDirectory, out string selectedFilePath)
            {
                selectedFilePath = string.Empty;
                return false;
            }

            public void MessageBoxShow(string caption, string message)
            {
                Messages.Add(caption);
            }
        }

        [Fact]
        public void SavedSettingsLoadBackWithTheSameValues()
        {
            string file = Path.GetTempFileName();
            try
            {
                var settings = new ProcessTimeLoggerSettings
                {
                    PrimaryProcess = "notepad", AdditionalProcesses = new List<string> { "one", "two" },
                    Group1 = "g1", Group2 = "g2", Infotext = "info", Logfile = "/tmp/log.csv",
                    StartTriggerCpuPercent = 10, StartTriggerSeconds = 2, StopTriggerCpuPercent = 5, StopTriggerSeconds = 3.5m,
                    StopTriggerUiIsResponding = true, StopTriggerWaitForTitleChange = true, ManualStartStopMode = true, KeepOnTop = true
                };

                // Save reports success as a bool.
                Assert.True(settings.Save(file));
                ProcessTimeLoggerSettings loaded = ProcessTimeLoggerSettings.Load(file);

                // Load records the path it read from in PtlFilePath.
                Assert.Equal(file, loaded.PtlFilePath);
                Assert.Equal(new[] { "one", "two" }, loaded.AdditionalProcesses);
                // The numeric settings are decimals, so the expected values are written 10m, 2m
                // and so on; a boxed int 10 does not equal a boxed decimal 10. One array
                // comparison shows all values together on a mismatch.
                Assert.Equal(
                    new object[] { "notepad", "g1", "g2", "info", "/tmp/log.csv", 10m, 2m, 5m, 3.5m, true, true, true, true },
                    new object[] { loaded.PrimaryProcess, loaded.Group1, loaded.Group2, loaded.Infotext, loaded.Logfile,
                        loaded.StartTriggerCpuPercent, loaded.StartTriggerSeconds, loaded.StopTriggerCpuPercent, loaded.StopTriggerSeconds,
                        loaded.StopTriggerUiIsResponding, loaded.StopTriggerWaitForTitleChange, loaded.ManualStartStopMode, loaded.KeepOnTop });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ABrokenFileIsReportedThroughTheDialogsAndGivesEmptySettings()
        {
            string file = Path.GetTempFileName();
            var dialogs = new RecordingDialogs();
            var container = new UnityContainer();
            container.RegisterInstance<IUiDialogs>(dialogs);
            ServiceLocator.SetDiContainer(container);
            try
            {
                // The element and the root are never closed, so reading the XML fails.
                File.WriteAllText(file, "<ProcessTimeLoggerSettings><PrimaryProcess>broken");

                ProcessTimeLoggerSettings loaded = ProcessTimeLoggerSettings.Load(file);

                // Exactly one message, with the caption "Error loading File", must be shown.
                Assert.Equal(new[] { "Error loading File" }, dialogs.Messages);
                Assert.NotNull(loaded);
                // The failed load gives a new, empty object with no path, not null.
                Assert.Null(loaded.PrimaryProcess);
                Assert.Null(loaded.PtlFilePath);
            }
            finally
            {
                // Resetting in finally keeps later tests from reaching these dialogs through
                // ServiceLocator.
                ServiceLocator.SetDiContainer(null);
                File.Delete(file);
            }
        }
    }
}
