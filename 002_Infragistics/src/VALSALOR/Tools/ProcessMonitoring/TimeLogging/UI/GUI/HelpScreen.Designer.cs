namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  partial class HelpScreen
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
      this.HelpTextBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // HelpTextBox
      // 
      this.HelpTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.HelpTextBox.Font = new System.Drawing.Font( "Courier New",
                                                       9F );
      this.HelpTextBox.Location = new System.Drawing.Point( 0,
                                                            0 );
      this.HelpTextBox.Multiline = true;
      this.HelpTextBox.Name = "HelpTextBox";
      this.HelpTextBox.ReadOnly = true;
      this.HelpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.HelpTextBox.Size = new System.Drawing.Size( 640,
                                                       480 );
      this.HelpTextBox.TabIndex = 0;
      this.HelpTextBox.TabStop = false;
      this.HelpTextBox.Text = CommandlineArguments.GetHelptext();
      this.HelpTextBox.WordWrap = false;
      // 
      // HelpScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,
                                                           13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 640,
                                                 480 );
      this.Controls.Add( this.HelpTextBox );
      this.Name = "HelpScreen";
      this.Text = "JFProcessTimeLogger - Help";
      this.ResumeLayout( false );

    }

    #endregion

    private System.Windows.Forms.TextBox HelpTextBox;
  }
}
