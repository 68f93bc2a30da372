namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.PrimaryProcessLabel = new System.Windows.Forms.Label();
      this.PrimaryProcessSelect = new ProcessSelectUltraComboEditor();
      this.PrimaryProcessInfoButton = new System.Windows.Forms.Button();
      this.AdditionalProcessesLabel = new System.Windows.Forms.Label();
      this.AdditionalProcessesSelect = new MultiProcessSelectComboEditor();
      this.AdditionalProcessesInfoButton = new System.Windows.Forms.Button();
      this.Group1Label = new System.Windows.Forms.Label();
      this.Group1TextBox = new System.Windows.Forms.TextBox();
      this.Group2Label = new System.Windows.Forms.Label();
      this.Group2TextBox = new System.Windows.Forms.TextBox();
      this.InfotextLabel = new System.Windows.Forms.Label();
      this.InfotextTextBox = new System.Windows.Forms.TextBox();
      this.LogfileLabel = new System.Windows.Forms.Label();
      this.LogfileTextBox = new System.Windows.Forms.TextBox();
      this.StartTriggerGroupBox = new System.Windows.Forms.GroupBox();
      this.StartTriggerCpuPercentLabel = new System.Windows.Forms.Label();
      this.StartTriggerCpuPercentUpDown = new System.Windows.Forms.NumericUpDown();
      this.StartTriggerSecondsLabel = new System.Windows.Forms.Label();
      this.StartTriggerSecondsUpDown = new System.Windows.Forms.NumericUpDown();
      this.StopTriggerGroupBox = new System.Windows.Forms.GroupBox();
      this.StopTriggerCpuPercentLabel = new System.Windows.Forms.Label();
      this.StopTriggerCpuPercentUpDown = new System.Windows.Forms.NumericUpDown();
      this.StopTriggerSecondsLabel = new System.Windows.Forms.Label();
      this.StopTriggerSecondsUpDown = new System.Windows.Forms.NumericUpDown();
      this.StopTriggerUiIsRespondingCheckBox = new System.Windows.Forms.CheckBox();
      this.StopTriggerWaitForTitleChangeCheckBox = new System.Windows.Forms.CheckBox();
      this.ManualStartStopModeCheckBox = new System.Windows.Forms.CheckBox();
      this.KeepOnTopCheckBox = new System.Windows.Forms.CheckBox();
      this.StartButton = new System.Windows.Forms.Button();
      this.StopButton = new System.Windows.Forms.Button();
      this.ResetButton = new System.Windows.Forms.Button();
      this.SaveToFileButton = new System.Windows.Forms.Button();
      this.LoadSettingsButton = new System.Windows.Forms.Button();
      this.SaveSettingsButton = new System.Windows.Forms.Button();
      this.SaveSettingsAsButton = new System.Windows.Forms.Button();
      this.ShowHelpButton = new System.Windows.Forms.Button();
      this.StartTimeLabel = new System.Windows.Forms.Label();
      this.StartTimeDisplay = new TimeDisplayGauge();
      this.MeasureDurationLabel = new System.Windows.Forms.Label();
      this.MeasureDurationDisplay = new TimeDisplayGauge();
      this.EndTimeLabel = new System.Windows.Forms.Label();
      this.EndTimeDisplay = new TimeDisplayGauge();
      this.SystemValuesLabel = new System.Windows.Forms.Label();
      this.SystemCpuUsageLabel = new FormatableValueLabel();
      this.SystemMemoryUsageLabel = new FormatableValueLabel();
      this.PrimaryProcessValuesLabel = new System.Windows.Forms.Label();
      this.PrimaryProcessCpuUsageLabel = new FormatableValueLabel();
      this.PrimaryProcessMemoryUsageLabel = new FormatableValueLabel();
      this.AdditionalProcessesValuesLabel = new System.Windows.Forms.Label();
      this.AdditionalProcessesCpuUsageLabel = new FormatableValueLabel();
      this.AdditionalProcessesMemoryUsageLabel = new FormatableValueLabel();
      this.RespondingCaptionLabel = new System.Windows.Forms.Label();
      this.PrimaryProcessIsRespondingLabel = new BindableLabel();
      this.HasExitedCaptionLabel = new System.Windows.Forms.Label();
      this.PrimaryProcessHasExitedLabel = new BindableLabel();
      this.LogListBox = new System.Windows.Forms.ListBox();
      this.StatusLabel = new System.Windows.Forms.Label();
      this.StartTriggerGroupBox.SuspendLayout();
      this.StopTriggerGroupBox.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.PrimaryProcessSelect ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StartTriggerCpuPercentUpDown ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StartTriggerSecondsUpDown ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StopTriggerCpuPercentUpDown ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StopTriggerSecondsUpDown ) ).BeginInit();
      this.SuspendLayout();
      // 
      // PrimaryProcessLabel
      // 
      this.PrimaryProcessLabel.AutoSize = true;
      this.PrimaryProcessLabel.Location = new System.Drawing.Point( 12,
                                                                    15 );
      this.PrimaryProcessLabel.Name = "PrimaryProcessLabel";
      this.PrimaryProcessLabel.Size = new System.Drawing.Size( 82,
                                                               13 );
      this.PrimaryProcessLabel.TabIndex = 0;
      this.PrimaryProcessLabel.Text = "Primary process:";
      // 
      // PrimaryProcessSelect
      // 
      this.PrimaryProcessSelect.AllowMultiSelect = false;
      this.PrimaryProcessSelect.Location = new System.Drawing.Point( 130,
                                                                     12 );
      this.PrimaryProcessSelect.Name = "PrimaryProcessSelect";
      this.PrimaryProcessSelect.Size = new System.Drawing.Size( 400,
                                                                21 );
      this.PrimaryProcessSelect.TabIndex = 1;
      // 
      // PrimaryProcessInfoButton
      // 
      this.PrimaryProcessInfoButton.Location = new System.Drawing.Point( 540,
                                                                         11 );
      this.PrimaryProcessInfoButton.Name = "PrimaryProcessInfoButton";
      this.PrimaryProcessInfoButton.Size = new System.Drawing.Size( 70,
                                                                    23 );
      this.PrimaryProcessInfoButton.TabIndex = 2;
      this.PrimaryProcessInfoButton.Text = "Info";
      this.PrimaryProcessInfoButton.UseVisualStyleBackColor = true;
      // 
      // AdditionalProcessesLabel
      // 
      this.AdditionalProcessesLabel.AutoSize = true;
      this.AdditionalProcessesLabel.Location = new System.Drawing.Point( 12,
                                                                         43 );
      this.AdditionalProcessesLabel.Name = "AdditionalProcessesLabel";
      this.AdditionalProcessesLabel.Size = new System.Drawing.Size( 110,
                                                                    13 );
      this.AdditionalProcessesLabel.TabIndex = 3;
      this.AdditionalProcessesLabel.Text = "Additional processes:";
      // 
      // AdditionalProcessesSelect
      // 
      this.AdditionalProcessesSelect.Location = new System.Drawing.Point( 130,
                                                                          40 );
      this.AdditionalProcessesSelect.Name = "AdditionalProcessesSelect";
      this.AdditionalProcessesSelect.Size = new System.Drawing.Size( 400,
                                                                     20 );
      this.AdditionalProcessesSelect.TabIndex = 4;
      // 
      // AdditionalProcessesInfoButton
      // 
      this.AdditionalProcessesInfoButton.Location = new System.Drawing.Point( 540,
                                                                              38 );
      this.AdditionalProcessesInfoButton.Name = "AdditionalProcessesInfoButton";
      this.AdditionalProcessesInfoButton.Size = new System.Drawing.Size( 70,
                                                                         23 );
      this.AdditionalProcessesInfoButton.TabIndex = 5;
      this.AdditionalProcessesInfoButton.Text = "Info";
      this.AdditionalProcessesInfoButton.UseVisualStyleBackColor = true;
      // 
      // Group1Label
      // 
      this.Group1Label.AutoSize = true;
      this.Group1Label.Location = new System.Drawing.Point( 12,
                                                            71 );
      this.Group1Label.Name = "Group1Label";
      this.Group1Label.Size = new System.Drawing.Size( 48,
                                                       13 );
      this.Group1Label.TabIndex = 6;
      this.Group1Label.Text = "Group 1:";
      // 
      // Group1TextBox
      // 
      this.Group1TextBox.Location = new System.Drawing.Point( 130,
                                                              68 );
      this.Group1TextBox.Name = "Group1TextBox";
      this.Group1TextBox.Size = new System.Drawing.Size( 160,
                                                         20 );
      this.Group1TextBox.TabIndex = 7;
      // 
      // Group2Label
      // 
      this.Group2Label.AutoSize = true;
      this.Group2Label.Location = new System.Drawing.Point( 310,
                                                            71 );
      this.Group2Label.Name = "Group2Label";
      this.Group2Label.Size = new System.Drawing.Size( 48,
                                                       13 );
      this.Group2Label.TabIndex = 8;
      this.Group2Label.Text = "Group 2:";
      // 
      // Group2TextBox
      // 
      this.Group2TextBox.Location = new System.Drawing.Point( 370,
                                                              68 );
      this.Group2TextBox.Name = "Group2TextBox";
      this.Group2TextBox.Size = new System.Drawing.Size( 160,
                                                         20 );
      this.Group2TextBox.TabIndex = 9;
      // 
      // InfotextLabel
      // 
      this.InfotextLabel.AutoSize = true;
      this.InfotextLabel.Location = new System.Drawing.Point( 12,
                                                              97 );
      this.InfotextLabel.Name = "InfotextLabel";
      this.InfotextLabel.Size = new System.Drawing.Size( 51,
                                                         13 );
      this.InfotextLabel.TabIndex = 10;
      this.InfotextLabel.Text = "Info text:";
      // 
      // InfotextTextBox
      // 
      this.InfotextTextBox.Location = new System.Drawing.Point( 130,
                                                                94 );
      this.InfotextTextBox.Name = "InfotextTextBox";
      this.InfotextTextBox.Size = new System.Drawing.Size( 400,
                                                           20 );
      this.InfotextTextBox.TabIndex = 11;
      // 
      // LogfileLabel
      // 
      this.LogfileLabel.AutoSize = true;
      this.LogfileLabel.Location = new System.Drawing.Point( 12,
                                                             123 );
      this.LogfileLabel.Name = "LogfileLabel";
      this.LogfileLabel.Size = new System.Drawing.Size( 44,
                                                        13 );
      this.LogfileLabel.TabIndex = 12;
      this.LogfileLabel.Text = "Log file:";
      // 
      // LogfileTextBox
      // 
      this.LogfileTextBox.Location = new System.Drawing.Point( 130,
                                                               120 );
      this.LogfileTextBox.Name = "LogfileTextBox";
      this.LogfileTextBox.Size = new System.Drawing.Size( 400,
                                                          20 );
      this.LogfileTextBox.TabIndex = 13;
      // 
      // StartTriggerGroupBox
      // 
      this.StartTriggerGroupBox.Controls.Add( this.StartTriggerCpuPercentLabel );
      this.StartTriggerGroupBox.Controls.Add( this.StartTriggerCpuPercentUpDown );
      this.StartTriggerGroupBox.Controls.Add( this.StartTriggerSecondsLabel );
      this.StartTriggerGroupBox.Controls.Add( this.StartTriggerSecondsUpDown );
      this.StartTriggerGroupBox.Location = new System.Drawing.Point( 12,
                                                                     148 );
      this.StartTriggerGroupBox.Name = "StartTriggerGroupBox";
      this.StartTriggerGroupBox.Size = new System.Drawing.Size( 290,
                                                                100 );
      this.StartTriggerGroupBox.TabIndex = 14;
      this.StartTriggerGroupBox.Text = "Start trigger";
      // 
      // StartTriggerCpuPercentLabel
      // 
      this.StartTriggerCpuPercentLabel.AutoSize = true;
      this.StartTriggerCpuPercentLabel.Location = new System.Drawing.Point( 6,
                                                                            21 );
      this.StartTriggerCpuPercentLabel.Name = "StartTriggerCpuPercentLabel";
      this.StartTriggerCpuPercentLabel.Size = new System.Drawing.Size( 97,
                                                                       13 );
      this.StartTriggerCpuPercentLabel.TabIndex = 0;
      this.StartTriggerCpuPercentLabel.Text = "CPU % higher than:";
      // 
      // StartTriggerCpuPercentUpDown
      // 
      this.StartTriggerCpuPercentUpDown.Location = new System.Drawing.Point( 140,
                                                                             19 );
      this.StartTriggerCpuPercentUpDown.Name = "StartTriggerCpuPercentUpDown";
      this.StartTriggerCpuPercentUpDown.Size = new System.Drawing.Size( 60,
                                                                        20 );
      this.StartTriggerCpuPercentUpDown.TabIndex = 1;
      // 
      // StartTriggerSecondsLabel
      // 
      this.StartTriggerSecondsLabel.AutoSize = true;
      this.StartTriggerSecondsLabel.Location = new System.Drawing.Point( 6,
                                                                         47 );
      this.StartTriggerSecondsLabel.Name = "StartTriggerSecondsLabel";
      this.StartTriggerSecondsLabel.Size = new System.Drawing.Size( 66,
                                                                    13 );
      this.StartTriggerSecondsLabel.TabIndex = 2;
      this.StartTriggerSecondsLabel.Text = "for seconds:";
      // 
      // StartTriggerSecondsUpDown
      // 
      this.StartTriggerSecondsUpDown.Location = new System.Drawing.Point( 140,
                                                                          45 );
      this.StartTriggerSecondsUpDown.Maximum = new decimal( new int[] { 3600, 0, 0, 0 } );
      this.StartTriggerSecondsUpDown.Name = "StartTriggerSecondsUpDown";
      this.StartTriggerSecondsUpDown.Size = new System.Drawing.Size( 60,
                                                                     20 );
      this.StartTriggerSecondsUpDown.TabIndex = 3;
      // 
      // StopTriggerGroupBox
      // 
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerCpuPercentLabel );
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerCpuPercentUpDown );
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerSecondsLabel );
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerSecondsUpDown );
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerUiIsRespondingCheckBox );
      this.StopTriggerGroupBox.Controls.Add( this.StopTriggerWaitForTitleChangeCheckBox );
      this.StopTriggerGroupBox.Location = new System.Drawing.Point( 320,
                                                                    148 );
      this.StopTriggerGroupBox.Name = "StopTriggerGroupBox";
      this.StopTriggerGroupBox.Size = new System.Drawing.Size( 290,
                                                               100 );
      this.StopTriggerGroupBox.TabIndex = 15;
      this.StopTriggerGroupBox.Text = "Stop trigger";
      // 
      // StopTriggerCpuPercentLabel
      // 
      this.StopTriggerCpuPercentLabel.AutoSize = true;
      this.StopTriggerCpuPercentLabel.Location = new System.Drawing.Point( 6,
                                                                           21 );
      this.StopTriggerCpuPercentLabel.Name = "StopTriggerCpuPercentLabel";
      this.StopTriggerCpuPercentLabel.Size = new System.Drawing.Size( 93,
                                                                      13 );
      this.StopTriggerCpuPercentLabel.TabIndex = 0;
      this.StopTriggerCpuPercentLabel.Text = "CPU % lower than:";
      // 
      // StopTriggerCpuPercentUpDown
      // 
      this.StopTriggerCpuPercentUpDown.Location = new System.Drawing.Point( 140,
                                                                            19 );
      this.StopTriggerCpuPercentUpDown.Name = "StopTriggerCpuPercentUpDown";
      this.StopTriggerCpuPercentUpDown.Size = new System.Drawing.Size( 60,
                                                                       20 );
      this.StopTriggerCpuPercentUpDown.TabIndex = 1;
      // 
      // StopTriggerSecondsLabel
      // 
      this.StopTriggerSecondsLabel.AutoSize = true;
      this.StopTriggerSecondsLabel.Location = new System.Drawing.Point( 6,
                                                                        47 );
      this.StopTriggerSecondsLabel.Name = "StopTriggerSecondsLabel";
      this.StopTriggerSecondsLabel.Size = new System.Drawing.Size( 66,
                                                                   13 );
      this.StopTriggerSecondsLabel.TabIndex = 2;
      this.StopTriggerSecondsLabel.Text = "for seconds:";
      // 
      // StopTriggerSecondsUpDown
      // 
      this.StopTriggerSecondsUpDown.Location = new System.Drawing.Point( 140,
                                                                         45 );
      this.StopTriggerSecondsUpDown.Maximum = new decimal( new int[] { 3600, 0, 0, 0 } );
      this.StopTriggerSecondsUpDown.Name = "StopTriggerSecondsUpDown";
      this.StopTriggerSecondsUpDown.Size = new System.Drawing.Size( 60,
                                                                    20 );
      this.StopTriggerSecondsUpDown.TabIndex = 3;
      // 
      // StopTriggerUiIsRespondingCheckBox
      // 
      this.StopTriggerUiIsRespondingCheckBox.Location = new System.Drawing.Point( 6,
                                                                                  73 );
      this.StopTriggerUiIsRespondingCheckBox.Name = "StopTriggerUiIsRespondingCheckBox";
      this.StopTriggerUiIsRespondingCheckBox.Size = new System.Drawing.Size( 120,
                                                                             17 );
      this.StopTriggerUiIsRespondingCheckBox.TabIndex = 4;
      this.StopTriggerUiIsRespondingCheckBox.Text = "UI is responding";
      this.StopTriggerUiIsRespondingCheckBox.UseVisualStyleBackColor = true;
      // 
      // StopTriggerWaitForTitleChangeCheckBox
      // 
      this.StopTriggerWaitForTitleChangeCheckBox.Location = new System.Drawing.Point( 140,
                                                                                      73 );
      this.StopTriggerWaitForTitleChangeCheckBox.Name = "StopTriggerWaitForTitleChangeCheckBox";
      this.StopTriggerWaitForTitleChangeCheckBox.Size = new System.Drawing.Size( 140,
                                                                                 17 );
      this.StopTriggerWaitForTitleChangeCheckBox.TabIndex = 5;
      this.StopTriggerWaitForTitleChangeCheckBox.Text = "wait for title change";
      this.StopTriggerWaitForTitleChangeCheckBox.UseVisualStyleBackColor = true;
      // 
      // ManualStartStopModeCheckBox
      // 
      this.ManualStartStopModeCheckBox.Location = new System.Drawing.Point( 12,
                                                                            256 );
      this.ManualStartStopModeCheckBox.Name = "ManualStartStopModeCheckBox";
      this.ManualStartStopModeCheckBox.Size = new System.Drawing.Size( 150,
                                                                       17 );
      this.ManualStartStopModeCheckBox.TabIndex = 16;
      this.ManualStartStopModeCheckBox.Text = "manual start/stop";
      this.ManualStartStopModeCheckBox.UseVisualStyleBackColor = true;
      // 
      // KeepOnTopCheckBox
      // 
      this.KeepOnTopCheckBox.Location = new System.Drawing.Point( 170,
                                                                  256 );
      this.KeepOnTopCheckBox.Name = "KeepOnTopCheckBox";
      this.KeepOnTopCheckBox.Size = new System.Drawing.Size( 120,
                                                             17 );
      this.KeepOnTopCheckBox.TabIndex = 17;
      this.KeepOnTopCheckBox.Text = "keep on top";
      this.KeepOnTopCheckBox.UseVisualStyleBackColor = true;
      // 
      // StartButton
      // 
      this.StartButton.Location = new System.Drawing.Point( 12,
                                                            280 );
      this.StartButton.Name = "StartButton";
      this.StartButton.Size = new System.Drawing.Size( 100,
                                                       23 );
      this.StartButton.TabIndex = 18;
      this.StartButton.Text = "Start";
      this.StartButton.UseVisualStyleBackColor = true;
      // 
      // StopButton
      // 
      this.StopButton.Enabled = false;
      this.StopButton.Location = new System.Drawing.Point( 118,
                                                           280 );
      this.StopButton.Name = "StopButton";
      this.StopButton.Size = new System.Drawing.Size( 100,
                                                      23 );
      this.StopButton.TabIndex = 19;
      this.StopButton.Text = "Stop";
      this.StopButton.UseVisualStyleBackColor = true;
      // 
      // ResetButton
      // 
      this.ResetButton.Enabled = false;
      this.ResetButton.Location = new System.Drawing.Point( 224,
                                                            280 );
      this.ResetButton.Name = "ResetButton";
      this.ResetButton.Size = new System.Drawing.Size( 100,
                                                       23 );
      this.ResetButton.TabIndex = 20;
      this.ResetButton.Text = "Reset";
      this.ResetButton.UseVisualStyleBackColor = true;
      // 
      // SaveToFileButton
      // 
      this.SaveToFileButton.Enabled = false;
      this.SaveToFileButton.Location = new System.Drawing.Point( 330,
                                                                 280 );
      this.SaveToFileButton.Name = "SaveToFileButton";
      this.SaveToFileButton.Size = new System.Drawing.Size( 100,
                                                            23 );
      this.SaveToFileButton.TabIndex = 21;
      this.SaveToFileButton.Text = "Save to log file";
      this.SaveToFileButton.UseVisualStyleBackColor = true;
      // 
      // LoadSettingsButton
      // 
      this.LoadSettingsButton.Location = new System.Drawing.Point( 12,
                                                                   309 );
      this.LoadSettingsButton.Name = "LoadSettingsButton";
      this.LoadSettingsButton.Size = new System.Drawing.Size( 100,
                                                              23 );
      this.LoadSettingsButton.TabIndex = 22;
      this.LoadSettingsButton.Text = "Load settings...";
      this.LoadSettingsButton.UseVisualStyleBackColor = true;
      // 
      // SaveSettingsButton
      // 
      this.SaveSettingsButton.Location = new System.Drawing.Point( 118,
                                                                   309 );
      this.SaveSettingsButton.Name = "SaveSettingsButton";
      this.SaveSettingsButton.Size = new System.Drawing.Size( 100,
                                                              23 );
      this.SaveSettingsButton.TabIndex = 23;
      this.SaveSettingsButton.Text = "Save settings";
      this.SaveSettingsButton.UseVisualStyleBackColor = true;
      // 
      // SaveSettingsAsButton
      // 
      this.SaveSettingsAsButton.Location = new System.Drawing.Point( 224,
                                                                     309 );
      this.SaveSettingsAsButton.Name = "SaveSettingsAsButton";
      this.SaveSettingsAsButton.Size = new System.Drawing.Size( 100,
                                                                23 );
      this.SaveSettingsAsButton.TabIndex = 24;
      this.SaveSettingsAsButton.Text = "Save settings as...";
      this.SaveSettingsAsButton.UseVisualStyleBackColor = true;
      // 
      // ShowHelpButton
      // 
      this.ShowHelpButton.Location = new System.Drawing.Point( 330,
                                                               309 );
      this.ShowHelpButton.Name = "ShowHelpButton";
      this.ShowHelpButton.Size = new System.Drawing.Size( 100,
                                                          23 );
      this.ShowHelpButton.TabIndex = 25;
      this.ShowHelpButton.Text = "Help";
      this.ShowHelpButton.UseVisualStyleBackColor = true;
      // 
      // StartTimeLabel
      // 
      this.StartTimeLabel.AutoSize = true;
      this.StartTimeLabel.Location = new System.Drawing.Point( 12,
                                                               340 );
      this.StartTimeLabel.Name = "StartTimeLabel";
      this.StartTimeLabel.Size = new System.Drawing.Size( 60,
                                                          13 );
      this.StartTimeLabel.TabIndex = 26;
      this.StartTimeLabel.Text = "Start time";
      // 
      // StartTimeDisplay
      // 
      this.StartTimeDisplay.Location = new System.Drawing.Point( 12,
                                                                 356 );
      this.StartTimeDisplay.Name = "StartTimeDisplay";
      this.StartTimeDisplay.Size = new System.Drawing.Size( 177,
                                                            40 );
      this.StartTimeDisplay.TabIndex = 27;
      // 
      // MeasureDurationLabel
      // 
      this.MeasureDurationLabel.AutoSize = true;
      this.MeasureDurationLabel.Location = new System.Drawing.Point( 221,
                                                                     340 );
      this.MeasureDurationLabel.Name = "MeasureDurationLabel";
      this.MeasureDurationLabel.Size = new System.Drawing.Size( 60,
                                                                13 );
      this.MeasureDurationLabel.TabIndex = 28;
      this.MeasureDurationLabel.Text = "Measure duration";
      // 
      // MeasureDurationDisplay
      // 
      this.MeasureDurationDisplay.Location = new System.Drawing.Point( 221,
                                                                       356 );
      this.MeasureDurationDisplay.Name = "MeasureDurationDisplay";
      this.MeasureDurationDisplay.Size = new System.Drawing.Size( 177,
                                                                  40 );
      this.MeasureDurationDisplay.TabIndex = 29;
      // 
      // EndTimeLabel
      // 
      this.EndTimeLabel.AutoSize = true;
      this.EndTimeLabel.Location = new System.Drawing.Point( 430,
                                                             340 );
      this.EndTimeLabel.Name = "EndTimeLabel";
      this.EndTimeLabel.Size = new System.Drawing.Size( 60,
                                                        13 );
      this.EndTimeLabel.TabIndex = 30;
      this.EndTimeLabel.Text = "End time";
      // 
      // EndTimeDisplay
      // 
      this.EndTimeDisplay.Location = new System.Drawing.Point( 430,
                                                               356 );
      this.EndTimeDisplay.Name = "EndTimeDisplay";
      this.EndTimeDisplay.Size = new System.Drawing.Size( 177,
                                                          40 );
      this.EndTimeDisplay.TabIndex = 31;
      // 
      // SystemValuesLabel
      // 
      this.SystemValuesLabel.AutoSize = true;
      this.SystemValuesLabel.Location = new System.Drawing.Point( 12,
                                                                  422 );
      this.SystemValuesLabel.Name = "SystemValuesLabel";
      this.SystemValuesLabel.Size = new System.Drawing.Size( 140,
                                                             13 );
      this.SystemValuesLabel.TabIndex = 32;
      this.SystemValuesLabel.Text = "System (CPU, free memory):";
      // 
      // SystemCpuUsageLabel
      // 
      this.SystemCpuUsageLabel.FormatString = "{0} %";
      this.SystemCpuUsageLabel.Location = new System.Drawing.Point( 200,
                                                                    422 );
      this.SystemCpuUsageLabel.Name = "SystemCpuUsageLabel";
      this.SystemCpuUsageLabel.Size = new System.Drawing.Size( 80,
                                                               18 );
      this.SystemCpuUsageLabel.TabIndex = 33;
      // 
      // SystemMemoryUsageLabel
      // 
      this.SystemMemoryUsageLabel.FormatString = "{0:N0} KB";
      this.SystemMemoryUsageLabel.Location = new System.Drawing.Point( 290,
                                                                       422 );
      this.SystemMemoryUsageLabel.Name = "SystemMemoryUsageLabel";
      this.SystemMemoryUsageLabel.Size = new System.Drawing.Size( 110,
                                                                  18 );
      this.SystemMemoryUsageLabel.TabIndex = 34;
      // 
      // PrimaryProcessValuesLabel
      // 
      this.PrimaryProcessValuesLabel.AutoSize = true;
      this.PrimaryProcessValuesLabel.Location = new System.Drawing.Point( 12,
                                                                          442 );
      this.PrimaryProcessValuesLabel.Name = "PrimaryProcessValuesLabel";
      this.PrimaryProcessValuesLabel.Size = new System.Drawing.Size( 140,
                                                                     13 );
      this.PrimaryProcessValuesLabel.TabIndex = 35;
      this.PrimaryProcessValuesLabel.Text = "Primary process:";
      // 
      // PrimaryProcessCpuUsageLabel
      // 
      this.PrimaryProcessCpuUsageLabel.FormatString = "{0} %";
      this.PrimaryProcessCpuUsageLabel.Location = new System.Drawing.Point( 200,
                                                                            442 );
      this.PrimaryProcessCpuUsageLabel.Name = "PrimaryProcessCpuUsageLabel";
      this.PrimaryProcessCpuUsageLabel.Size = new System.Drawing.Size( 80,
                                                                       18 );
      this.PrimaryProcessCpuUsageLabel.TabIndex = 36;
      // 
      // PrimaryProcessMemoryUsageLabel
      // 
      this.PrimaryProcessMemoryUsageLabel.FormatString = "{0:N0} KB";
      this.PrimaryProcessMemoryUsageLabel.Location = new System.Drawing.Point( 290,
                                                                               442 );
      this.PrimaryProcessMemoryUsageLabel.Name = "PrimaryProcessMemoryUsageLabel";
      this.PrimaryProcessMemoryUsageLabel.Size = new System.Drawing.Size( 110,
                                                                          18 );
      this.PrimaryProcessMemoryUsageLabel.TabIndex = 37;
      // 
      // AdditionalProcessesValuesLabel
      // 
      this.AdditionalProcessesValuesLabel.AutoSize = true;
      this.AdditionalProcessesValuesLabel.Location = new System.Drawing.Point( 12,
                                                                               462 );
      this.AdditionalProcessesValuesLabel.Name = "AdditionalProcessesValuesLabel";
      this.AdditionalProcessesValuesLabel.Size = new System.Drawing.Size( 140,
                                                                          13 );
      this.AdditionalProcessesValuesLabel.TabIndex = 38;
      this.AdditionalProcessesValuesLabel.Text = "Additional processes:";
      // 
      // AdditionalProcessesCpuUsageLabel
      // 
      this.AdditionalProcessesCpuUsageLabel.FormatString = "{0} %";
      this.AdditionalProcessesCpuUsageLabel.Location = new System.Drawing.Point( 200,
                                                                                 462 );
      this.AdditionalProcessesCpuUsageLabel.Name = "AdditionalProcessesCpuUsageLabel";
      this.AdditionalProcessesCpuUsageLabel.Size = new System.Drawing.Size( 80,
                                                                            18 );
      this.AdditionalProcessesCpuUsageLabel.TabIndex = 39;
      // 
      // AdditionalProcessesMemoryUsageLabel
      // 
      this.AdditionalProcessesMemoryUsageLabel.FormatString = "{0:N0} KB";
      this.AdditionalProcessesMemoryUsageLabel.Location = new System.Drawing.Point( 290,
                                                                                    462 );
      this.AdditionalProcessesMemoryUsageLabel.Name = "AdditionalProcessesMemoryUsageLabel";
      this.AdditionalProcessesMemoryUsageLabel.Size = new System.Drawing.Size( 110,
                                                                               18 );
      this.AdditionalProcessesMemoryUsageLabel.TabIndex = 40;
      // 
      // RespondingCaptionLabel
      // 
      this.RespondingCaptionLabel.AutoSize = true;
      this.RespondingCaptionLabel.Location = new System.Drawing.Point( 405,
                                                                       442 );
      this.RespondingCaptionLabel.Name = "RespondingCaptionLabel";
      this.RespondingCaptionLabel.Size = new System.Drawing.Size( 65,
                                                                  13 );
      this.RespondingCaptionLabel.TabIndex = 41;
      this.RespondingCaptionLabel.Text = "Responding:";
      // 
      // PrimaryProcessIsRespondingLabel
      // 
      this.PrimaryProcessIsRespondingLabel.Location = new System.Drawing.Point( 480,
                                                                                442 );
      this.PrimaryProcessIsRespondingLabel.Name = "PrimaryProcessIsRespondingLabel";
      this.PrimaryProcessIsRespondingLabel.Size = new System.Drawing.Size( 40,
                                                                           18 );
      this.PrimaryProcessIsRespondingLabel.TabIndex = 42;
      // 
      // HasExitedCaptionLabel
      // 
      this.HasExitedCaptionLabel.AutoSize = true;
      this.HasExitedCaptionLabel.Location = new System.Drawing.Point( 525,
                                                                      442 );
      this.HasExitedCaptionLabel.Name = "HasExitedCaptionLabel";
      this.HasExitedCaptionLabel.Size = new System.Drawing.Size( 42,
                                                                 13 );
      this.HasExitedCaptionLabel.TabIndex = 43;
      this.HasExitedCaptionLabel.Text = "Exited:";
      // 
      // PrimaryProcessHasExitedLabel
      // 
      this.PrimaryProcessHasExitedLabel.Location = new System.Drawing.Point( 570,
                                                                             442 );
      this.PrimaryProcessHasExitedLabel.Name = "PrimaryProcessHasExitedLabel";
      this.PrimaryProcessHasExitedLabel.Size = new System.Drawing.Size( 40,
                                                                        18 );
      this.PrimaryProcessHasExitedLabel.TabIndex = 44;
      // 
      // LogListBox
      // 
      this.LogListBox.FormattingEnabled = true;
      this.LogListBox.Location = new System.Drawing.Point( 12,
                                                           486 );
      this.LogListBox.Name = "LogListBox";
      this.LogListBox.Size = new System.Drawing.Size( 598,
                                                      108 );
      this.LogListBox.TabIndex = 45;
      // 
      // StatusLabel
      // 
      this.StatusLabel.Location = new System.Drawing.Point( 12,
                                                            600 );
      this.StatusLabel.Name = "StatusLabel";
      this.StatusLabel.Size = new System.Drawing.Size( 598,
                                                       18 );
      this.StatusLabel.TabIndex = 46;
      this.StatusLabel.Text = "Standby";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,
                                                           13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 622,
                                                 626 );
      this.Controls.Add( this.PrimaryProcessLabel );
      this.Controls.Add( this.PrimaryProcessSelect );
      this.Controls.Add( this.PrimaryProcessInfoButton );
      this.Controls.Add( this.AdditionalProcessesLabel );
      this.Controls.Add( this.AdditionalProcessesSelect );
      this.Controls.Add( this.AdditionalProcessesInfoButton );
      this.Controls.Add( this.Group1Label );
      this.Controls.Add( this.Group1TextBox );
      this.Controls.Add( this.Group2Label );
      this.Controls.Add( this.Group2TextBox );
      this.Controls.Add( this.InfotextLabel );
      this.Controls.Add( this.InfotextTextBox );
      this.Controls.Add( this.LogfileLabel );
      this.Controls.Add( this.LogfileTextBox );
      this.Controls.Add( this.StartTriggerGroupBox );
      this.Controls.Add( this.StopTriggerGroupBox );
      this.Controls.Add( this.ManualStartStopModeCheckBox );
      this.Controls.Add( this.KeepOnTopCheckBox );
      this.Controls.Add( this.StartButton );
      this.Controls.Add( this.StopButton );
      this.Controls.Add( this.ResetButton );
      this.Controls.Add( this.SaveToFileButton );
      this.Controls.Add( this.LoadSettingsButton );
      this.Controls.Add( this.SaveSettingsButton );
      this.Controls.Add( this.SaveSettingsAsButton );
      this.Controls.Add( this.ShowHelpButton );
      this.Controls.Add( this.StartTimeLabel );
      this.Controls.Add( this.StartTimeDisplay );
      this.Controls.Add( this.MeasureDurationLabel );
      this.Controls.Add( this.MeasureDurationDisplay );
      this.Controls.Add( this.EndTimeLabel );
      this.Controls.Add( this.EndTimeDisplay );
      this.Controls.Add( this.SystemValuesLabel );
      this.Controls.Add( this.SystemCpuUsageLabel );
      this.Controls.Add( this.SystemMemoryUsageLabel );
      this.Controls.Add( this.PrimaryProcessValuesLabel );
      this.Controls.Add( this.PrimaryProcessCpuUsageLabel );
      this.Controls.Add( this.PrimaryProcessMemoryUsageLabel );
      this.Controls.Add( this.AdditionalProcessesValuesLabel );
      this.Controls.Add( this.AdditionalProcessesCpuUsageLabel );
      this.Controls.Add( this.AdditionalProcessesMemoryUsageLabel );
      this.Controls.Add( this.RespondingCaptionLabel );
      this.Controls.Add( this.PrimaryProcessIsRespondingLabel );
      this.Controls.Add( this.HasExitedCaptionLabel );
      this.Controls.Add( this.PrimaryProcessHasExitedLabel );
      this.Controls.Add( this.LogListBox );
      this.Controls.Add( this.StatusLabel );
      this.Name = "MainForm";
      this.Text = "JFProcessTimeLogger";
      this.StartTriggerGroupBox.ResumeLayout( false );
      this.StartTriggerGroupBox.PerformLayout();
      this.StopTriggerGroupBox.ResumeLayout( false );
      this.StopTriggerGroupBox.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.PrimaryProcessSelect ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StartTriggerCpuPercentUpDown ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StartTriggerSecondsUpDown ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StopTriggerCpuPercentUpDown ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.StopTriggerSecondsUpDown ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label PrimaryProcessLabel;
    private ProcessSelectUltraComboEditor PrimaryProcessSelect;
    private System.Windows.Forms.Button PrimaryProcessInfoButton;
    private System.Windows.Forms.Label AdditionalProcessesLabel;
    private MultiProcessSelectComboEditor AdditionalProcessesSelect;
    private System.Windows.Forms.Button AdditionalProcessesInfoButton;
    private System.Windows.Forms.Label Group1Label;
    private System.Windows.Forms.TextBox Group1TextBox;
    private System.Windows.Forms.Label Group2Label;
    private System.Windows.Forms.TextBox Group2TextBox;
    private System.Windows.Forms.Label InfotextLabel;
    private System.Windows.Forms.TextBox InfotextTextBox;
    private System.Windows.Forms.Label LogfileLabel;
    private System.Windows.Forms.TextBox LogfileTextBox;
    private System.Windows.Forms.GroupBox StartTriggerGroupBox;
    private System.Windows.Forms.Label StartTriggerCpuPercentLabel;
    private System.Windows.Forms.NumericUpDown StartTriggerCpuPercentUpDown;
    private System.Windows.Forms.Label StartTriggerSecondsLabel;
    private System.Windows.Forms.NumericUpDown StartTriggerSecondsUpDown;
    private System.Windows.Forms.GroupBox StopTriggerGroupBox;
    private System.Windows.Forms.Label StopTriggerCpuPercentLabel;
    private System.Windows.Forms.NumericUpDown StopTriggerCpuPercentUpDown;
    private System.Windows.Forms.Label StopTriggerSecondsLabel;
    private System.Windows.Forms.NumericUpDown StopTriggerSecondsUpDown;
    private System.Windows.Forms.CheckBox StopTriggerUiIsRespondingCheckBox;
    private System.Windows.Forms.CheckBox StopTriggerWaitForTitleChangeCheckBox;
    private System.Windows.Forms.CheckBox ManualStartStopModeCheckBox;
    private System.Windows.Forms.CheckBox KeepOnTopCheckBox;
    private System.Windows.Forms.Button StartButton;
    private System.Windows.Forms.Button StopButton;
    private System.Windows.Forms.Button ResetButton;
    private System.Windows.Forms.Button SaveToFileButton;
    private System.Windows.Forms.Button LoadSettingsButton;
    private System.Windows.Forms.Button SaveSettingsButton;
    private System.Windows.Forms.Button SaveSettingsAsButton;
    private System.Windows.Forms.Button ShowHelpButton;
    private System.Windows.Forms.Label StartTimeLabel;
    private TimeDisplayGauge StartTimeDisplay;
    private System.Windows.Forms.Label MeasureDurationLabel;
    private TimeDisplayGauge MeasureDurationDisplay;
    private System.Windows.Forms.Label EndTimeLabel;
    private TimeDisplayGauge EndTimeDisplay;
    private System.Windows.Forms.Label SystemValuesLabel;
    private FormatableValueLabel SystemCpuUsageLabel;
    private FormatableValueLabel SystemMemoryUsageLabel;
    private System.Windows.Forms.Label PrimaryProcessValuesLabel;
    private FormatableValueLabel PrimaryProcessCpuUsageLabel;
    private FormatableValueLabel PrimaryProcessMemoryUsageLabel;
    private System.Windows.Forms.Label AdditionalProcessesValuesLabel;
    private FormatableValueLabel AdditionalProcessesCpuUsageLabel;
    private FormatableValueLabel AdditionalProcessesMemoryUsageLabel;
    private System.Windows.Forms.Label RespondingCaptionLabel;
    private BindableLabel PrimaryProcessIsRespondingLabel;
    private System.Windows.Forms.Label HasExitedCaptionLabel;
    private BindableLabel PrimaryProcessHasExitedLabel;
    private System.Windows.Forms.ListBox LogListBox;
    private System.Windows.Forms.Label StatusLabel;
  }
}
