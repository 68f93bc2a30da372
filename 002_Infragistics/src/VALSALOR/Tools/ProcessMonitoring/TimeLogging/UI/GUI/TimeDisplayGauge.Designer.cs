namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  partial class TimeDisplayGauge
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
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.UltraGauge.Resources.SegmentedDigitalGauge segmentedDigitalGauge = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
      Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
      this.GaugeControl = new Infragistics.Win.UltraWinGauge.UltraGauge();
      this.SuspendLayout();
      // 
      // GaugeControl
      // 
      this.GaugeControl.Dock = System.Windows.Forms.DockStyle.Fill;
      segmentedDigitalGauge.Digits = 6;
      solidFillBrushElement.Color = System.Drawing.Color.DarkGreen;
      segmentedDigitalGauge.FontBrushElements.Add( solidFillBrushElement );
      segmentedDigitalGauge.Text = "12:33:45";
      this.GaugeControl.Gauges.Add( segmentedDigitalGauge );
      this.GaugeControl.Location = new System.Drawing.Point( 0,
                                                             0 );
      this.GaugeControl.Name = "GaugeControl";
      this.GaugeControl.Size = new System.Drawing.Size( 177,
                                                         40 );
      this.GaugeControl.TabIndex = 9;
      // 
      // TimeDisplayGauge
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,
                                                           13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.GaugeControl );
      this.Name = "TimeDisplayGauge";
      this.Size = new System.Drawing.Size( 177,
                                           40 );
      this.ResumeLayout( false );

    }

    #endregion

    private Infragistics.Win.UltraWinGauge.UltraGauge GaugeControl;
  }
}
