using System;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraColorPalette.UIElements;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// This class allows the UltraColorPalete to use UI Element based editors.
    /// For example, the SliderUIElement can be used for both the Track and the Thumb
    /// UIElement of a trackbar.
	/// </summary>
	internal abstract class ColorPaletteTrackBarEditorOwnerBase : ColorPaletteEditorOwnerBase, IDisposable
	{
		/// <summary>
		/// The image used for the track; it is disposed together with this owner.
		/// </summary>
		protected Image trackImage = null;

		/// <summary>
		/// This constructor's signature is required for use by the ColorPaletteEditorFactory.
		/// </summary>
		/// <param name="colorPalette">The owning UltraColorPalette's color palette.</param>
		public ColorPaletteTrackBarEditorOwnerBase(UltraColorPalette colorPalette) : base(colorPalette) { }

		/// <summary>
		/// Gets the image representing the thumb of the UltraColorPalette UIElement based trackbar.
		/// </summary>
		/// <remarks>This method should never return null.</remarks>
		/// <param name="size">The size of the thumb.</param>
		/// <param name="focused">Whether the thumb has the focus or not.</param>
		/// <returns>
		/// The image to use as a background for the thumb.
		/// </returns>
		protected abstract Image GetThumbImage(Size size, bool focused);

		/// <summary>
		/// Gets the image representing the track of the UltraColorPalette UIElement based trackbar.
		/// </summary>
		/// <remarks>This method should never return null.</remarks>
		/// <param name="size">The size of the track.</param>
		/// <returns>
		/// The image to use as a background for the track.
		/// </returns>
		protected abstract Image GetTrackImage(Size size);

		#region GetDataType

		/// <summary>
		/// Gets the <see cref="System.Type"/> of the data being managed for this owner.
		/// </summary>
		/// <param name="ownerContext"></param>
		/// <returns>The type of the data that passed to for the specified ownerContext. In the case of the ColorPalette
		/// that will be the Int32 type.</returns>
		public override Type GetDataType(object ownerContext)
		{
			// Trackbar values handled by this owner are always Int32.
			return typeof(int);
		}

		#endregion //GetDataType

		#region IsEditorAlwaysInEditMode

		/// <summary>
		/// Returns whether the specified embeddable element should always be in edit mode.
		/// </summary>
		/// <param name="editor"></param>
		/// <returns>
		/// Use this method to indicate to the EditorWithComboUIElement when specified editor should always be in edit mode.
		/// </returns>
		/// <remarks>
		/// Not every editor needs this. You will want to implement this for editors whose EditorElementAlwaysVisible property
		/// returns true, such as the TrackUIElement and SliderUIElement. If this method is not implemented and the EditorElementAlwaysVisible
		/// property returns true, then the editor UIElement will never be visible, as the When the associated EditorWithComboUIElement
		/// does an addition to its ChildElements.
		/// </remarks>
		public override bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
		{
			// Always in edit mode, so the track and thumb elements are shown at all times.
			return true;
		}

		#endregion //IsEditorAlwaysInEditMode

		#region ResolveAppearance

		/// <summary>
		/// Resolves the appearance of the editor embeddable element based on the 
		/// editor context.
		/// </summary>
		/// <param name="ownerContext">Passed on to HostServices.GetAppearance to retrieve whatever it is looking for.</param>
		/// <param name="appearance"><see cref="Infragistics.Win.AppearanceData"/> structure to fill in.</param>
		/// <param name="requestedProps">Requested properties.</param>
		/// <param name="area">Identifies the editor area calling back.</param>
		/// <param name="hotTracking">True if area is hot tracked.</param>
		/// <param name="customArea">Identifies a custom area if area parameter is 'Other'.</param>
		/// <remarks>
		/// This method allows an owner to provide appearance overriding for editor 
		/// and editor buttons.  Owner must respect the requestedProps parameter
		/// by not resolving requested properties that are not requested and must
		/// clear out the bit in requestedProps pertaining to values resolved.
		/// </remarks>
		public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			// Only the "Track" and "Thumb" custom areas get images. Every other area, and any area
			// whose elements are not found, falls through to the shared settings below.
			switch (customArea)
			{
				case "Track":
				{
					// Without an editor element or track descendant there is no size to build an
					// image for, so the track image is skipped.
					UIElement parent = this.GetEditorElement(ownerContext);
					if (parent == null)
						break;

					UIElement trackElement = parent.GetDescendant(typeof(TrackUIElement));
					if (trackElement == null)
						break;

					Rectangle rect = trackElement.Rect;
					Size trackElementSize = rect.Size;

					// The track image is built at the track element's current size, so it follows
					// resizes.
					Image image = this.GetTrackImage(trackElementSize);

					appearance.ImageBackground = image;
					// Clearing the flag marks ImageBackground as resolved so later resolution will
					// not replace it.
					requestedProps &= ~AppearancePropFlags.ImageBackground;

					appearance.ImageBackgroundAlpha = Alpha.Opaque;
					requestedProps &= ~AppearancePropFlags.ImageBackgroundAlpha;
				}
				break;
				// The thumb counts as focused only when the palette's focused element is this
				// owner's editor element.
				case "Thumb":
				{
					// determine whether we're focused and send that information to the thumb image builder method.
					UltraColorPalette colorPalette = this.ColorPalette;
					bool hasFocus = false;

					UIElement elementWithFocus = colorPalette.UIElement.ElementWithFocus;

					if (elementWithFocus != null)
					{
						UIElement parent = this.GetEditorElement(ownerContext);

						if (elementWithFocus == parent)
							hasFocus = true;
					}

					// get a thumb size
					int thumbThickness = colorPalette.Metrics.TrackbarThickness;
					// The thumb image is square, with its side equal to the trackbar thickness.
					// Example: a thickness of 11 gives an 11x11 image.
					Size thumbSize = new Size(thumbThickness, thumbThickness);
					Image image = this.GetThumbImage(thumbSize, hasFocus);
					appearance.Image = image;
					requestedProps &= ~AppearancePropFlags.Image;

					// ImageAlpha is set here but its flag is not cleared; only the Image flag is
					// marked as resolved.
					appearance.ImageAlpha = Alpha.Opaque;

					appearance.ImageHAlign = HAlign.Center;
					appearance.ImageVAlign = VAlign.Middle;
					appearance.ImageBackground = null;
				}
				break;
			}


            // stop the appearance system from doing anything with any appearance it is told to manage -  except images and alphas
            // ABOVE
            // it is only images that you will want to resolve below this area... do not allow any other appearance setting
            // to be resolved in this method below this area other than custom image settings.
            appearance.BackColor = Color.Transparent;
            // A transparent, unfilled background lets the track or thumb image show through.
            appearance.BackGradientStyle = GradientStyle.None;
            appearance.BackHatchStyle = BackHatchStyle.None;
            // make the image origin relative to the element
            appearance.ImageBackgroundOrigin = ImageBackgroundOrigin.Relative;
            // don't use designer specified disables - clearing this value doesn't allow the designer specified disabled to be active
            appearance.ImageBackgroundDisabled = null;
            // Clearing the stretch margins makes any background image draw with the default style
            // set below.
            appearance.ImageBackgroundStretchMargins = null;
            
            // The thumb keeps whatever background style it had; its background image was cleared
            // above.
            if ("Thumb" != customArea)
                appearance.ImageBackgroundStyle = ImageBackgroundStyle.Default;

            // Clearing every flag stops all further appearance resolution, so no later layer can
            // override these settings.
            requestedProps = AppearancePropFlags.None;
            return true;
		}

		#endregion //ResolveAppearance

		#region IDisposable Members

		/// <summary>
		/// Releases only trackImage; nothing else this owner created is disposed here.
		/// </summary>
		public void Dispose()
		{
			if (trackImage != null) trackImage.Dispose();
		}

        #endregion
    }
}
