/*
 * Tests the time logger end to end through MainForm. WithMainForm builds the window on a separate
 * STA thread and hands the form and the logger to the test. The test presses buttons by control
 * name and polls labels and the log list with WaitFor, which keeps pumping messages. WithChild
 * supplies a sleeping process as the "sleep (pid)" text used in the arguments and kills it
 * afterwards. Exceptions on the window thread, whether thrown or reported through
 * Application.ThreadException, are carried back and rethrown on the test thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Unity;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI;
using Xunit;

namespace ProcessMonitoring.Tests
{
    /// <summary>
    /// The time logger as its start joins it: the container of ComponentMapper, MainForm and
    /// UserInterfaceLogic, driven through the form's buttons on a window thread of its own.
    /// </summary>
    [Collection("WinForms")]
    public class TimeLoggerTests
    {
        /// <summary>
        /// Runs body on a new STA thread, as WinForms needs, and keeps the first failure. That is
        /// either an exception thrown by body or one reported through Application.ThreadException
        /// by message handling. The join is bounded at two minutes, so a hung window fails the
        /// test, and the failure is rethrown wrapped so its own stack trace stays in
        /// InnerException.
        /// </summary>
        private static void OnWindowThread(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // "failure ??" keeps the first exception, so a later one caused by it does not
                // hide the cause.
                ThreadExceptionEventHandler onError = (s, e) => failure = failure ?? e.Exception;
                Application.ThreadException += onError;
                try { body(); }
                catch (Exception e) { failure = failure ?? e; }
                finally { Application.ThreadException -= onError; }
            });
            // SetApartmentState has effect only before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the window thread did not end");
            if (failure != null)
            {
                throw new Exception("failed on the window thread", failure);
            }
        }

        /// <summary>As UI.GUI.Program.Run builds the window, but shown without a message loop of its own.</summary>
        private static void WithMainForm(string[] args, Action<MainForm, IProcessTimeLogger> test)
        {
            OnWindowThread(() =>
            {
                // UserInterfaceLogic gets the form before it is shown, together with the parsed
                // arguments. Parse yields null for arguments it rejects, and that null is passed
                // on unchanged.
                IUnityContainer container = ComponentMapper.Map();
                var form = new MainForm();
                var logger = container.Resolve<IProcessTimeLogger>();
                var logic = new UserInterfaceLogic(form, CommandlineArguments.Parse(args), logger);
                form.Show();
                // finally closes the form and then disposes the logic even when the test throws,
                // so no window outlives the thread.
                try { test(form, logger); }
                finally { form.Close(); logic.Dispose(); }
            });
        }

        /// <summary>
        /// Searches all nested controls by Name and takes the first match. A missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, so clicking a disabled
        /// button does nothing.
        /// </summary>
        private static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        /// <summary>
        /// Joins the log list's items with "\n", so a test can match consecutive entries as one
        /// string.
        /// </summary>
        private static string Log(Form form) => string.Join("\n", Find<ListBox>(form, "LogListBox").Items.Cast<object>());

        /// <summary>
        /// Polls for up to 40 seconds, pumping messages between checks so timers and UI updates run
        /// on this thread. The message names what was awaited.
        /// </summary>
        private static void WaitFor(Func<bool> condition, string what)
        {
            DateTime until = DateTime.Now.AddSeconds(40);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "waited in vain for " + what);
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static void InTempFolder(Action<string> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), "time logger " + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try { test(folder); }
            finally { Directory.Delete(folder, true); }
        }

        /// <summary>Gives the test a sleeping child process as "name (pid)".</summary>
        private static void WithChild(string sleepSeconds, Action<string> test)
        {
            using (Process child = Process.Start("sleep", sleepSeconds))
            {
                // A child with id 4711 gives "sleep (4711)". It is killed only if still running,
                // because Kill on an ended process throws.
                try { test(string.Format("sleep ({0})", child.Id)); }
                finally { if (!child.HasExited) child.Kill(); }
            }
        }

        [Fact]
        public void MeasuresAProcessFromItsStartTriggerUntilItEnds()
        {
            // A start trigger of CPU 0 for 0 seconds fires at once. The stop trigger's 60-second
            // hold can't complete before the 4-second sleep ends, so the measure is ended by the
            // child's exit.
            WithChild("4", process => WithMainForm(
                new[] { "-p", process, "--startTrigger", "CPU:0;Seconds:0", "--stopTrigger", "CPU:0;Seconds:60" }, (form, logger) =>
                {
                    Click(form, "StartButton");
                    // Start stays disabled while the measure runs.
                    Assert.False(Find<Button>(form, "StartButton").Enabled);
                    WaitFor(() => Find<Label>(form, "StatusLabel").Text == "Stopped", "the status Stopped");

                    // The three entries must appear adjacent and in this order.
                    Assert.Contains("Process found: " + process + "\nStarted the measuring process\nStopped the measuring process", Log(form));
                    Assert.True(Find<Button>(form, "StartButton").Enabled);
                    Assert.False(Find<Button>(form, "StopButton").Enabled);
                    // A finished measure leaves a non-zero duration and a positive memory value
                    // for the primary process.
                    Assert.NotEqual(TimeSpan.Zero, Find<TimeDisplayGauge>(form, "MeasureDurationDisplay").Value);
                    Assert.True(Find<FormatableValueLabel>(form, "PrimaryProcessMemoryUsageLabel").Value > 0);
                }));
        }

        /// <summary>The first measure is stopped by hand while the stop trigger holds, the second by the trigger.</summary>
        [Fact]
        public void AStopTriggerEndsTheMeasureAtTheStartOfItsHoldTime()
        {
            // A sleeping child stays below 5 % CPU, so the stop condition becomes true soon after
            // the start and must then hold for 2 seconds.
            WithChild("60", process => WithMainForm(
                new[] { "-p", process, "--startTrigger", "CPU:0;Seconds:0", "--stopTrigger", "CPU:5;Seconds:2" }, (form, logger) =>
                {
                    Click(form, "StartButton");
                    // StopConditionMet shows while the hold time is running, before the measure
                    // stops.
                    WaitFor(() => Find<Label>(form, "StatusLabel").Text == "StopConditionMet", "the stop trigger to hold");
                    Click(form, "StopButton");
                    // Waiting 2.5 s, longer than the 2 s hold, while pumping messages lets
                    // anything left from the first measure's hold run before the second start.
                    DateTime holdTimeOver = DateTime.Now.AddSeconds(2.5);
                    WaitFor(() => DateTime.Now > holdTimeOver, "the hold time to pass");

                    Click(form, "StartButton");
                    WaitFor(() => Find<Label>(form, "StatusLabel").Text == "Stopped", "the status Stopped");

                    Assert.EndsWith("Started the measuring process\nStopped the measuring process", Log(form));
                    var times = (ProcessTimeLogger)logger;
                    // The duration must not be negative, and StartTime plus MeasureDuration must
                    // equal EndTime exactly.
                    Assert.True(times.MeasureDuration >= TimeSpan.Zero, "duration " + times.MeasureDuration);
                    Assert.Equal(times.StartTime + times.MeasureDuration, times.EndTime);
                }));
        }

        [Fact]
        public void MinAndMaxTakeTheFirstSampleAlsoOutsideTheIntRange()
        {
            // 3000000000 is above int.MaxValue (2147483647). After this single sample, Min and Max
            // must both hold it unchanged.
            var memory = new MinMaxAverageCurrent();

            memory.AddValue(3000000000L);

            Assert.Equal(3000000000L, memory.Min);
            Assert.Equal(3000000000L, memory.Max);
        }

        [Fact]
        public void SavesTheMeasureValuesOfAManualMeasureToTheLogFile()
        {
            InTempFolder(folder => WithChild("60", process =>
            {
                string logFile = Path.Combine(folder, "measures.log");
                WithMainForm(new[] { "-p", process, "-l", logFile, "-i", "the info", "--group1", "first", "--group2", "second" }, (form, logger) =>
                {
                    // Manual mode is switched on through its check box before Start, so the
                    // buttons begin and end the measure.
                    Find<CheckBox>(form, "ManualStartStopModeCheckBox").Checked = true;
                    Click(form, "StartButton");
                    WaitFor(() => Log(form).Contains("Started the measuring process"), "the start");
                    Click(form, "StopButton");
                    // Polled because the save button need not be enabled right after Stop returns.
                    WaitFor(() => Find<Button>(form, "SaveToFileButton").Enabled, "saving to be offered");
                    Click(form, "SaveToFileButton");
                });

                // The file holds one header line and one record. Fields are ";"-separated, and the
                // record carries the info text and both groups in the header's order.
                string[] lines = File.ReadAllLines(logFile);
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("Timestamp;Infotext;Group1;Group2;", lines[0]);
                Assert.Contains(";the info;first;second;", lines[1]);
            }));
        }

        [Fact]
        public void LoadsSettingsWhichArgumentsOverrideAndSavesThemBackToTheSameFile()
        {
            InTempFolder(folder =>
            {
                string settingsFile = Path.Combine(folder, "my.ptl");
                // The file sets several fields to values unlike the arguments, so each value read
                // back shows which source it came from.
                new ProcessTimeLoggerSettings
                {
                    PrimaryProcess = "from file", AdditionalProcesses = new List<string> { "a", "b" },
                    Group1 = "file group", Infotext = "file info", StartTriggerCpuPercent = 42, StopTriggerSeconds = 7, ManualStartStopMode = true
                }.Save(settingsFile);

                // RecordingDialogs answers every file dialog as cancelled, so LoadSettingsButton
                // below loads nothing.
                var container = new UnityContainer();
                container.RegisterInstance<IUiDialogs>(new ProcessTimeLoggerSettingsTests.RecordingDialogs());
                ServiceLocator.SetDiContainer(container);
                try
                {
                    // "-s" names the settings file, and "--group1" from the arguments must win
                    // over the file's Group1.
                    WithMainForm(new[] { "-s", settingsFile, "--group1", "argument group" }, (form, logger) =>
                    {
                        Assert.Equal("argument group", Find<TextBox>(form, "Group1TextBox").Text);
                        Assert.Equal("file info", Find<TextBox>(form, "InfotextTextBox").Text);
                        Assert.Equal(42m, Find<NumericUpDown>(form, "StartTriggerCpuPercentUpDown").Value);
                        Assert.True(logger.ManualStartStopMode);
                        // The window title ends with the loaded file's name.
                        Assert.EndsWith("my.ptl", form.Text);

                        // a load whose file dialog is cancelled changes nothing
                        Click(form, "LoadSettingsButton");
                        Assert.Equal("argument group", Find<TextBox>(form, "Group1TextBox").Text);

                        // A value typed after loading must reach the save, which writes to the
                        // loaded file even though every file dialog is cancelled.
                        Find<TextBox>(form, "Group2TextBox").Text = "typed group";
                        Click(form, "SaveSettingsButton");
                    });
                }
                finally
                {
                    ServiceLocator.SetDiContainer(null);
                }

                // The saved file merges three sources: primary process and info text from the
                // file, Group1 from the arguments, and Group2 typed into the form. The untouched
                // numbers come back as decimals.
                ProcessTimeLoggerSettings saved = ProcessTimeLoggerSettings.Load(settingsFile);
                Assert.Equal(new object[] { "from file", "argument group", "typed group", "file info", 42m, 7m },
                             new object[] { saved.PrimaryProcess, saved.Group1, saved.Group2, saved.Infotext, saved.StartTriggerCpuPercent, saved.StopTriggerSeconds });
                Assert.Equal(new[] { "a", " b" }, saved.AdditionalProcesses);
            });
        }

        [Fact]
        public void HelpAndAnUnknownOptionShowTheHelpScreenWithTheOptions()
        {
            // Both a "--help" run and a run with an unknown option go through the program's real
            // start, resolved from ComponentMapper's container.
            foreach (string[] args in new[] { new[] { "--help" }, new[] { "--noSuchOption", "x" } })
            {
                OnWindowThread(() =>
                {
                    var shown = new List<string>();
                    // Run does not return while its forms are open. A WinForms timer on this
                    // thread therefore records and closes every HelpScreen or MainForm each 200
                    // ms, with the form's type and its first control's text.
                    var closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += delegate
                    {
                        // ToList copies the forms first, since closing one changes
                        // Application.OpenForms during the loop.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is HelpScreen || f is MainForm).ToList())
                        {
                            shown.Add(form.GetType().Name + ": " + form.Controls[0].Text);
                            form.Close();
                        }
                    };
                    closer.Start();
                    ComponentMapper.Map().Resolve<IProgram>().Run(args);
                    closer.Dispose();

                    // Exactly one form must have been shown, and it must be the help screen, not
                    // the main window.
                    string help = Assert.Single(shown);
                    Assert.StartsWith("HelpScreen: ", help);
                    Assert.Contains("primaryProcess", help);
                    Assert.Contains("stopTrigger", help);
                });
            }
        }
    }
}
