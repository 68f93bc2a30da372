/*
 * Works out and caches the pixel size of each region of a color palette control, and the total
 * size the control needs. It covers the grid palette, the continuous palette and its trackbars,
 * the color component editors, the hex editor, the preview, the image buttons and the custom color
 * strip. Dirty marks the cached values stale, and many size getters call Verify first. Only when
 * stale, Verify picks one layout routine by the palette's ViewStyle, adds the border widths to the
 * total and marks the cache clean. Each routine measures sample strings with the resolved
 * appearance font, reads image sizes from the palette and sums regions with Padding between them.
 * Getters that skip Verify return whatever the last routine, or the field initializer, left
 * behind.
 */
using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Drawing;
using Infragistics.Win.Design;
namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Holds one size per palette region, all filled in by whichever view-style routine Verify last
	/// ran; a routine that does not handle a region leaves that field at its previous value.
	/// </summary>
	internal class ColorPaletteMetrics
    {
        /// <summary>
        /// Gap in pixels that every layout routine puts between regions and around the outer edges;
        /// changing it changes every computed size.
        /// </summary>
        public const int Padding         = 8;

        /// <summary>
        /// Dirty/clean state that gates Verify; while it reports clean, Verify returns at once and
        /// all cached sizes are reused.
        /// </summary>
        private VersionTracker      versionTracker    = new VersionTracker();
        /// <summary>
        /// Owning control; it supplies PaletteInfo, the font, the button images and the resolved
        /// Allow/Show flags that the layout routines read.
        /// </summary>
        private UltraColorPalette   colorPalette      = null;

        private System.Drawing.Size gridPaletteSize                 = System.Drawing.Size.Empty;
        /// <summary>
        /// Fields given non-empty initial values keep them until a routine measures them; the hex
        /// label and text box sizes, the selector size and both thickness fields are never
        /// reassigned in this class.
        /// </summary>
        private System.Drawing.Size continuousPaletteSelectorSize   = new Size(18,18);
        private System.Drawing.Size continuousPaletteSize           = System.Drawing.Size.Empty;
        private System.Drawing.Size alphaTrackBarSize               = System.Drawing.Size.Empty;
        private System.Drawing.Size hueTrackBarSize                 = System.Drawing.Size.Empty;
        /// <summary>
        /// Never reassigned here; TrackBarTrackThickness returns it unchanged.
        /// </summary>
        private int                 trackBarTrackThickness          = 6;
        /// <summary>
        /// Width or height of every trackbar in all view styles; 18 unless changed here.
        /// </summary>
        private int                 trackbarThickness               = 18;
        private System.Drawing.Size colorComponentAreaSize          = System.Drawing.Size.Empty;
        /// <summary>
        /// Overwritten by text measurement in the Combined, ContinuousPalette and Compact routines;
        /// the GridPalette and Minimal routines leave it alone.
        /// </summary>
        private System.Drawing.Size colorComponentTextBoxSize       = new Size(40,19);
        private System.Drawing.Size colorComponentLabelSize         = new Size(20,19);
        private System.Drawing.Size hexColorEditorAreaSize          = System.Drawing.Size.Empty;
        private System.Drawing.Size hexColorLabelSize               = new Size(10,19);
        private System.Drawing.Size hexColorTextBoxSize             = new Size(100,19);
        private System.Drawing.Size colorPreviewAreaSize            = System.Drawing.Size.Empty;
        private System.Drawing.Size totalRequiredSize               = System.Drawing.Size.Empty;
        private System.Drawing.Size optionsButtonButtonSize         = System.Drawing.Size.Empty;
        private System.Drawing.Size colorGrabberSize                = System.Drawing.Size.Empty;
        private System.Drawing.Size swapButtonSize                  = System.Drawing.Size.Empty;
        private System.Drawing.Size customPaletteSize               = System.Drawing.Size.Empty;

        /// <summary>
        /// Only stores the control; nothing is measured until a verifying getter or Verify is
        /// called.
        /// </summary>
        internal ColorPaletteMetrics( UltraColorPalette colorPalette )
        {
            this.colorPalette = colorPalette;
        }

        // Properties
        //
        public GridPaletteMetrics GridPaletteMetrics
        {
            // Not cached here; always read through from PaletteInfo, and Dirty also marks that
            // object dirty so its ideal size is recomputed.
            get { return this.colorPalette.PaletteInfo.Metrics; }
        }

        /// <summary>
        /// Getters of this form call Verify first, so the value matches the current view style,
        /// font and flags even after Dirty.
        /// </summary>
        public System.Drawing.Size AlphaTrackBarSize
        {
            get 
            {
                this.Verify(); 
                return this.alphaTrackBarSize; 
            }
        }

        /// <summary>
        /// Does not call Verify, so it returns the last measured value, or the 40x19 default if no
        /// measuring routine has run yet.
        /// </summary>
        public System.Drawing.Size ColorComponentTextBoxSize
        {
            get { return this.colorComponentTextBoxSize; }
        }

        public System.Drawing.Size ColorComponentLabelSize
        {
            get { return this.colorComponentLabelSize; }
        }

        /// <summary>
        /// Does not call Verify; read it after a verifying getter such as TotalRequiredSize so it
        /// reflects current settings.
        /// </summary>
        public System.Drawing.Size ColorPreviewAreaSize
        {
            get { return this.colorPreviewAreaSize; }
        }

        public System.Drawing.Size ContinuousPaletteSize
        {
            get { this.Verify(); return this.continuousPaletteSize; }
        }

        public System.Drawing.Size ContinuousPaletteSelectorSize
        {
            // Fixed at 18x18; no routine here changes it.
            get { return this.continuousPaletteSelectorSize; }
        }

        public System.Drawing.Size ColorComponentAreaSize
        {
            get 
            {
                this.Verify();
                return this.colorComponentAreaSize;
            }
        }

        public System.Drawing.Size OptionsButtonSize
        {
            get 
            {
                this.Verify();
                return this.optionsButtonButtonSize;
            }
        }

        public System.Drawing.Size CustomPaletteSize
        {
            get 
            {
                this.Verify();
                return this.customPaletteSize;
            }
        }

        public System.Drawing.Size ColorGrabberSize
        {
            get 
            {
                this.Verify();
                return this.colorGrabberSize;
            }
        }

        public System.Drawing.Size GridPaletteSize
        {
            get 
            {
                this.Verify();
                return this.gridPaletteSize;
            }
        }

        /// <summary>
        /// Never recomputed; always the 10x19 initializer.
        /// </summary>
        public System.Drawing.Size HexColorLabelSize
        {
            get { return this.hexColorLabelSize; }
        }

        public System.Drawing.Size HexColorEditorAreaSize
        {
            get 
            {
                this.Verify();
                return this.hexColorEditorAreaSize;
            }
        }

        public System.Drawing.Size HexColorTextBoxSize
        {
            get { return this.hexColorTextBoxSize; }
        }

        public System.Drawing.Size HueTrackBarSize
        {
            get 
            {
                this.Verify();
                return this.hueTrackBarSize; 
            }
        }

        public System.Drawing.Size SwapButtonSize
        {
            get 
            {
                this.Verify();
                return this.swapButtonSize;
            }
        }

        /// <summary>
        /// Includes the border widths that Verify adds after the view-style routine.
        /// </summary>
        public System.Drawing.Size TotalRequiredSize
        {
            get 
            {
                this.Verify();
                return this.totalRequiredSize; 
            }
        }

        /// <summary>
        /// Read by the layout routines through this property; it stays 18 in every layout.
        /// </summary>
        public int TrackbarThickness
        {
            get { return this.trackbarThickness; }
        }

        public int TrackBarTrackThickness
        {
            get { return this.trackBarTrackThickness; }
        }

        /// <summary>
        /// Both caches must be dirtied together, because the Combined and GridPalette routines read
        /// the grid palette's ResolvedIdealSize.
        /// </summary>
        internal void Dirty()
        {
            this.versionTracker.Dirty();
            this.GridPaletteMetrics.Dirty();
        }

        // Methods
        //
        internal void Verify()
        {
            // Early exit makes repeated getter calls cheap until Dirty is called again.
            if ( !this.versionTracker.IsDirty )
                return;

            UltraPaletteInfo paletteInfo = this.colorPalette.PaletteInfo;

			// Each of the five routines assigns both the width and height of totalRequiredSize
			// from scratch. Because of that, the border addition below happens once per Verify and
			// does not pile up across calls.
			switch (paletteInfo.ViewStyle)
			{
				case ColorPaletteViewStyle.Combined:
					this.VerifyViewStyleCombined(this.colorPalette, paletteInfo);
					break;
				case ColorPaletteViewStyle.GridPalette:
					this.VerifyViewStyleGridPalette(this.colorPalette, paletteInfo);
					break;
				case ColorPaletteViewStyle.ContinuousPalette:
					this.VerifyViewStyleContinuousPalette(this.colorPalette, paletteInfo);
					break;
				case ColorPaletteViewStyle.Compact:
					this.VerifyViewStyleCompact(this.colorPalette, paletteInfo);
					break;
				case ColorPaletteViewStyle.Minimal:
					this.VerifyViewStyleMinimal(this.colorPalette, paletteInfo);
					break;
			}

            // add in borders
            UIElementBorderStyle borderStyle = this.colorPalette.BorderStyleResolved;

            // Borders go around the whole control, so they are added only to the total; for
            // instance, a 1-pixel border on every side adds 2 to both width and height.
            UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths( borderStyle );

            this.totalRequiredSize.Width  += borderWidths.Left + borderWidths.Right;
            this.totalRequiredSize.Height += borderWidths.Top + borderWidths.Bottom;

            // reset the version tracker
            this.versionTracker.Clean();
        }

        /// <summary>
        /// Lays out a first row with three blocks side by side: the grid palette, then the
        /// continuous palette with its hue trackbar, then a column holding the hex editor, the
        /// preview and the component editors. A second row below holds the buttons and the custom
        /// color strip.
        /// </summary>
        private void VerifyViewStyleCombined( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            // 
            // Mesure out the grid palette size
            // 

            GridPaletteMetrics gridPaletteMetrics = paletteInfo.Metrics; 
            // The grid palette's ideal size sets the minimum height for the continuous palette
            // further down.
            this.gridPaletteSize = gridPaletteMetrics.ResolvedIdealSize;
            // Size is a struct, so this local copy can take extra padding later without changing
            // the cached field.
            System.Drawing.Size gridPaletteSize = this.gridPaletteSize;

            // 
            // Mesure the color component area size
            //
            ColorComponent[] linkedColorComponents = this.colorPalette.CurrentColorComponents;
            // The number of linked components sets how many editor rows the component area stacks.
            int linkedColorComponentsLen = linkedColorComponents.Length;

            AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestData = AppearancePropFlags.FontData;
			// Asks only for font data, so appearanceData carries just what CreateFont needs.
			colorPalette.ResolveAppearance( ref appearanceData, ref requestData );

            System.Drawing.Font font         = colorPalette.Font;
            System.Drawing.Font fontResolved = font;
            // CreateFont can return null, in which case the control's own Font is used; only a
            // font created here is disposed in the finally block, never the control's Font.
            System.Drawing.Font appearanceFont = appearanceData.CreateFont(font);

            if (appearanceFont != null)
                fontResolved = appearanceFont;

            try
            {
                // Sample strings fix the sizes: "WW" for a component label, "0000" for a component
                // text box and "000000000" for the hex editor; Size.Ceiling rounds the fractional
                // measurements up.
                System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( colorPalette );

                this.colorComponentLabelSize    = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "WW",         fontResolved ) );
                this.colorComponentTextBoxSize  = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "0000",       fontResolved ) );
                this.hexColorEditorAreaSize     = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "000000000",  fontResolved ) );
            }
            finally
            {
                if (appearanceFont != null)
                    appearanceFont.Dispose();
            }

            // Component row width is label plus text box.
            int x = this.ColorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;

            // now decided if we can expand the component area any
            float delta = this.hexColorEditorAreaSize.Width - x;
            // When the hex editor is wider, half the difference goes to each part so the component
            // rows match its width. For example, hex 70 with label 20 and box 28 gives delta 22,
            // each part grows by 11 and x becomes 70. An odd delta loses a pixel to integer
            // truncation: 21 gives +10 each and x becomes 68.
            if ( delta > 0 )
            {
                // then increase the two components
                this.colorComponentLabelSize.Width   += (int)(delta/2);
                this.colorComponentTextBoxSize.Width += (int)(delta/2);

                x = this.ColorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
            }
            else
            {
                // Otherwise the hex editor is narrowed to the component row width so the column
                // has one width.
                this.hexColorEditorAreaSize.Width = x;
            }

            // now caculate the color component area size.
            int y = this.colorComponentTextBoxSize.Height;
            int labelHeight  = this.colorComponentLabelSize.Height;
            int componentCellHeight = System.Math.Max( y, labelHeight );
            // Rows plus the gaps between them; for example, 4 components with cells 19 high give
            // 19*4 + 8*3 = 100, and an empty array gives -Padding.
            int h = componentCellHeight * linkedColorComponentsLen + Padding * (linkedColorComponentsLen - 1);
            this.colorComponentAreaSize = new System.Drawing.Size( x, h );

            // now calc the hex area size.
            this.hexColorEditorAreaSize = new Size( this.colorComponentAreaSize.Width, this.ColorComponentTextBoxSize.Height );

            
            // 
            // Calc the color preview area size
            //
            this.colorPreviewAreaSize = new System.Drawing.Size( this.colorComponentAreaSize.Width, this.colorComponentAreaSize.Width );


            //
            // Calc the total column size
            //
            int totalColumnHeight = Padding + this.hexColorEditorAreaSize.Height +
                                    Padding + this.colorPreviewAreaSize.Height   + 
                                    Padding + this.colorComponentAreaSize.Height  +
                                    Padding;

            // The right column is as wide as the component area, since the preview is a square of
            // that width. Its height is the hex editor, the preview and the component area with
            // four paddings.
            System.Drawing.Size totalColumnSize = new System.Drawing.Size( this.colorPreviewAreaSize.Width, totalColumnHeight );

            // 
            // Calc the continuous palette size, it will at least have
            // the height of the totalColumnSize
            //
            int heightAvailableForContinuousPalette = System.Math.Max( gridPaletteSize.Height - Padding * 2, totalColumnSize.Height );

            // reduce area for alpha trackbar if resolvd alpha value is true
            if ( this.colorPalette.AllowAlphaResolved )
                heightAvailableForContinuousPalette -= (Padding + this.TrackbarThickness);

            // Square side is the larger of (grid height - 2*Padding) and the right column height,
            // less Padding+18 when alpha is allowed so the alpha trackbar fits under it. For
            // example, grid height 200 and column height 150 give 184, or 158 with alpha.
            this.continuousPaletteSize = new System.Drawing.Size( heightAvailableForContinuousPalette, heightAvailableForContinuousPalette ); 

            //
            // Calc Alpha trackbar size.
            //
            this.alphaTrackBarSize = new System.Drawing.Size( this.continuousPaletteSize.Width, this.TrackbarThickness );



            //
            // Calc Hue Trackbar Size
            //
            this.hueTrackBarSize = new System.Drawing.Size( this.TrackbarThickness, this.continuousPaletteSize.Height - 1 );

            //
            // Now we have to calc the total middle column size.  The top line contains the 
            // continuous palette which is a square and the height is the width.
            //
            int middleColumnHeight = this.continuousPaletteSize.Height + Padding ;
            // Middle column height is the palette plus one gap, plus the alpha trackbar and
            // another gap when alpha is allowed.
            if ( this.colorPalette.AllowAlphaResolved )
                middleColumnHeight += (this.alphaTrackBarSize.Height + Padding);
            

            // The hue trackbar sits beside the palette, so the width is palette + 18 + Padding.
            System.Drawing.Size middleColumnSize = new System.Drawing.Size( this.continuousPaletteSize.Width + this.hueTrackBarSize.Width + Padding, middleColumnHeight );
            
            //
            // now increase all the sizes to account for padding
            //
            gridPaletteSize.Height  += Padding;
            // First row height is the taller of the padded grid palette and the padded right
            // column.
            totalColumnSize.Height  += Padding;
            middleColumnSize.Height += Padding;

            int height = System.Math.Max( gridPaletteSize.Height, totalColumnSize.Height );
            // Width sums the three blocks with a Padding before and after the right column.
            int width  = gridPaletteSize.Width + middleColumnSize.Width + Padding + totalColumnSize.Width + Padding;

            System.Drawing.Size firstRowSize = new System.Drawing.Size( width, height );

            // 
            // Calc size of Secondary row
            

            this.colorGrabberSize    = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;
            // Sizes come from the normal-state images, so they follow whatever images the control
            // returns.
            this.optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;
            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;

            // The custom strip is one grid row high plus padding above and below, and as wide as
            // the first row minus the preview column and a gap.
            this.customPaletteSize.Height = paletteInfo.RowHeight + Padding * 2;
            this.customPaletteSize.Width  = firstRowSize.Width - ( ColorPreviewAreaSize.Width + Padding );


            // Zero when no button and no custom strip are shown; the total still adds one Padding
            // for the second row.
            int secondRowHeight = 0;
            if ( this.colorPalette.ShowOptionsButtonResolved || this.colorPalette.ShowColorGrabberResolved )
                secondRowHeight = Math.Max( this.colorGrabberSize.Height, this.optionsButtonButtonSize.Height ) + Padding;

            // The custom strip and the buttons share the row, so the taller of the two sets its
            // height.
            if ( this.colorPalette.ShowCustomColorsResolved )
                secondRowHeight = Math.Max( this.customPaletteSize.Height, secondRowHeight );
            
            System.Drawing.Size secondRowSize = new System.Drawing.Size( firstRowSize.Width, secondRowHeight );


            // Calc totalSize
            this.totalRequiredSize = new System.Drawing.Size( firstRowSize.Width, firstRowSize.Height + Padding + secondRowSize.Height ); 
        }

        /// <summary>
        /// Same measuring and column arithmetic as the Combined routine, but without a grid
        /// palette. The continuous palette's height comes only from the right column, and the first
        /// row starts with a Padding where the grid width would be.
        /// </summary>
        private void VerifyViewStyleContinuousPalette( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
			// 
			// Mesure the color component area size
			//
			ColorComponent[] linkedColorComponents = this.colorPalette.CurrentColorComponents;
			int linkedColorComponentsLen = linkedColorComponents.Length;

			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestData = AppearancePropFlags.FontData;
			colorPalette.ResolveAppearance( ref appearanceData, ref requestData );

			System.Drawing.Font font         = colorPalette.Font;
			System.Drawing.Font fontResolved = font;
			System.Drawing.Font appearanceFont = appearanceData.CreateFont(font);

			if (appearanceFont != null)
				fontResolved = appearanceFont;

			try
			{
				System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( colorPalette );

				this.colorComponentLabelSize    = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "WW",         fontResolved ) );
				this.colorComponentTextBoxSize  = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "0000",       fontResolved ) );
				this.hexColorEditorAreaSize     = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "000000000",  fontResolved ) );
			}
			finally
			{
				if (appearanceFont != null)
					appearanceFont.Dispose();
			}

			int x = this.ColorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;

			
			// now decided if we can expand the component area any
			float delta = this.hexColorEditorAreaSize.Width - x;
			// Same widening rule as in the Combined routine: any extra hex width is split between
			// label and text box.
			if ( delta > 0 )
			{
				// then increase the two components
				this.colorComponentLabelSize.Width   += (int)(delta/2);
				this.colorComponentTextBoxSize.Width += (int)(delta/2);

				x = this.ColorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
			}
			else
			{
				this.hexColorEditorAreaSize.Width = x;
			}

			// now caculate the color component area size.
			int y = this.colorComponentTextBoxSize.Height;
			int labelHeight  = this.colorComponentLabelSize.Height;
			int componentCellHeight = System.Math.Max( y, labelHeight );
			// Rows plus gaps; 3 components with 19-pixel cells give 19*3 + 8*2 = 73.
			int h = componentCellHeight * linkedColorComponentsLen + Padding * (linkedColorComponentsLen - 1);
			this.colorComponentAreaSize = new System.Drawing.Size( x, h );

			// now calc the hex area size.
			this.hexColorEditorAreaSize = new Size( this.colorComponentAreaSize.Width, this.ColorComponentTextBoxSize.Height );

			
			// 
			// Calc the color preview area size
			//
			this.colorPreviewAreaSize = new System.Drawing.Size( this.colorComponentAreaSize.Width, this.colorComponentAreaSize.Width );


			//
			// Calc the total column size
			//
			int totalColumnHeight = Padding + this.hexColorEditorAreaSize.Height +
									Padding + this.colorPreviewAreaSize.Height   + 
									Padding + this.colorComponentAreaSize.Height  +
									Padding;

			System.Drawing.Size totalColumnSize = new System.Drawing.Size( this.colorPreviewAreaSize.Width, totalColumnHeight );

			// 
			// Calc the continuous palette size, it will at least have
			// the height of the totalColumnSize
			//
			int heightAvailableForContinuousPalette = totalColumnSize.Height;

			// reduce area for alpha trackbar if resolvd alpha value is true
			if ( this.colorPalette.AllowAlphaResolved )
				heightAvailableForContinuousPalette -= (Padding + this.TrackbarThickness);


            // Side equals the right column height, less Padding+18 when alpha is allowed; a
            // 150-high column gives 150, or 124 with alpha.
            this.continuousPaletteSize = new System.Drawing.Size( heightAvailableForContinuousPalette, heightAvailableForContinuousPalette ); 

			//
			// Calc Alpha trackbar size.
			//
			this.alphaTrackBarSize = new System.Drawing.Size( this.continuousPaletteSize.Width, this.TrackbarThickness );



			//
			// Calc Hue Trackbar Size
			//
			this.hueTrackBarSize = new System.Drawing.Size( this.TrackbarThickness, this.continuousPaletteSize.Height - 1 );

			//
			// Now we have to calc the total middle column size.  The top line contains the 
			// continuous palette which is a square and the height is the width.
			//
			int middleColumnHeight = this.continuousPaletteSize.Height + Padding ;
			if ( this.colorPalette.AllowAlphaResolved )
				middleColumnHeight += (this.alphaTrackBarSize.Height + Padding);
			

			System.Drawing.Size middleColumnSize = new System.Drawing.Size( this.continuousPaletteSize.Width + this.hueTrackBarSize.Width + Padding, middleColumnHeight );
			
			//
			// now increase all the sizes to account for padding
			//
			totalColumnSize.Height  += Padding;
			middleColumnSize.Height += Padding;

			int height = totalColumnSize.Height;
			// Outer Padding, middle column, gap, right column and trailing Padding.
			int width  = Padding + middleColumnSize.Width + Padding + totalColumnSize.Width + Padding;

			System.Drawing.Size firstRowSize = new System.Drawing.Size( width, height );

			// 
			// Calc size of Secondary row
			//

			this.colorGrabberSize    = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;
			this.optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;
			this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;

			this.customPaletteSize.Height = paletteInfo.RowHeight + Padding * 2;
			// Width excludes the preview column and one gap, as in the Combined layout.
			this.customPaletteSize.Width  = firstRowSize.Width - ( ColorPreviewAreaSize.Width + Padding );


			int secondRowHeight = 0;
			if ( this.colorPalette.ShowOptionsButtonResolved || this.colorPalette.ShowColorGrabberResolved )
				secondRowHeight = Math.Max( this.colorGrabberSize.Height, this.optionsButtonButtonSize.Height ) + Padding;

			// The taller of the custom strip and the button row wins when both are shown.
			if ( this.colorPalette.ShowCustomColorsResolved )
				secondRowHeight = Math.Max( this.customPaletteSize.Height, secondRowHeight );
			
			System.Drawing.Size secondRowSize = new System.Drawing.Size( firstRowSize.Width, secondRowHeight );


			// Calc totalSize
			this.totalRequiredSize = new System.Drawing.Size( firstRowSize.Width, firstRowSize.Height + Padding + secondRowSize.Height ); 
        }

        /// <summary>
        /// Lays out a top strip with the preview, the hex editor and optionally the color grabber.
        /// The grid palette goes below the strip and the custom strip, when shown, goes at the
        /// bottom. Component editor sizes are not measured here and keep earlier values.
        /// </summary>
        private void VerifyViewStyleGridPalette( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {

			//
			// Colors Preview area - Hardcoded size
			// 
            this.colorPreviewAreaSize = new Size( (int)Math.Ceiling( (double)paletteInfo.ColumnWidth * 2 ), (int)Math.Ceiling( (double)paletteInfo.RowHeight * 2 ) );

			//
			// Hex color editor area height
			//

			AppearanceData appearanceData = new AppearanceData();
			// Only the font is resolved, for measuring the hex editor below.
			AppearancePropFlags requestData = AppearancePropFlags.FontData;
			colorPalette.ResolveAppearance( ref appearanceData, ref requestData );

			System.Drawing.Font font         = colorPalette.Font;
			System.Drawing.Font fontResolved = font;
			System.Drawing.Font appearanceFont = appearanceData.CreateFont(font);

			if (appearanceFont != null)
				fontResolved = appearanceFont;

			try
			{
				System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( colorPalette );
				// Only the hex editor is measured in this layout; label and text box sizes are
				// left as they were.
				this.hexColorEditorAreaSize     = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "000000000",  fontResolved ) );
			}
			finally
			{
				if (appearanceFont != null)
					appearanceFont.Dispose();
			}

			//
			// Get size of color grabber
			//
			this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;

			//
			// Get size of Swap Button
			//
			this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormalSmall ).Size;


			//
			// Now calc the widths
			//

			int x =
				Padding +
				this.colorPreviewAreaSize.Width +
				Padding + 
				this.hexColorEditorAreaSize.Width +
				Padding;

			//
			// calc height
			//  			
			int y = colorPreviewAreaSize.Height;
			// Strip height is the taller of the preview, whose height is two grid rows rounded up,
			// and the hex editor.
			y = Math.Max( y, this.hexColorEditorAreaSize.Height ) ;

			// The grabber adds its width and a gap to the strip and can raise its height; the swap
			// button size is stored but not added to the strip.
			if ( colorPalette.ShowColorGrabberResolved )
			{
				x += colorGrabberSize.Width + Padding;
				y = Math.Max( y, this.colorGrabberSize.Height );
			}

			GridPaletteMetrics gridPaletteMetrics = paletteInfo.Metrics; 
            // Read fresh here because Dirty also dirtied the grid metrics.
            this.gridPaletteSize = gridPaletteMetrics.ResolvedIdealSize;

			// Total width is the wider of the grid palette and the top strip; height is the strip,
			// a gap and the grid.
			this.totalRequiredSize.Width = Math.Max( gridPaletteSize.Width, x );
			this.totalRequiredSize.Height = y + Padding + this.gridPaletteSize.Height;

			//
			// Custom Palette size
			//

			this.customPaletteSize.Height = 32;
			// The custom strip is 32 high and as wide as the whole control, but its height joins
			// the total only when custom colors are shown.
			this.customPaletteSize.Width = this.totalRequiredSize.Width;

            if ( this.colorPalette.ShowCustomColorsResolved )
                this.totalRequiredSize.Height += this.customPaletteSize.Height;
        }

        /// <summary>
        /// Compact layout puts the continuous palette, a full-width hue trackbar block and the
        /// component editors side by side. The continuous palette's side comes from the preview and
        /// the trackbars rather than from a grid. Unlike the Combined routine, the label and text
        /// box are not widened to match the hex editor.
        /// </summary>
        private void VerifyViewStyleCompact( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
			// 
			// Mesure the color component area size
			//
			ColorComponent[] linkedColorComponents = this.colorPalette.CurrentColorComponents;
			int linkedColorComponentsLen = linkedColorComponents.Length;

			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestData = AppearancePropFlags.FontData;
			colorPalette.ResolveAppearance( ref appearanceData, ref requestData );

			System.Drawing.Font font         = colorPalette.Font;
			System.Drawing.Font fontResolved = font;
			System.Drawing.Font appearanceFont = appearanceData.CreateFont(font);

			if (appearanceFont != null)
				fontResolved = appearanceFont;

			try
			{
				System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( colorPalette );

				this.colorComponentLabelSize    = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "WW",         fontResolved ) );
				this.colorComponentTextBoxSize  = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "0000",       fontResolved ) );
				this.hexColorEditorAreaSize     = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "000000000",  fontResolved ) );
			}
			finally
			{
				if (appearanceFont != null)
					appearanceFont.Dispose();
			}


			// Component row width is label plus text box, with no adjustment for the hex editor
			// width.
			int x = this.ColorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;

			// now caculate the color component area size.
			int y = this.colorComponentTextBoxSize.Height;
			int labelHeight  = this.colorComponentLabelSize.Height;
			int componentCellHeight = System.Math.Max( y, labelHeight );
			// Rows plus gaps, as in the other layouts; 4 rows of 19 give 100.
			int h = componentCellHeight * linkedColorComponentsLen + Padding * (linkedColorComponentsLen - 1);
			this.colorComponentAreaSize = new System.Drawing.Size( x, h );


			//
			// Now calc the preview size and the track bar size
			// 
			System.Drawing.Size trackbarContainerSize = System.Drawing.Size.Empty;
         
			// Get size of Color Grabber
			this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;

			// Get size of options button
			this.optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;

			// Get size of swap button
			this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormalSmall ).Size;

			// the height of the trackbars
			// the height of the trackbar container will alway be no less 
			// than the height of the trackbars
            trackbarContainerSize.Height += this.TrackbarThickness;

			// now add height of the hex color box
			trackbarContainerSize.Height += this.hexColorEditorAreaSize.Height + Padding; 

			// Container height builds up as trackbar 18, then hex height plus Padding, then
			// another 18 plus Padding with alpha. With a 15-pixel hex editor that is 41, or 67
			// with alpha.
			if ( colorPalette.AllowAlphaResolved )
                trackbarContainerSize.Height += this.TrackbarThickness + Padding;


			//-------------------------------- Calc right side height - the container next to the preview size

			int trackbarThickness = 0;

			// Despite its name, the local trackbarThickness here holds the button height: the
			// grabber's height if shown, raised to the options button's height if that is shown.
			if ( colorPalette.ShowColorGrabberResolved )
				trackbarThickness += this.colorGrabberSize.Height;

			// That button height plus Padding plus the hex height is a floor for the preview
			// height. The preview otherwise is two grid rows rounded up, and it is then made
			// square. For example, buttons 24 and hex 15 give 47, which beats two 20-pixel rows
			// (40), so the preview is 47x47.
			if ( colorPalette.ShowOptionsButtonResolved )					
				trackbarThickness = System.Math.Max( trackbarThickness, optionsButtonButtonSize.Height );


			// calc minimum size needed to house the color grabber and the item next to it
			int requiredGrabberOptionsSize = trackbarThickness + Padding + this.hexColorEditorAreaSize.Height;
    

			// first calculate the preview height to determine the space needed
			int previewHeight = (int)Math.Ceiling( (double)paletteInfo.RowHeight * 2 );

			// previewHeight being the height needed for the preview
			// then we need to check to see if height higher to accomodate
			// color grabber and options button
			if ( previewHeight < requiredGrabberOptionsSize )
			{
				// then we need to increase the size of the preview to keep columns 
				// even.
				previewHeight = requiredGrabberOptionsSize;
			}


			// set preview height
			this.colorPreviewAreaSize = new Size( previewHeight, previewHeight );


			// 
			// Now calc the width of the trackbar container size
			//
			
			int maxColorGrabberOptionsWidth = 0;

			// Button widths add up, with a Padding between them only when both are shown: 24 + 8 +
			// 24 = 56 for both, or 24 for one.
			if ( colorPalette.ShowColorGrabberResolved )		
				maxColorGrabberOptionsWidth += this.colorGrabberSize.Width;

			if ( colorPalette.ShowOptionsButtonResolved )
			{
				if ( maxColorGrabberOptionsWidth > 0 )
					maxColorGrabberOptionsWidth += Padding;

				maxColorGrabberOptionsWidth += this.optionsButtonButtonSize.Width;
			}

			// Container width is preview width plus the wider of the buttons and the hex editor,
			// plus a trailing gap.
			trackbarContainerSize.Width += colorPreviewAreaSize.Width + 
										   Math.Max( maxColorGrabberOptionsWidth, 
													 hexColorEditorAreaSize.Width
													) +
										   Padding;

			//
			// Set trackbar sizes
			//

			this.alphaTrackBarSize = new Size( trackbarContainerSize.Width, this.trackbarThickness );

            // Both trackbars take the container width and the field trackbarThickness (18), not
            // the local button height of the same name.
            this.hueTrackBarSize = new Size( trackbarContainerSize.Width, this.trackbarThickness );


			//------------------------------------------
			//
			// Calc continuous palette size
			//

			// don't need padding between custom palette and attribute area
			int heightAvailableForContinuousPalette = Padding  +
                                                      this.colorPreviewAreaSize.Height  +
						                              Padding +
                                                      this.hueTrackBarSize.Height  +
						                              Padding ;

			// Side is Padding + preview + Padding + hue trackbar + Padding, plus Padding and the
			// alpha trackbar when allowed; a 47 preview gives 8+47+8+18+8 = 89, or 115 with alpha.
			if ( colorPalette.AllowAlphaResolved )
			{
                heightAvailableForContinuousPalette += (Padding + this.alphaTrackBarSize.Height );
			}

            // The square side also starts the total width, which then adds Padding, the hue
            // trackbar width, Padding, the component area width and Padding.
            this.continuousPaletteSize = new System.Drawing.Size( heightAvailableForContinuousPalette, heightAvailableForContinuousPalette ); 



			//______________________________
			//
			// Now calculate the sizing
			//

			this.totalRequiredSize = System.Drawing.Size.Empty;

			// continuouspalette
			this.totalRequiredSize.Width += this.continuousPaletteSize.Width;
           
			// padding
			this.totalRequiredSize.Width += Padding;

			// trackbar
			this.totalRequiredSize.Width += this.hueTrackBarSize.Width;

			// padding
			this.totalRequiredSize.Width += Padding;
			
			// colorcomponent area
			this.totalRequiredSize.Width += this.colorComponentAreaSize.Width;

			//padding
			this.totalRequiredSize.Width += Padding;
			
			//
			// Now we need to demetermine the height
			//

			this.totalRequiredSize.Height = Math.Max(this.continuousPaletteSize.Height, this.colorComponentAreaSize.Height + 16 );

			// Height is the largest of the palette side, the component area plus 16 and the
			// trackbar container plus 16. Options and custom strip sizes do not enter this total.
			this.totalRequiredSize.Height = Math.Max(this.totalRequiredSize.Height, trackbarContainerSize.Height + 16 );
        }

        /// <summary>
        /// Minimal layout puts the continuous palette, a vertical hue trackbar, the preview with
        /// the hex editor and, when allowed, a vertical alpha trackbar in one row. Component
        /// editor, options button and custom strip sizes are not set here and keep earlier values.
        /// </summary>
        private void VerifyViewStyleMinimal( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
			//
			// Hex color editor area height
			//

			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestData = AppearancePropFlags.FontData;
			colorPalette.ResolveAppearance( ref appearanceData, ref requestData );

			System.Drawing.Font font         = colorPalette.Font;
			System.Drawing.Font fontResolved = font;
			System.Drawing.Font appearanceFont = appearanceData.CreateFont(font);

			if (appearanceFont != null)
				fontResolved = appearanceFont;

			try
			{
				System.Drawing.Graphics g = DrawUtility.GetCachedGraphics( colorPalette );
                // Only the hex editor is measured; its width also fixes the preview size below.
                this.hexColorEditorAreaSize = System.Drawing.Size.Ceiling( DrawUtility.MeasureString( g, "000000000",  fontResolved ) );
			}
			finally
			{
				if (appearanceFont != null)
					appearanceFont.Dispose();
			}

			//
			// Get size of color grabber
			//
			this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;

			//
			// Get size of Swap Button
			//
			this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;

			//
			// Now calc the widths
			//
            int previewSize = this.hexColorEditorAreaSize.Width;
            // The preview is a square as wide as the hex editor.
            this.colorPreviewAreaSize = new System.Drawing.Size( previewSize, previewSize );
                    
            // Column height stacks the preview and the hex editor with three paddings; with a
            // 70x15 hex editor that is 8+70+8+15+8 = 109.
            int height = Padding                                     +
                         this.colorPreviewAreaSize.Height            +
                         Padding                                     +
                         this.hexColorEditorAreaSize.Height          +
                         Padding;

            // A shown grabber adds a gap and its height; a 24-high grabber makes 109 into 141.
            if ( colorPalette.ShowColorGrabberResolved )
                height += Padding + this.colorGrabberSize.Height;


            // The palette is a square matching the column height, and both trackbars stand
            // vertically at that same height.
            this.continuousPaletteSize = new Size( height, height );
			this.alphaTrackBarSize = new Size( this.TrackbarThickness, height );
			this.hueTrackBarSize   = new Size( this.TrackbarThickness, height );

			//---------

			this.totalRequiredSize = System.Drawing.Size.Empty;

			// continuouspalette
			this.totalRequiredSize.Width    += this.continuousPaletteSize.Width;
			// Each block is followed by one Padding; with the 109 example the running width is
			// 109+8, then +18+8, then +70+8, giving 221.
			this.totalRequiredSize.Width    += Padding;

			// hue trackbar
			this.totalRequiredSize.Width    += this.hueTrackBarSize.Width; 
			this.totalRequiredSize.Width    += Padding;

			// preview area
			this.totalRequiredSize.Width    += this.colorPreviewAreaSize.Width;
			this.totalRequiredSize.Width    += Padding;
			
			// alphatrackbar
            if ( colorPalette.AllowAlphaResolved )
            {
                // The alpha trackbar and its gap are added only when alpha is allowed: 221 + 18 +
                // 8 = 247.
                this.totalRequiredSize.Width += this.alphaTrackBarSize.Width;
			    this.totalRequiredSize.Width += Padding;
            }

            //
			// Height
			//

            this.totalRequiredSize.Height = this.continuousPaletteSize.Height;
        }

    }
}
