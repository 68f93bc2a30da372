using System;
using System.Drawing;

namespace Infragistics.UltraGauge.Resources {
	/// <summary>
	/// Provides platform abstraction functionality.
	/// </summary>
	public class Platform {
		private Platform() { }

        /// <summary>
        /// Finds a string's dimensions (bounding rectangle dimensions) given a Font.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="font">The Font.</param>
        /// <returns>The string's bounding rectangle dimensions.</returns>
		public static SizeF GetStringSizePixels(string str, Font font) {
			// Null or empty text measures as zero, which is how ScaleFontDown exits at once for
			// it.
			if ( str == null || str.Length == 0 )
				return SizeF.Empty;

			// A throwaway 1x1 bitmap supplies a Graphics for measuring without a control.
			using ( Bitmap bitmap = new Bitmap( 1, 1 ) )
				using ( Graphics g = Graphics.FromImage( bitmap ) ) {
					return g.MeasureString( str, font );
				}
		} // GetStringSizePixels

		/// <summary>
		/// Gets a Font object equal to the font given, but scaled down if it exceeds the bounds of the string it represents.
		/// </summary>
		/// <param name="text">The text the font is used for.</param>
		/// <param name="font">The font to evaluate.</param>
		/// <param name="maximumSize">The maximum bouding rectangle size that the font may occupy.</param>
		/// <returns>A Font object with a font size scaled down to fit within the given bounds.</returns>
        public static Font ScaleFontDown( string text, Font font, SizeF maximumSize )
        {
            // The caller's font is returned unchanged when it already fits and is never disposed
            // here.
            Font resultFont = font;
            SizeF sz = GetStringSizePixels( text, resultFont );
            // Safety catch for when the font cannot even fit in the control bounds as it is
            if ( maximumSize.Width > 0 && maximumSize.Height > 0 ) {
                // Each pass shrinks the size by 1%, so large overshoots need many passes.
                while ( sz.Height > maximumSize.Height || sz.Width > maximumSize.Width ) {
                    FontFamily family = resultFont.FontFamily;
                    float size = resultFont.Size;
                    FontStyle style = resultFont.Style;
                    GraphicsUnit unit = resultFont.Unit;

                    // Disposes only the intermediate fonts this method created.
                    if ( resultFont != font ) resultFont.Dispose();

                    resultFont = new Font( family,
                        size - ( size / 100 ),
                        style,
                        unit );

                    sz = Platform.GetStringSizePixels( text, resultFont );
                }
            }

            return resultFont;
        } // ScaleFontDown


        /// <summary>
        /// Scales one color into another given a scalar.
        /// </summary>
        /// <param name="minColor">The color to end the scaling at. Returned whenever value equals 1.</param>
        /// <param name="maxColor">The color to start the scaling at. Returned whenever value equals 0.</param>
        /// <param name="value">The scalar for the scaling. Must be in the range [0,1]</param>
        public static Color ScaleColor(Color minColor, Color maxColor, double value) {
            // Deltas run from min to max, so a value of 0 yields maxColor and 1 yields minColor.
            int deltaA = maxColor.A - minColor.A;
            int deltaR = maxColor.R - minColor.R;
            int deltaG = maxColor.G - minColor.G;
            int deltaB = maxColor.B - minColor.B;


            // Trim keeps each channel in 0..255 when value falls outside [0,1]. The cast to int
            // truncates, so 127.9 becomes 127.
            return Color.FromArgb(
                MathUtil.Trim((int)(maxColor.A - value * deltaA), 0, 255),
                MathUtil.Trim((int)(maxColor.R - value * deltaR), 0, 255),
                MathUtil.Trim((int)(maxColor.G - value * deltaG), 0, 255),
                MathUtil.Trim((int)(maxColor.B - value * deltaB), 0, 255)
            );
        } // ScaleColor

		/// <summary>
		/// Gets a Platform Drawing Imaging Image Format object given an UltraGaugeImageFormat.
		/// </summary>
		/// <param name="imageType">The type of format to translate into a Platform Imaging Format object.</param>
		/// <returns>A Platform Imaging Format object corresponding to the parameter.</returns>
		public static System.Drawing.Imaging.ImageFormat GetImageFormat(GaugeImageType imageType) {
			switch ( imageType ) {
				case GaugeImageType.Png:
					return System.Drawing.Imaging.ImageFormat.Png;
				case GaugeImageType.Jpg:
					return System.Drawing.Imaging.ImageFormat.Jpeg;
				case GaugeImageType.Gif:
					return System.Drawing.Imaging.ImageFormat.Gif;
				case GaugeImageType.Bmp:
				// Bmp and any unknown value share the fallback.
				default:
					return System.Drawing.Imaging.ImageFormat.Bmp;
			}
		} // Platform.GetImageFormat
	} // class Platform
}
