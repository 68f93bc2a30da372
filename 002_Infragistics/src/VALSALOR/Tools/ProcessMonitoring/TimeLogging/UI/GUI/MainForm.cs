/*
 * Serves as the logger's main window: it shows the settings to measure with, the buttons, the live
 * measure values and the log, and hands every user action to its listeners as events. It does not
 * act on these events itself. The constructor fills the controls with the command line defaults,
 * and the IMainView properties read and write the controls directly, so a property returns its
 * default until the user or a caller changes it. Methods that the logger may call from its timer
 * threads pass their control changes through OnUiThread. BindControlProperty ties a display
 * control to a member of a source that raises PropertyChanged, and re-reads the value on the
 * form's thread each time that member changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
    /// <summary>
    /// is the main window: what to measure, the buttons, the measure values and the log
    /// </summary>
    public partial class MainForm : Form, IMainView
    {
        #region fields
        /// <summary>
        /// The window title; SetTitle adds the settings file name to it.
        /// </summary>
        private const string TitleText = "JFProcessTimeLogger";
        #endregion fields

        #region ctor/dtor
        /// <summary>
        /// CTOR of class
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // The form starts with the command line defaults; given arguments replace them later.
            CommandlineArguments defaults = new CommandlineArguments();
            // The trigger settings are copied into an instance because they are read back through
            // its GetStartTrigger and GetStopTrigger methods, not taken from Defaults as they
            // stand.
            defaults.StartTriggerField = CommandlineArguments.Defaults.StartTriggerField;
            defaults.StopTriggerField = CommandlineArguments.Defaults.StopTriggerField;
            CommandlineArguments.StartTriggerOptions startTrigger = defaults.GetStartTrigger();
            CommandlineArguments.StopTriggerOptions stopTrigger = defaults.GetStopTrigger();

            // Each assignment goes through an IMainView property setter, so these values land
            // directly in the controls.
            this.PrimaryProcess = CommandlineArguments.Defaults.PrimaryProcess;
            this.AdditionalProcesses = CommandlineArguments.Defaults.AdditionalProcesses;
            this.Group1 = CommandlineArguments.Defaults.Group1;
            this.Group2 = CommandlineArguments.Defaults.Group2;
            this.Infotext = CommandlineArguments.Defaults.InfoText;
            this.Logfile = CommandlineArguments.Defaults.LogFile;
            this.StartTriggerCpuPercent = startTrigger.CpuPercentHigherThen;
            this.StartTriggerSeconds = startTrigger.Seconds;
            this.StopTriggerCpuPercent = stopTrigger.CpuPercentLowerThen;
            this.StopTriggerSeconds = stopTrigger.Seconds;
            this.StopTriggerUiIsResponding = stopTrigger.Responding;
            this.StopTriggerWaitForTitleChange = stopTrigger.WaitForTitleChange;

            // Each click goes through Raise, so a button with no subscriber does nothing when
            // clicked.
            this.StartButton.Click += delegate { this.Raise( this.StartRequest ); };
            this.StopButton.Click += delegate { this.Raise( this.StopRequest ); };
            this.ResetButton.Click += delegate { this.Raise( this.ResetRequest ); };
            this.SaveToFileButton.Click += delegate { this.Raise( this.SaveToFileRequest ); };
            this.LoadSettingsButton.Click += delegate { this.Raise( this.LoadSettingsRequest ); };
            this.SaveSettingsButton.Click += delegate { this.Raise( this.SaveSettingsRequest ); };
            this.SaveSettingsAsButton.Click += delegate { this.Raise( this.SaveSettingsAsRequest ); };
            this.ShowHelpButton.Click += delegate { this.Raise( this.ShowHelpRequest ); };
            this.PrimaryProcessInfoButton.Click += delegate { this.Raise( this.PrimaryProcessInfoRequest ); };
            this.AdditionalProcessesInfoButton.Click += delegate { this.Raise( this.AdditionalProcessesInfoRequest ); };
            this.ManualStartStopModeCheckBox.CheckedChanged += delegate { this.Raise( this.ManualStartStopValueChanged ); };
            // Keep on top is the one option the form applies itself; it raises no event for it.
            this.KeepOnTopCheckBox.CheckedChanged += delegate { this.TopMost = this.KeepOnTopCheckBox.Checked; };
        }
        #endregion ctor/dtor

        #region IMainView values

        public string PrimaryProcess
        {
            get { return this.PrimaryProcessSelect.Text; }
            set { this.PrimaryProcessSelect.Text = value; }
        }

        public IEnumerable<string> AdditionalProcesses
        {
            get { return this.AdditionalProcessesSelect.GetProcesses(); }
            set { this.AdditionalProcessesSelect.SetProcesses( value ); }
        }

        public string Group1
        {
            get { return this.Group1TextBox.Text; }
            set { this.Group1TextBox.Text = value; }
        }

        public string Group2
        {
            get { return this.Group2TextBox.Text; }
            set { this.Group2TextBox.Text = value; }
        }

        public string Infotext
        {
            get { return this.InfotextTextBox.Text; }
            set { this.InfotextTextBox.Text = value; }
        }

        public string Logfile
        {
            get { return this.LogfileTextBox.Text; }
            set { this.LogfileTextBox.Text = value; }
        }

        public FileInfo LogfileInfo
        {
            // An empty or whitespace-only log file name gives null rather than a FileInfo, so
            // callers must check for null before using the file.
            get { return string.IsNullOrWhiteSpace( this.Logfile ) ? null : new FileInfo( this.Logfile ); }
        }

        public decimal StartTriggerCpuPercent
        {
            get { return this.StartTriggerCpuPercentUpDown.Value; }
            set { this.StartTriggerCpuPercentUpDown.Value = value; }
        }

        public decimal StartTriggerSeconds
        {
            get { return this.StartTriggerSecondsUpDown.Value; }
            set { this.StartTriggerSecondsUpDown.Value = value; }
        }

        public decimal StopTriggerCpuPercent
        {
            get { return this.StopTriggerCpuPercentUpDown.Value; }
            set { this.StopTriggerCpuPercentUpDown.Value = value; }
        }

        public decimal StopTriggerSeconds
        {
            get { return this.StopTriggerSecondsUpDown.Value; }
            set { this.StopTriggerSecondsUpDown.Value = value; }
        }

        public bool StopTriggerUiIsResponding
        {
            get { return this.StopTriggerUiIsRespondingCheckBox.Checked; }
            set { this.StopTriggerUiIsRespondingCheckBox.Checked = value; }
        }

        public bool StopTriggerWaitForTitleChange
        {
            get { return this.StopTriggerWaitForTitleChangeCheckBox.Checked; }
            set { this.StopTriggerWaitForTitleChangeCheckBox.Checked = value; }
        }

        public bool ManualStartStopMode
        {
            get { return this.ManualStartStopModeCheckBox.Checked; }
            set { this.ManualStartStopModeCheckBox.Checked = value; }
        }

        public bool KeepOnTop
        {
            get { return this.KeepOnTopCheckBox.Checked; }
            set { this.KeepOnTopCheckBox.Checked = value; }
        }

        #endregion IMainView values

        #region IMainView methods

        public void AddLogLine( string line )
        {
            // A line added from a timer thread shows up later, once the form's thread handles the
            // queued BeginInvoke calls in the order they were made.
            this.OnUiThread( delegate { this.LogListBox.Items.Add( line ); } );
        }

        public void SetTitle( string fileName )
        {
            // For example, SetTitle("a.xml") gives "JFProcessTimeLogger - a.xml". Unlike the
            // Enable methods, this sets Text without OnUiThread, so callers are expected to be on
            // the form's thread.
            this.Text = string.Format( "{0} - {1}", TitleText, fileName );
        }

        public void ShowHelp()
        {
            // Show with an owner opens the window without waiting for it to close, so every call
            // opens a new help window.
            new HelpScreen().Show( this );
        }

        public void ShowProcessInfo( Process process )
        {
            // A single process is wrapped in an array so that both overloads share one window.
            this.ShowProcessInfo( new Process[] { process } );
        }

        public void ShowProcessInfo( IEnumerable<Process> processes )
        {
            new ProcessInfo( processes ).Show( this );
        }

        /// <summary>
        /// Binds the named display to the member of the data source, replacing its earlier binding.
        /// </summary>
        public void BindControlProperty( MainViewControlName controlName, object dataSource, string dataMember )
        {
            // The display controls carry the names of MainViewControlName.
            Control control = this.Controls.Find( controlName.ToString(), true )[0];
            // Lambdas capture this binding, and the PropertyChanged handler later uses it to tell
            // whether it is still the control's current binding.
            Binding binding;
            // A FormatableValueLabel builds its own binding, and that binding is then looked up by
            // its "Value" property.
            FormatableValueLabel valueLabel = control as FormatableValueLabel;
            if ( valueLabel != null )
            {
                valueLabel.SetDataBindingTo( dataSource, dataMember );
                binding = valueLabel.DataBindings["Value"];
                // The sources count in long; Mono's binding does not convert that to the label's float.
                binding.Format += ( s, e ) => { e.Value = ( e.Value == null ) ? (float?)null : Convert.ToSingle( e.Value ); };
            }
            else
            {
                control.DataBindings.Clear();
                // Clearing first makes a new call replace the control's old binding. BindableLabel
                // binds to Text and every other control binds to Value. DataSourceUpdateMode.Never
                // stops the display from ever writing back to the source.
                binding = control.DataBindings.Add( ( control is BindableLabel ) ? "Text" : "Value", dataSource, dataMember, true, DataSourceUpdateMode.Never );
            }

            // The logger changes its values on timer threads: the display reads them on the form's
            // thread, and only while this binding is still the display's.
            binding.ControlUpdateMode = ControlUpdateMode.Never;
            // With ControlUpdateMode.Never the binding no longer refreshes by itself, so this call
            // shows the current value right away. The next statement casts the source to
            // INotifyPropertyChanged, so the source must implement it.
            binding.ReadValue();
            ( (INotifyPropertyChanged)dataSource ).PropertyChanged += ( s, e ) =>
            {
                // Changes that arrive before the form's handle exists are ignored, because
                // BeginInvoke needs a handle. The initial ReadValue has already shown the value up
                // to that point.
                if ( e.PropertyName == dataMember && this.IsHandleCreated )
                {
                    // The read is queued, so the thread that raised the change never waits for the
                    // form.
                    this.BeginInvoke( new MethodInvoker( delegate
                    {
                        // Handlers from earlier bindings stay attached to the source. This check
                        // makes them do nothing once the control holds a newer binding for the
                        // same property.
                        if ( control.DataBindings[binding.PropertyName] == binding )
                        {
                            binding.ReadValue();
                        }
                    } ) );
                }
            };
        }

        public void EnableStartRequest( bool enable )
        {
            // All four Enable methods queue their change when called from another thread, so a
            // button's state can lag behind the call by one message loop pass.
            this.OnUiThread( delegate { this.StartButton.Enabled = enable; } );
        }

        public void EnableStopRequest( bool enable )
        {
            this.OnUiThread( delegate { this.StopButton.Enabled = enable; } );
        }

        public void EnableResetRequest( bool enable )
        {
            this.OnUiThread( delegate { this.ResetButton.Enabled = enable; } );
        }

        public void EnableSaveToFileRequest( bool enable )
        {
            this.OnUiThread( delegate { this.SaveToFileButton.Enabled = enable; } );
        }

        public void DisplayStatus( LoggerStatus status )
        {
            // The label shows the text that status.ToString() returns.
            this.OnUiThread( delegate { this.StatusLabel.Text = status.ToString(); } );
        }

        #endregion IMainView methods

        #region IMainView events

        /// <summary>
        /// Each of these events is raised only through Raise, with this form as the sender and
        /// EventArgs.Empty as the arguments.
        /// </summary>
        public event EventHandler StartRequest;
        public event EventHandler StopRequest;
        public event EventHandler ResetRequest;
        public event EventHandler SaveToFileRequest;
        public event EventHandler LoadSettingsRequest;
        public event EventHandler SaveSettingsRequest;
        public event EventHandler SaveSettingsAsRequest;
        public event EventHandler ShowHelpRequest;
        public event EventHandler PrimaryProcessInfoRequest;
        public event EventHandler AdditionalProcessesInfoRequest;
        /// <summary>
        /// Raised on every change of the check box, including when the ManualStartStopMode setter
        /// changes it in code.
        /// </summary>
        public event EventHandler ManualStartStopValueChanged;

        #endregion IMainView events

        #region helpers

        private void Raise( EventHandler handler )
        {
            // The handler is null when nothing has subscribed, and the click is then ignored.
            if ( handler != null )
            {
                handler( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// Runs the action on the form's thread. The logger calls in from its timer threads, and
        /// raises its Status change under a lock the form's thread may wait for, so the call is
        /// queued (BeginInvoke) rather than waited for (Invoke).
        /// </summary>
        private void OnUiThread( MethodInvoker action )
        {
            // On the form's thread the action runs at once, before OnUiThread returns. From any
            // other thread it is only queued, so the caller cannot rely on it having run yet.
            if ( this.InvokeRequired )
            {
                this.BeginInvoke( action );
            }
            else
            {
                action();
            }
        }

        #endregion helpers

    } // class MainForm
} // namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
