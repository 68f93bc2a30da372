/*
 * Checks that TimeDisplayGauge repaints when given a value, and that it draws far more lit
 * segments for a time than for its reset dashes. The gauge's first child control is the surface
 * that is painted. Its handle is created, an Invalidated counter is attached, and CountLitPixels
 * renders it with DrawToBitmap and counts the pixels that are exactly DarkGreen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI;
using Xunit;

namespace ProcessMonitoring.Tests
{
    [Collection("WinForms")]
    public class TimeDisplayGaugeTests
    {
        [Fact]
        public void PaintsTheTimeInLitSegmentsAndOnlyDashesAfterReset()
        {
            using (TimeDisplayGauge gauge = new TimeDisplayGauge())
            {
                Control gaugeControl = gauge.Controls[0];
                // Reading Handle creates the window, which DrawToBitmap needs, without showing any
                // form.
                Assert.NotEqual(IntPtr.Zero, gaugeControl.Handle);
                int invalidations = 0;
                gaugeControl.Invalidated += delegate { invalidations++; };

                gauge.Value = new TimeSpan(1, 2, 3);
                Assert.True(invalidations > 0, "a new value repaints the gauge");
                int litForTime = CountLitPixels(gaugeControl);

                gauge.Reset();
                int litForDashes = CountLitPixels(gaugeControl);

                Assert.True(litForDashes > 0, "the dashes and colons are drawn");
                // The ratio does not depend on the gauge's size. For example, 900 lit pixels for
                // 01:02:03 against 300 for the dashes passes, while 500 against 300 fails.
                Assert.True(litForTime > 2 * litForDashes, "01:02:03 lights far more segments than --:--:-- (" + litForTime + " / " + litForDashes + ")");
            }
        }

        /// <summary>Paints the gauge control into a bitmap and counts the pixels in its font brush's colour.</summary>
        private static int CountLitPixels(Control control)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));

                int lit = 0;
                // Only exact DarkGreen pixels count; smoothed edge pixels in other shades are left
                // out.
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == Color.DarkGreen.ToArgb())
                            lit++;
                return lit;
            }
        }
    }
}
