/*
 * Hosts a WPF window that acts as a test process for the process monitor. Sliders start, stop and
 * load worker threads and set memory usage through the WorkerManager, and after each thread start
 * or stop the SelfMonitor is given the new list of worker threads. A button launches the monitor
 * executable with editable command-line arguments, which default to this process's id. A text box
 * appends lines to a log file through a routed command. Closing the window disposes the
 * WorkerManager and the SelfMonitor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
    /// <summary>
    /// Interaction logic for ProcessSimulator.xaml
    /// </summary>
    public partial class ProcessSimulatorWindow : Window
    {
        WorkerManager workerManager;
        SelfMonitor selfMonitor;
        public ProcessSimulatorWindow()
        {
            this.Closing += ProcessSimulator_Closing;
            // The manager is created before InitializeComponent, so slider events raised while the
            // XAML loads already find it set.
            this.workerManager = new WorkerManager();
            InitializeComponent();

            // Lines are written to the log file when the command's ExecuteEvent reaches this
            // window.
            this.AddHandler(WriteStringToFileCommand.ExecuteEvent, new RoutedEventHandler(OnWriteStringToFile));
            // The SelfMonitor is the resource instance declared in XAML, and it is only assigned
            // after InitializeComponent, so ThreadActivityChanged has to check it for null.
            this.selfMonitor = (SelfMonitor)FindResource("selfMonitor");
            this.selfMonitor.SetProcessThreads(this.workerManager.GetWorkerProcessThreads());

            // Build GUI screen from program help text
            this.helpText.Text = Main.GetUsageText(86);

            // Add current process id to window title
            this.Title = string.Format("{0} (ProcessID = {1})", this.Title, System.Diagnostics.Process.GetCurrentProcess().Id);
            SetDefaultProcessMonitorArguments();
            FileMonitoringInit();
        }

        void ProcessSimulator_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.workerManager.Dispose();
            this.selfMonitor.Dispose();
        }

        /// <summary>
        /// Called when slider is moved
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">New value</param>
        private void ThreadSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var slider = (FrameworkElement)sender;
            // Sliders whose Tag is not numeric are ignored.
            if (Information.IsNumeric(slider.Tag))
            {
                // Slider tag is the WorkerThread number
                this.workerManager.SetWorkerUtilization(int.Parse(slider.Tag.ToString()), e.NewValue);
            }

        }
        /// <summary>
        /// Memory usage is applied only when this mouse event fires, not on every change of the
        /// slider value.
        /// </summary>
        private void ChangedMemoryMb(object sender, MouseButtonEventArgs e)
        {
            this.workerManager.SetMemoryUsage(MemoryMbSlider.Value);
        }

        private void StartProcessMonitor(object sender, RoutedEventArgs e)
        {
            // Start process monitor and pass specified arguments
            string processMonitorFileName = typeof(Main).Assembly.Location;
            // The argument box holds several lines. Line breaks become spaces, so "--cpuCores 4"
            // followed by a new line and "--simulateTermination" is passed as "--cpuCores 4
            // --simulateTermination".
            string arguments = processMonitorCommandlineArguments.Text.Replace(Environment.NewLine, " ");
            System.Diagnostics.Process.Start(processMonitorFileName, arguments);
        }

        private void SetDefaultProcessMonitorArgumentsClick(object sender, RoutedEventArgs e)
        {
            SetDefaultProcessMonitorArguments();
        }

        private void SetDefaultProcessMonitorArguments()
        {
            // The arguments target this process's own id. The title extension is quoted so the two
            // words stay one argument.
            this.processMonitorCommandlineArguments.Text = 
                $"--processId {System.Diagnostics.Process.GetCurrentProcess().Id} " +
                $"--cpuCores 4{Environment.NewLine}" +
                $"--simulateTermination " +
                $"--titleExtension \"Test Umgebung\"" + Environment.NewLine +
                $"--runtimeLimitSeconds 120" + Environment.NewLine +
                $"--cpuUsageHigh 45;60;10 " +
                $"--memoryUsageHigh 200;20";
        }

        /// <summary>
        /// Enabling or disabling a slider starts or stops its worker thread. On start, the slider's
        /// current value is passed along as the utilization.
        /// </summary>
        private void ThreadPercentSliders_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var slider = (Slider)sender;
            if (Information.IsNumeric(slider.Tag))
            {
                // Slider tag is the WorkerThread number
                ThreadActivityChanged(int.Parse(slider.Tag.ToString()), Conversions.ToBoolean(e.NewValue), slider.Value);
            }
        }

        private void ThreadActivityChanged(int threadNumber, bool isActive, double workerUtilization)
        {
            // start or stop WorkerThread
            if (isActive)
            {
                this.workerManager.StartWorker(threadNumber);
                // Utilization is reapplied right after the start, so the new worker runs at the
                // slider's current value.
                this.workerManager.SetWorkerUtilization(threadNumber, workerUtilization);
            }
            else
            {
                this.workerManager.StopWorker(threadNumber);
            }

            // refresh the threads observed by SelfMonitor
            if (this.selfMonitor != null)
            {
                // This blocks the UI thread for 100 ms before the thread list is read again. The
                // pause gives the start or stop time to take effect before SelfMonitor gets the
                // new list.
                Thread.Sleep(100);
                this.selfMonitor.SetProcessThreads(this.workerManager.GetWorkerProcessThreads());
            }
        }




        #region "File monitoring"
        private void FileMonitoringInit()
        {
            this.FileMonitoringFileName.Text = System.IO.Path.Combine(Environment.GetEnvironmentVariable("temp"), "ProcessSimulator.log");
        }

        private FileInfo GetFileMonitoringFile()
        {
            // The FileInfo constructor throws on an empty or malformed path. In that case null is
            // returned and nothing is written.
            try
            {
                var fileMonitoringfile = new FileInfo(FileMonitoringFileName.Text);
                return fileMonitoringfile;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        private void OnWriteStringToFile(object sender, RoutedEventArgs e)
        {
            var fileMonitoringfile = GetFileMonitoringFile();
            if (fileMonitoringfile != null)
            {
                try
                {
                    // AppendText creates the file if it does not exist and appends to it
                    // otherwise.
                    using (var outputWriter = fileMonitoringfile.AppendText())
                    {
                        outputWriter.WriteLine(this.FileMonitoringTextToWrite.Text);
                        outputWriter.Flush();
                        outputWriter.Close();
                    }
                    // Selecting and focusing the text lets the next entry overwrite it at once.
                    this.FileMonitoringTextToWrite.SelectAll();
                    this.FileMonitoringTextToWrite.Focus();
                }
                catch (Exception ex)
                {
                    // Do not throw an exception (it is just for simulation purpose)
                }
            }
        }

        private void FileMonitoringTextToWriteKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the write command, and marking the event handled stops further
            // handling of that key.
            if (e.Key == Key.Return)
            {
                // This name resolves to the ApplicationCommands class in this namespace, not to
                // the WPF class of the same name.
                ApplicationCommands.WriteStringToFile.Execute(null);
                e.Handled = true;
            }
        }

        #endregion
    }

    public sealed class ApplicationCommands
    {
        /// <summary>
        /// One shared command instance serves every caller, and the property always returns that
        /// same object.
        /// </summary>
        static WriteStringToFileCommand WriteStringToFileCommand_lp = new WriteStringToFileCommand();
        public static WriteStringToFileCommand WriteStringToFile
        {
            get
            {
                return WriteStringToFileCommand_lp;
            }
        }
    }
}
