/*
 * Decides per thread whether a trial watermark should be painted and, if so, paints it
 * semi-transparently in the bottom-right corner of an area whose size callers store in
 * WatermarkControlSize. DrawWatermark caches part of its decision in a thread-static field that
 * ShouldCallDrawWatermark exposes. It loads the image lazily from embedded resources and leaves
 * the alpha-blended drawing to DrawImage.
 */
namespace Infragistics.Win.UltraWinGauge
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Resources;

	internal static class WatermarkUtils
	{
		/// <summary>
		/// Thread-static: each thread loads and keeps its own image and decision. The nullable flag
		/// stays null until the first DrawWatermark call on that thread.
		/// </summary>
		[ThreadStatic()]
		private static System.Drawing.Image largeTrialWatermark;
		[ThreadStatic()]
		private static bool? _NeedsWatermark;

		/// <summary>
		/// The resource variant is chosen from the UI culture at first load only; a later culture
		/// change on the same thread keeps the cached image.
		/// </summary>
		private static System.Drawing.Image LargeTrialWatermark
		{
			get
			{
				if (null == WatermarkUtils.largeTrialWatermark)
				{
					String name = "LargeWatermark.png";

					if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "ja-JP")
						name = "LargeWatermark_ja.png";
	
					System.IO.Stream stream = typeof(WatermarkUtils).Assembly.GetManifestResourceStream(
						string.Format("Infragistics.Win.UltraWinGauge.{0}", name));

					WatermarkUtils.largeTrialWatermark = System.Drawing.Image.FromStream(stream);
				}
				return WatermarkUtils.largeTrialWatermark;
			}
		}

		/// <summary>
		/// The cached decision covers only design mode and the app-domain check; the form check
		/// below runs on every call. The method returns true even when the area is too small to
		/// show the image.
		/// </summary>
		internal static bool DrawWatermark(System.Drawing.Graphics graphics, bool designMode, System.Windows.Forms.Control control)
		{
			if (!_NeedsWatermark.HasValue)
			{
				if (designMode)
				{
					_NeedsWatermark = false;
					return false;
				}

				System.AppDomain currentDomain = AppDomain.CurrentDomain;
				_NeedsWatermark = null == currentDomain ? true : !WatermarkUtils.HasSamePublicKey( currentDomain.GetType() );
			}

			// While no decision is cached the negation is null, and ?? false lets the call
			// continue.
			if (!_NeedsWatermark ?? false)
				return false;

			if (null != control)
			{
				System.Windows.Forms.Form form = control.FindForm();
				if (null != form)
					if (WatermarkUtils.HasSamePublicKey(form.GetType()))
						return false;
			}

			// Check to see if we have enough room to display all of the watermark at least once.
			// If not, then don't display anything.
			Size smallWatermarkSize = WatermarkUtils.LargeTrialWatermark.Size;
			Size controlSize = WatermarkControlSize;
			// Draws only if the stored height is more than twice the image's height and the stored
			// width is greater than the image's width.
			if (controlSize.Height > smallWatermarkSize.Height * 2 &&
				controlSize.Width > smallWatermarkSize.Width)
			{
				System.Drawing.Image watermark = WatermarkUtils.LargeTrialWatermark;

				// Draw the watermark in the bottom right of the control.
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
					WatermarkControlSize.Width - watermark.Width,
					WatermarkControlSize.Height - watermark.Height,
					watermark.Width, watermark.Height);

                // 153 / 255 gives 60 percent opacity in DrawImage's color matrix.
                short alpha = 153;
				WatermarkUtils.DrawImage(
					graphics,
					watermark,
					(short)alpha,
					rect,								// Destination size
					new Rectangle(Point.Empty, rect.Size),	// Source Size
					rect);
			}
			return true;
		}

		private static bool HasSamePublicKey( Type type )
		{
			return Infragistics.Shared.DisposableObject.HasSamePublicKey( type );
		}

		internal static bool ShouldCallDrawWatermark
		{
			get 
			{
				if (_NeedsWatermark.HasValue)
					return _NeedsWatermark.Value;

				return true;
			}
		}

		/// <summary>
		/// Returns silently on degenerate input. Alpha is clamped to 255, and the source rectangle
		/// is clipped to the image bounds before drawing.
		/// </summary>
		private static void DrawImage(System.Drawing.Graphics g, System.Drawing.Image image, short alphaLevel, System.Drawing.Rectangle destRect, System.Drawing.Rectangle srcRect, System.Drawing.Rectangle invalidRect)
		{
			if (null == image)
				return;

			// If the rectangle of this image does not intersect with the dirty rectangle then 
			// there isn't any need to paint it.
			//
			if (!destRect.IntersectsWith(invalidRect))
				return;

			if (srcRect.Width == 0 || srcRect.Height == 0)
				return;

			if (alphaLevel <= 0)
				return;

			if (alphaLevel > 255)
				alphaLevel = 255;

			if (null == g)
				return;

			Rectangle rectImg = new Rectangle(Point.Empty, image.Size);

			if (!srcRect.IntersectsWith(rectImg))
				return;

			srcRect.Intersect(rectImg);

			System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

			System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix();

			cm.Matrix00 = 1f;
			cm.Matrix11 = 1f;
			cm.Matrix22 = 1f;
			// Only the alpha entry is scaled, so colors stay unchanged and transparency is
			// multiplied by alphaLevel / 255.
			cm.Matrix33 = (float)alphaLevel / 255f;
			cm.Matrix44 = 1f;

			ia.SetColorMatrix(cm);

			// Tiling with flips is set only when the destination is larger than the source in
			// either dimension.
			if (destRect.Width > srcRect.Width ||
				destRect.Height > srcRect.Height)
			{
				ia.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
			}

			// Metafiles go through the plain overload, so they are drawn without the alpha
			// attributes or the source rectangle.
			if (!(image is System.Drawing.Imaging.Metafile))
			{				
				g.DrawImage(image, destRect, srcRect.X, srcRect.Y, 
					srcRect.Width, srcRect.Height, 
					System.Drawing.GraphicsUnit.Pixel, ia);
			}
			else
			{
				g.DrawImage(image, destRect);
			}

			if (null != ia)
				ia.Dispose();
		}

		/// <summary>
		/// A plain static rather than thread-static, so all threads share it. If it is left at its
		/// default empty size, the size test in DrawWatermark fails and nothing is drawn.
		/// </summary>
		internal static Size WatermarkControlSize { get; set; }
    }
}
