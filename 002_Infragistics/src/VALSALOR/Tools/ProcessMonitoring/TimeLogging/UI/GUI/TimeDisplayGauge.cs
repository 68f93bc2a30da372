/*
 * Shows a TimeSpan as HH:MM:SS on the first gauge of the designer's gauge control. A zero value
 * shows "--:--:--" instead, and Reset uses this to blank the display.
 */
using System;
using System.Windows.Forms;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  public partial class TimeDisplayGauge : UserControl
  {
    private TimeSpan value;



    public TimeDisplayGauge()
    {
      InitializeComponent();
    }



    public TimeSpan Value
    {
      get
      {
        return this.value;
      }
      set
      {
        this.value = value;

        if ( this.value != TimeSpan.Zero )
        {
          // Only the hours, minutes and seconds parts are shown, so days are dropped: 1 day 2 h 3
          // min 4 s shows as "02:03:04".
          this.SegmentedDigitalGauge.Text = string.Format( "{0:D2}:{1:D2}:{2:D2}",
                                                           value.Hours,
                                                           value.Minutes,
                                                           value.Seconds );
        }
        else
        {
          this.SegmentedDigitalGauge.Text = "--:--:--";
        }
      }
    }



    public void Reset()
    {
      Value = TimeSpan.Zero;
    }



    private Infragistics.UltraGauge.Resources.SegmentedDigitalGauge SegmentedDigitalGauge
    {
      get
      {
        // The designer adds exactly one segmented digital gauge, so index 0 is that gauge.
        return (Infragistics.UltraGauge.Resources.SegmentedDigitalGauge)GaugeControl.Gauges[0];
      }
    }
  }
}
