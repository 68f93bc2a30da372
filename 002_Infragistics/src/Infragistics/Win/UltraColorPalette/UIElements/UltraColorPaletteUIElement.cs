using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraColorPalette.UIElements
{
	/// ------------------------------------------------------------
	/// <summary>
	/// UIElement for an <see cref="UltraColorPalette"/>
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The element pattern introduces a series of specialized UIElement classes.
	/// These UIElements help organize portions of a control's visual presentation 
	/// into independent areas.	
	/// </para>
	/// </remarks>
	/// ------------------------------------------------------------
	/// <seealso cref="ColorPreviewAreaUIElement"/>
	/// <seealso cref="AlphaSliderUIElement"/>
	/// <seealso cref="HueSliderUIElement"/>
	/// <seealso cref="GridPaletteUIElement"/>
	/// <seealso cref="ContinuousPaletteUIElement"/>
	/// <seealso cref="CustomPaletteUIElement"/>
	/// <seealso cref="ColorComponentAreaUIElement"/>
	/// <seealso cref="HexColorEditorAreaUIElement"/>
	/// <seealso cref="ColorGrabberUIElement"/>
	public class UltraColorPaletteUIElement : ControlUIElementBase
	{
		#region Member Variables

		private Infragistics.Win.AppStyling.UIRoleCache roleCache;

		private GridPaletteUIElement gridPaletteUIElement;
		private ContinuousPaletteUIElement continuousPaletteUIElement;
		private HueSliderUIElement hueSliderUIElement;
		private AlphaSliderUIElement alphaSliderUIElement;
		private ColorPreviewAreaUIElement colorPreviewAreaElement;
		private ColorComponentAreaUIElement colorComponentAreaElement;
		private HexColorEditorAreaUIElement hexColorEditorAreaUIElement;
		private ColorGrabberUIElement colorGrabberUIElement;
		private OptionsButtonUIElement optionsButtonUIElement;
		private CustomPaletteUIElement customPaletteUIElement;

		// This is the element within, which has focus currently
		private UIElement elementWithFocus;

		private VersionTracker tabOrderVersion = new VersionTracker( );
		private List<UIElement> childElementsInTabOrder;
		private int currentTabIndex;

		#endregion // Member Variables

		#region Constructor

		/// ------------------------------------------------------------
		/// <summary>
		/// Initializes a new instance of <see cref="UltraColorPaletteUIElement"/> class.
		/// </summary>
		/// <param name="control">The Window Forms control that the UIElement heirachy is attached to.</param>
		/// <param name="ultraControl">The <see cref="IUltraControl"/> Interface for the owning UltraControl.</param>
		/// ------------------------------------------------------------
		public UltraColorPaletteUIElement( System.Windows.Forms.Control control, IUltraControl ultraControl )
			: base( control, ultraControl )
		{
		}

		#endregion // Constructor

		#region Properties

		/// ------------------------------------------------------------
		/// <summary>
		/// Gets the border style of this element.
		/// </summary>
		/// ------------------------------------------------------------
		public override UIElementBorderStyle BorderStyle { get { return this.ColorPalette.BorderStyleResolved; } set { throw new NotSupportedException( ); } }

		/// ------------------------------------------------------------
		/// <summary>
		/// Initializes itself and its child elements with the <see cref="UltraControlBase.ActiveAppearance"/> property
		/// </summary>
		/// <param name="appearance">The <see cref="AppearanceData"/> structure to initialize.</param>
		/// <param name="requestedProps">Flags indicating which values are being requested of an App1earance by an overridden InitAppearance method.</param>
		/// <remarks>
		/// <para class="body">
		/// This method is invoked when an element requests the appearance resolution properties of its associated object, such as the <see cref="Infragistics.Win.Appearance.FontData"/> property
		/// of an <see cref="Infragistics.Win.Appearance"/> object. Flags enumerated by the <see cref="Infragistics.Win.AppearancePropFlags"/> enumerator identify
		/// to the element each set of properties being requested. These flags are used by the Infragistics.Win.UltraWinToolbars.UltraToolbarsManager to optimize resolution performance.  Developers creating derived elements, should override this method to resolve implicit appearance specified at a level
		/// higher in the UI hierarchy.  They can do so by calling the <b>MergeAppearance</b> method on the passed in <b>appearance</b> structure.  The <b>MergeAppearance</b> method will resolve the source appearance with any values already in the destination
		/// appearance.  Please see the MergeAppearance method of the <see cref="Infragistics.Win.AppearanceData"/> structure for more information.
		/// </para>
		/// <para class="body">
		/// If you override the InitAppearance, you must call the base class's method to ensure that any derived UIElements can merge their appearance correctly.
		/// </para>
		/// </remarks>
		/// <seealso cref="AppearanceData"/>
		/// <seealso cref="AppearancePropFlags"/>
		protected override void InitAppearance( ref Infragistics.Win.AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Resolve the Appearance of the control.
			//
			this.ColorPalette.ResolveAppearance( ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // Properties

		#region OnDispose

		/// ------------------------------------------------------------
		/// <summary>
		/// Called when the element is being disposed.
		/// </summary>
		/// ------------------------------------------------------------
		protected override void OnDispose( )
		{
			if ( this.gridPaletteUIElement != null )
			{
				gridPaletteUIElement.Dispose( );
				gridPaletteUIElement = null;
			}
			if ( this.continuousPaletteUIElement != null )
			{
				continuousPaletteUIElement.Dispose( );
				continuousPaletteUIElement = null;
			}
			if ( this.hueSliderUIElement != null )
			{
				hueSliderUIElement.Dispose( );
				hueSliderUIElement = null;
			}
			if ( this.alphaSliderUIElement != null )
			{
				alphaSliderUIElement.Dispose( );
				alphaSliderUIElement = null;
			}
			if ( this.colorComponentAreaElement != null )
			{
				colorComponentAreaElement.Dispose( );
				colorComponentAreaElement = null;
			}
			if ( this.colorPreviewAreaElement != null )
			{
				colorPreviewAreaElement.Dispose( );
				colorPreviewAreaElement = null;
			}
			if ( this.hexColorEditorAreaUIElement != null )
			{
				hexColorEditorAreaUIElement.Dispose( );
				hexColorEditorAreaUIElement = null;
			}
			if ( this.colorGrabberUIElement != null )
			{
				colorGrabberUIElement.Dispose( );
				colorGrabberUIElement = null;
			}
			if ( this.optionsButtonUIElement != null )
			{
				optionsButtonUIElement.Dispose( );
				optionsButtonUIElement = null;
			}
			if ( this.customPaletteUIElement != null )
			{
				customPaletteUIElement.Dispose( );
				customPaletteUIElement = null;
			}

			// The base cleanup runs after the owned children have been disposed.
			base.OnDispose( );
		}

		#endregion // OnDispose

		#region PositionChildElements

		/// ------------------------------------------------------------
		/// <summary>
		/// Method that's called when this UIElement and all of its 
		/// children needs to be positioned.
		/// </summary>
		/// ------------------------------------------------------------
		/// <remarks>
		/// <seealso cref="ControlUIElementBase.PositionChildElements"/>
		/// <seealso cref="Rect"/>
		/// </remarks>
		protected override void PositionChildElements( )
		{
			// Clearing the collection makes every layout pass rebuild the child list from scratch.
			// The child elements themselves live in fields and are reused, so their state survives
			// a relayout; only the membership and the rectangles are redone.
			this.childElementsCollection = null;

			// take all layout cues from the control
			//
			UltraColorPalette colorPalette = this.ColorPalette;

			UltraPaletteInfo paletteInfo = colorPalette.PaletteInfo;
			ColorPaletteMetrics metrics = colorPalette.Metrics;
			Rectangle rectInsideBorders = this.RectInsideBorders;

			// RectInsideBorders can be empty before the element has been given its bounds. When
			// the control already has a size, the layout falls back to the control's bounds moved
			// to the origin, minus the borders, so the children still get real rectangles on the
			// first pass.
			if ( rectInsideBorders.IsEmpty && !colorPalette.Bounds.IsEmpty )
			{
				rectInsideBorders = colorPalette.Bounds;
				rectInsideBorders.Location = Point.Empty;
				rectInsideBorders = Utilities.AdjustRectangleForBorders( this, rectInsideBorders );
			}

			int padding = 8;

			// The counter restarts at zero on every layout. Each SetTabIndex call below hands out
			// the next number, so the order of those calls in a view-style method is the tab
			// order. Moving a block moves its place in the Tab cycle. The preview area is never
			// numbered.
			this.StartTabIndexing( );

			// apply layout logic according to view-style
			//
			switch ( paletteInfo.ViewStyle )
			{
				case ColorPaletteViewStyle.Combined:
					this.PositionChildElementsViewStyleCombined( colorPalette, metrics, rectInsideBorders, padding );
					break;

				case ColorPaletteViewStyle.GridPalette:
					this.PositionChildElementsViewStyleGridPalette( colorPalette, metrics, rectInsideBorders, padding );
					break;

				case ColorPaletteViewStyle.ContinuousPalette:
					this.PositionChildElementsViewStyleContinuousPalette( colorPalette, metrics, rectInsideBorders, padding );
					break;

				case ColorPaletteViewStyle.Compact:
					this.PositionChildElementsViewStyleCompact( colorPalette, metrics, rectInsideBorders, padding );
					break;

				case ColorPaletteViewStyle.Minimal:
					this.PositionChildElementsViewStyleMinimal( colorPalette, metrics, rectInsideBorders, padding );
					break;
			}

			// Call Dirty on tabOrderVersion since new elements may have been added
			// that need to be taken into account for the tab order.
			// 
			this.tabOrderVersion.Dirty( );
		}

		#region PositionChildElementsViewStyleCombined

		/// <summary>
		/// Combined view: the grid palette sits at the left edge, and the continuous palette sits
		/// right after it. The alpha slider goes under the continuous palette and the hue slider to
		/// its right. The preview, hex editor and component editors stack in a column right of the
		/// hue slider. Custom colors, the options button and the color picker share a strip at the
		/// bottom.
		/// </summary>
		private void PositionChildElementsViewStyleCombined( UltraColorPalette colorPalette,
			ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding )
		{
			Rectangle rect = rectInsideBorders;
			rect.Y += padding;

			#region GridPalette

			GridPaletteUIElement gridPalette = this.GridPaletteUIElement;

			// initialize the rect and position the element
			//
			Rectangle gridPaletteRect = rect;

			gridPaletteRect.Size = metrics.GridPaletteSize;

			// Update the remaining Client Area
			//
			rect.X = gridPaletteRect.Right;
			rect.Width -= gridPaletteRect.Width;

			gridPalette.Rect = gridPaletteRect;

			// add the element
			//
			this.ChildElements.Add( gridPalette );

			this.SetTabIndex( gridPaletteUIElement );

			#endregion // GridPalette

			#region Continous Palette

			// initialize the rect and position the element
			//
			Rectangle continuousPaletteRect = rect;
			continuousPaletteRect.Size = colorPalette.Metrics.ContinuousPaletteSize;

			ContinuousPaletteUIElement continuousPalette = this.ContinuousPaletteUIElement;
			continuousPalette.Initialize( this.GetHue( ) );
			continuousPalette.Rect = continuousPaletteRect;

			// add the element
			//
			this.ChildElements.Add( continuousPalette );

			this.SetTabIndex( continuousPaletteUIElement );

			#endregion // Continous Palette

			#region Alpha Slider

			// check for AllowAlpha
			//
			if ( colorPalette.AllowAlphaResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle alphaSliderRect = new Rectangle( continuousPaletteRect.X, continuousPaletteRect.Bottom + padding, metrics.AlphaTrackBarSize.Width, metrics.AlphaTrackBarSize.Height );

				AlphaSliderUIElement trackbarElement = this.AlphaSliderUIElement;
				trackbarElement.Rect = alphaSliderRect;

				// add the element
				//
				this.ChildElements.Add( trackbarElement );

				this.SetTabIndex( alphaSliderUIElement );
			}

			#endregion // Alpha Slider

			#region Hue Trackbar

			// position all elements
			//
			Rectangle hueTrackBarRect = new Rectangle(
				continuousPaletteRect.Right + padding, continuousPaletteRect.Top,
				metrics.HueTrackBarSize.Width, metrics.HueTrackBarSize.Height );


			HueSliderUIElement hueElement = this.HueSliderUIElement;

			hueElement.Rect = hueTrackBarRect;
			this.ChildElements.Add( hueElement );

			this.SetTabIndex( hueSliderUIElement );
			#endregion // Hue Trackbar

			// Update the remaining Client Area
			//
			rect = rectInsideBorders;
			// The right-hand column starts two paddings down, one padding lower than the palettes.
			rect.Y += ( padding * 2 );
			rect.Height -= padding;

			// calculate coordinates for next set of elements
			//
			int hueTrackBarRight = hueTrackBarRect.Right + padding;
			// The column's X is measured from the original left edge. With a hue slider ending at
			// 300 and padding 8, the column starts at rectInsideBorders.X + 308.
			rect.X += hueTrackBarRight;
			rect.Width -= hueTrackBarRight;

			#region Color Preview Area

			// initialize the rect and position the element
			//
			Rectangle colorPreviewAreaRect = rect;

			colorPreviewAreaRect.Size = metrics.ColorPreviewAreaSize;

			ColorPreviewAreaUIElement colorPreviewElement = this.ColorPreviewAreaElement;
			colorPreviewElement.Rect = colorPreviewAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorPreviewElement );

			#endregion // Color Preview Area

			// update the rect again
			//
			rect.Y += ( colorPreviewAreaRect.Height + padding );
			rect.Height -= ( colorPreviewAreaRect.Height + padding );

			#region Hex Color Editor Area

			// initialize the rect and position the element
			//
			Rectangle hexColorEditorAreaRect = rect;

			hexColorEditorAreaRect.Size = metrics.HexColorEditorAreaSize;

			HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
			hexColorEditorElement.Rect = hexColorEditorAreaRect;

			// add the element
			//
			this.ChildElements.Add( hexColorEditorElement );

			// update the rect again
			//
			rect.Y += ( hexColorEditorAreaRect.Height + padding );
			rect.Height -= ( hexColorEditorAreaRect.Height + padding );

			this.SetTabIndex( hexColorEditorElement );

			#endregion // Hex Color Editor Area

			#region Color Component Area

			// initialize the rect and position the element
			//
			Rectangle currentColorComponentAreaRect = rect;
			currentColorComponentAreaRect.Size = metrics.ColorComponentAreaSize;

			ColorComponentAreaUIElement currentColorElement = this.ColorComponentAreaElement;
			currentColorElement.Rect = currentColorComponentAreaRect;

			// add the element
			//
			this.ChildElements.Add( currentColorElement );

			rect.Y += ( currentColorComponentAreaRect.Height + padding );
			rect.Height -= ( currentColorComponentAreaRect.Height + padding );

			this.SetTabIndex( currentColorElement );

			#endregion // Color Component Area

			#region Custom Palette

			Rectangle customPaletteRect = rectInsideBorders;
			customPaletteRect.Height = metrics.CustomPaletteSize.Height;
			// The bottom strip is anchored to the bottom border. Its height equals the custom
			// palette height, whether or not custom colors are shown.
			customPaletteRect.Y = rectInsideBorders.Bottom - customPaletteRect.Height;

			if ( colorPalette.ShowCustomColorsResolved )
			{
				Rectangle customPaletteElementRect = customPaletteRect;
				customPaletteElementRect.Size = metrics.CustomPaletteSize;
				UIElement customPaletteElement = CustomPaletteUIElement;
				customPaletteElement.Rect = customPaletteElementRect;

				// add the element
				//
				this.ChildElements.Add( customPaletteElement );

				this.SetTabIndex( customPaletteElement );
			}

			#endregion // Custom Palette

			// Update the remaining Client Area
			//
			customPaletteRect.Width -= padding;

			#region OptionsButton

			if ( colorPalette.ShowOptionsButtonResolved )
			{
				Rectangle optionsButtonRect = customPaletteRect;

				// calculate position for the options button
				//
				optionsButtonRect.Size = metrics.OptionsButtonSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref optionsButtonRect, customPaletteRect );
				DrawUtility.AdjustVAlign( VAlign.Middle, ref optionsButtonRect, customPaletteRect );

				UIElement optionsButton = this.OptionsButtonUIElement;
				optionsButton.Rect = optionsButtonRect;

				// add the options button
				//
				this.ChildElements.Add( optionsButton );

				// Update the remaining Client Area
				//
				customPaletteRect.Width -= ( optionsButtonRect.Width + padding );

				this.SetTabIndex( optionsButton );
			}

			#endregion // OptionsButton

			#region ColorGrabber

			if ( colorPalette.ShowColorGrabberResolved )
			{
				Rectangle colorGrabberRect = customPaletteRect;

				// calculate rect and position
				//
				colorGrabberRect.Size = metrics.ColorGrabberSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref colorGrabberRect, customPaletteRect );
				DrawUtility.AdjustVAlign( VAlign.Middle, ref colorGrabberRect, customPaletteRect );

				UIElement colorGrabberElement = this.ColorGrabberUIElement;
				colorGrabberElement.Rect = colorGrabberRect;

				// add the element
				//
				this.ChildElements.Add( colorGrabberElement );

				this.SetTabIndex( colorGrabberElement );
			}

			#endregion // ColorGrabber
		}

		#endregion // PositionChildElementsViewStyleCombined

		#region PositionChildElementsViewStyleContinuousPalette

		/// <summary>
		/// Continuous view: the same arrangement as Combined but without the grid palette. The
		/// palettes are inset by one padding from the left and top borders.
		/// </summary>
		private void PositionChildElementsViewStyleContinuousPalette( UltraColorPalette colorPalette,
			ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding )
		{
			Rectangle rect = rectInsideBorders;

			#region Add padding from borders

			// add padding
			//
			rect.X += padding;
			rect.Y += padding;

			#endregion // Add padding from borders

			#region Continuous Palette

			// initialize the rect and position the element
			//
			Rectangle continuousPaletteRect = rect;
			continuousPaletteRect.Size = colorPalette.Metrics.ContinuousPaletteSize;

			ContinuousPaletteUIElement continuousPalette = this.ContinuousPaletteUIElement;
			continuousPalette.Initialize( GetHue( ) );
			continuousPalette.Rect = continuousPaletteRect;

			// add the element
			//
			this.ChildElements.Add( continuousPalette );

			this.SetTabIndex( continuousPaletteUIElement );

			#endregion // Continuous Palette

			#region Alpha Trackbar

			if ( colorPalette.AllowAlphaResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle alphaTrackBarRect = new Rectangle(
					continuousPaletteRect.X, continuousPaletteRect.Bottom + padding,
					metrics.AlphaTrackBarSize.Width, metrics.AlphaTrackBarSize.Height );

				AlphaSliderUIElement alphaTrackBarElement = this.AlphaSliderUIElement;
				alphaTrackBarElement.Rect = alphaTrackBarRect;

				// add the element
				//
				this.ChildElements.Add( alphaTrackBarElement );

				this.SetTabIndex( alphaSliderUIElement );
			}

			#endregion // Alpha Trackbar

			#region Hue Trackbar

			// take out the hue track
			//
			Rectangle hueTrackBarRect = new Rectangle(
				continuousPaletteRect.Right + padding, continuousPaletteRect.Top,
				metrics.HueTrackBarSize.Width, metrics.HueTrackBarSize.Height );

			HueSliderUIElement hueElement = this.HueSliderUIElement;
			hueElement.Rect = hueTrackBarRect;
			this.ChildElements.Add( hueElement );

			this.SetTabIndex( hueSliderUIElement );

			// Update the remaining Client Area
			//
			rect = rectInsideBorders;
			rect.Y += ( padding * 2 );
			rect.Height -= padding;

			// calculate coordinates for next set of elements
			//
			int hueTrackBarRight = hueTrackBarRect.Right + padding;
			rect.X += hueTrackBarRight;
			rect.Width -= hueTrackBarRight;

			#endregion // Hue Trackbar

			#region Color Preview Area

			// initialize the rect and position the element
			//
			Rectangle colorPreviewAreaRect = rect;

			colorPreviewAreaRect.Size = metrics.ColorPreviewAreaSize;

			ColorPreviewAreaUIElement colorPreviewElement = this.ColorPreviewAreaElement;
			colorPreviewElement.Rect = colorPreviewAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorPreviewElement );

			// update the rect again
			//
			rect.Y += ( colorPreviewAreaRect.Height + padding );
			rect.Height -= ( colorPreviewAreaRect.Height + padding );

			#endregion // Color Preview Area

			#region Hex Color Editor Area

			// initialize the rect and position the element
			//
			Rectangle hexColorEditorAreaRect = rect;

			hexColorEditorAreaRect.Size = metrics.HexColorEditorAreaSize;

			HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
			hexColorEditorElement.Rect = hexColorEditorAreaRect;

			// add the element
			//
			this.ChildElements.Add( hexColorEditorElement );

			// update the rect again
			//
			rect.Y += ( hexColorEditorAreaRect.Height + padding );
			rect.Height -= ( hexColorEditorAreaRect.Height + padding );

			this.SetTabIndex( hexColorEditorElement );

			#endregion // Hex Color Editor Area

			#region Color Component Area

			// initialize the rect and position the element
			//
			Rectangle colorComponentAreaRect = rect;
			colorComponentAreaRect.Size = metrics.ColorComponentAreaSize;

			ColorComponentAreaUIElement colorComponentElement = this.ColorComponentAreaElement;
			colorComponentElement.Rect = colorComponentAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorComponentElement );

			// update the rect again
			//
			rect.Y += ( colorComponentAreaRect.Height + padding );
			rect.Height -= ( colorComponentAreaRect.Height + padding );

			this.SetTabIndex( colorComponentElement );

			#endregion // Color Component Area

			#region Custom Color Palette

			Rectangle customPaletteRect = rectInsideBorders;
			customPaletteRect.Height = metrics.CustomPaletteSize.Height;
			customPaletteRect.Y = rectInsideBorders.Bottom - customPaletteRect.Height;

			if ( colorPalette.ShowCustomColorsResolved )
			{
				Rectangle customPaletteElementRect = customPaletteRect;
				customPaletteElementRect.Size = metrics.CustomPaletteSize;
				UIElement customPaletteElement = CustomPaletteUIElement;
				customPaletteElement.Rect = customPaletteElementRect;

				// add the element
				//
				this.ChildElements.Add( customPaletteElement );

				this.SetTabIndex( customPaletteElement );
			}

			#endregion // Custom Color Palette

			// Update the remaining Client Area
			//
			customPaletteRect.Width -= padding;

			#region OptionsButton

			if ( colorPalette.ShowOptionsButtonResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle optionsButtonRect = customPaletteRect;

				optionsButtonRect.Size = metrics.OptionsButtonSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref optionsButtonRect, customPaletteRect );
				DrawUtility.AdjustVAlign( VAlign.Middle, ref optionsButtonRect, customPaletteRect );

				UIElement optionsButton = this.OptionsButtonUIElement;
				optionsButton.Rect = optionsButtonRect;
				this.ChildElements.Add( optionsButton );

				// Update the remaining Client Area
				//
				customPaletteRect.Width -= ( optionsButtonRect.Width + padding );

				this.SetTabIndex( optionsButton );
			}

			#endregion // OptionsButton

			#region ColorGrabber

			if ( colorPalette.ShowColorGrabberResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle colorGrabberRect = customPaletteRect;

				colorGrabberRect.Size = metrics.ColorGrabberSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref colorGrabberRect, customPaletteRect );
				DrawUtility.AdjustVAlign( VAlign.Middle, ref colorGrabberRect, customPaletteRect );

				UIElement colorGrabberElement = this.ColorGrabberUIElement;
				colorGrabberElement.Rect = colorGrabberRect;

				// add the element
				//
				this.ChildElements.Add( colorGrabberElement );

				this.SetTabIndex( colorGrabberElement );
			}

			#endregion // ColorGrabber
		}

		#endregion // PositionChildElementsViewStyleContinuousPalette

		#region PositionChildElementsViewStyleGridPalette

		/// <summary>
		/// Grid view: the preview, hex editor and optional color picker form a top row. The grid
		/// palette goes under the tallest of them, and the custom colors are pinned to the
		/// bottom-left corner.
		/// </summary>
		private void PositionChildElementsViewStyleGridPalette( UltraColorPalette colorPalette,
			ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding )
		{
			Rectangle rect = rectInsideBorders;
			int verticalOffset = 0;
			// Update the remaining Client Area
			//
			rect.Y += padding;
			rect.Height -= padding;

			#region Color Preview Area

			// initialize the rect and position the element
			//
			Rectangle colorPreviewAreaRect = rect;
			colorPreviewAreaRect.X += padding;
			colorPreviewAreaRect.Size = metrics.ColorPreviewAreaSize;

			ColorPreviewAreaUIElement colorPreviewElement = this.ColorPreviewAreaElement;
			colorPreviewElement.Rect = colorPreviewAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorPreviewElement );

			// Update the remaining Client Area
			//
			rect.X += colorPreviewAreaRect.Width + ( padding * 2 );
			rect.Width -= colorPreviewAreaRect.Width + ( padding * 2 );
			// verticalOffset tracks the tallest element in the top row, so the grid starts below
			// all of them.
			verticalOffset = Math.Max( verticalOffset, colorPreviewAreaRect.Height );

			#endregion // Color Preview Area

			#region Hex Color Editor Area

			// initialize the rect and position the element
			//
			Rectangle hexColorEditorRect = rect;
			hexColorEditorRect.Size = metrics.HexColorEditorAreaSize;

			HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
			hexColorEditorElement.Rect = hexColorEditorRect;

			// add the element
			//
			this.ChildElements.Add( hexColorEditorElement );

			// Update the remaining Client Area
			//
			rect.X += hexColorEditorRect.Width + padding;
			rect.Width -= hexColorEditorRect.Width + padding;
			verticalOffset = Math.Max( verticalOffset, hexColorEditorRect.Height );

			this.SetTabIndex( hexColorEditorElement );

			#endregion // Hex Color Editor Area

			#region ColorGrabber

			if ( colorPalette.ShowColorGrabberResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle colorGrabberRect = rect;

				colorGrabberRect.Size = metrics.ColorGrabberSize;
				// The color picker is right-aligned within the remaining row, with one padding
				// before the right edge.
				colorGrabberRect.X = rect.Right - ( colorGrabberRect.Width + padding );

				UIElement colorGrabberElement = this.ColorGrabberUIElement;
				colorGrabberElement.Rect = colorGrabberRect;

				// add the element
				//
				this.ChildElements.Add( colorGrabberElement );

				// Update the remaining Client Area
				//
				verticalOffset = Math.Max( verticalOffset, colorGrabberRect.Height );

				this.SetTabIndex( colorGrabberElement );
			}

			#endregion // ColorGrabber

			// Update the remaining Client Area
			//
			rect = rectInsideBorders;
			rect.Y += verticalOffset;
			rect.Height -= verticalOffset;

			#region GridPalette

			// initialize the rect and position the element
			//
			Rectangle gridPaletteRect = rect;
			gridPaletteRect.Size = metrics.GridPaletteSize;

			GridPaletteUIElement gridPalette = this.GridPaletteUIElement;
			gridPalette.Rect = gridPaletteRect;

			// add the element
			//
			this.ChildElements.Add( gridPalette );

			// Update the remaining Client Area
			//
			rect.Y = gridPaletteRect.Bottom;
			rect.Height -= ( rectInsideBorders.Bottom - gridPaletteRect.Bottom );

			this.SetTabIndex( gridPaletteUIElement );

			#endregion // GridPalette

			#region Custom Palette

			// initialize the rect and position the element
			//
			if ( colorPalette.ShowCustomColorsResolved )
			{
				// The custom palette is positioned against the full inner area rather than the
				// space left under the grid. It can overlap the grid if the control is too short.
				rect = rectInsideBorders;
				Rectangle customPaletteRect = rect;
				customPaletteRect.Size = metrics.CustomPaletteSize;

				DrawUtility.AdjustHAlign( HAlign.Left, ref customPaletteRect, rect );
				DrawUtility.AdjustVAlign( VAlign.Bottom, ref customPaletteRect, rect );

				UIElement customPaletteElement = CustomPaletteUIElement;
				customPaletteElement.Rect = customPaletteRect;

				// add the element
				//
				this.ChildElements.Add( customPaletteElement );

				this.SetTabIndex( customPaletteElement );
			}

			#endregion // Custom Palette
		}

		#endregion // PositionChildElementsViewStyleGridPalette

		#region PositionChildElementsViewStyleCompact

		/// <summary>
		/// Compact view: the continuous palette fills the left side. To its right, a column as wide
		/// as the hue slider holds the preview with the buttons right-aligned at the top, then the
		/// hex editor under the buttons, then the hue and alpha sliders under the preview. The
		/// component editors go right of that column.
		/// </summary>
		private void PositionChildElementsViewStyleCompact( UltraColorPalette colorPalette,
			ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding )
		{
			Rectangle rect = rectInsideBorders;

			#region Continuous Palette

			// initialize the rect and position the element
			//
			Rectangle continuousPaletteRect = rect;
			continuousPaletteRect.Size = colorPalette.Metrics.ContinuousPaletteSize;

			ContinuousPaletteUIElement continuousPalette = this.ContinuousPaletteUIElement;
			continuousPalette.Initialize( GetHue( ) );
			continuousPalette.Rect = continuousPaletteRect;

			// add the element
			//
			this.ChildElements.Add( continuousPalette );

			this.SetTabIndex( this.continuousPaletteUIElement );

			#endregion // Continuous Palette

			// Update the remaining Client Area
			//
			rect.X += continuousPaletteRect.Width + padding;
			rect.Width -= continuousPaletteRect.Width + padding;
			rect.Y += padding;
			rect.Height -= padding;

			#region Color Preview Area

			// initialize the rect and position the element
			//
			Rectangle colorPreviewAreaRect = rect;

			colorPreviewAreaRect.Size = metrics.ColorPreviewAreaSize;

			ColorPreviewAreaUIElement colorPreviewElement = this.ColorPreviewAreaElement;
			colorPreviewElement.Rect = colorPreviewAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorPreviewElement );

			#endregion // Color Preview Area

			Rectangle upperLayoutFreeRect = rect;
			// The middle column is exactly as wide as the hue slider, and the buttons, hex editor
			// and sliders are aligned within that width.
			upperLayoutFreeRect.Width = metrics.HueTrackBarSize.Width;
			Rectangle buttonsLayoutFreeRect = upperLayoutFreeRect;
			int topOffset = upperLayoutFreeRect.Top;

			#region Options Button

			if ( colorPalette.ShowOptionsButtonResolved )
			{
				Rectangle optionsButtonRect = buttonsLayoutFreeRect;

				optionsButtonRect.Size = metrics.OptionsButtonSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref optionsButtonRect, buttonsLayoutFreeRect );
				DrawUtility.AdjustVAlign( VAlign.Top, ref optionsButtonRect, buttonsLayoutFreeRect );

				UIElement optionsButtonElement = this.OptionsButtonUIElement;
				optionsButtonElement.Rect = optionsButtonRect;

				this.ChildElements.Add( optionsButtonElement );

				this.SetTabIndex( optionsButtonElement );

				// topOffset tracks the lowest button's last pixel row (Bottom - 1). A button at Y
				// 8 with height 22 gives 29, so the hex editor goes at 29 + padding = 37.
				topOffset = Math.Max( topOffset, optionsButtonRect.Bottom - 1 );

				// The color picker is placed left of the options button, with one padding between
				// them.
				buttonsLayoutFreeRect.Width -= optionsButtonRect.Width + padding;
			}

			#endregion // Options Button

			#region ColorGrabber

			if ( colorPalette.ShowColorGrabberResolved )
			{
				Rectangle colorGrabberRect = buttonsLayoutFreeRect;

				colorGrabberRect.Size = metrics.ColorGrabberSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref colorGrabberRect, buttonsLayoutFreeRect );
				DrawUtility.AdjustVAlign( VAlign.Top, ref colorGrabberRect, buttonsLayoutFreeRect );

				UIElement colorGrabberElement = this.ColorGrabberUIElement;
				colorGrabberElement.Rect = colorGrabberRect;

				this.ChildElements.Add( colorGrabberElement );

				this.SetTabIndex( colorGrabberElement );

				topOffset = Math.Max( topOffset, colorGrabberRect.Bottom - 1 );
			}

			#endregion // ColorGrabber

			#region Hex Color Editor Area

			Rectangle hexColorEditorRect = upperLayoutFreeRect;
			hexColorEditorRect.Size = metrics.HexColorEditorAreaSize;
			DrawUtility.AdjustHAlign( HAlign.Right, ref hexColorEditorRect, upperLayoutFreeRect );

			hexColorEditorRect.Y = topOffset + padding;

			HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
			hexColorEditorElement.Rect = hexColorEditorRect;

			this.ChildElements.Add( hexColorEditorElement );

			this.SetTabIndex( hexColorEditorElement );

			#endregion // Hex Color Editor Area

			// reset for next set of elements
			//
			upperLayoutFreeRect.Y += colorPreviewAreaRect.Height + padding;
			upperLayoutFreeRect.Height -= colorPreviewAreaRect.Height + padding;

			#region Hue Trackbar

			Rectangle hueTrackBarRect = upperLayoutFreeRect;
			hueTrackBarRect.Size = metrics.HueTrackBarSize;

			HueSliderUIElement hueElement = this.HueSliderUIElement;
			hueElement.Rect = hueTrackBarRect;
			this.ChildElements.Add( hueElement );

			this.SetTabIndex( hueSliderUIElement );

			#endregion // Hue Trackbar

			// The alpha slider starts one padding below the hue slider's last pixel row.
			upperLayoutFreeRect.Y = hueTrackBarRect.Bottom - 1 + padding;

			#region Alpha Trackbar

			if ( colorPalette.AllowAlphaResolved )
			{
				Rectangle alphaTrackBarRect = upperLayoutFreeRect;
				alphaTrackBarRect.Size = metrics.AlphaTrackBarSize;

				AlphaSliderUIElement alphaTrackBarElement = this.AlphaSliderUIElement;
				alphaTrackBarElement.Rect = alphaTrackBarRect;

				// add the element
				//
				this.ChildElements.Add( alphaTrackBarElement );

				this.SetTabIndex( alphaSliderUIElement );
			}

			#endregion // Alpha Trackbar

			#region Color Component Area

			// initialize the rect and position the element
			//
			Rectangle colorComponentAreaRect = RectInsideBorders;
			colorComponentAreaRect.Size = metrics.ColorComponentAreaSize;
			colorComponentAreaRect.Y += padding;

			// The component area sits right of the hue slider, one padding below the top border.
			colorComponentAreaRect.X = hueTrackBarRect.Right + padding;

			// add the color component
			//
			ColorComponentAreaUIElement colorComponentElement = this.ColorComponentAreaElement;
			colorComponentElement.Rect = colorComponentAreaRect;
			this.ChildElements.Add( colorComponentElement );

			this.SetTabIndex( colorComponentElement );

			#endregion // Color Component Area
		}

		#endregion // PositionChildElementsViewStyleCompact

		#region PositionChildElementsViewStyleMinimal

		/// <summary>
		/// Minimal view: the continuous palette, hue slider and optional alpha slider run left to
		/// right. Then the preview and hex editor stack in the remaining column, and the color
		/// picker sits in that column's bottom-right corner.
		/// </summary>
		private void PositionChildElementsViewStyleMinimal( UltraColorPalette colorPalette,
			ColorPaletteMetrics metrics, Rectangle rectInsideBorders, int padding )
		{
			Rectangle rect = rectInsideBorders;

			// Update the remaining Client Area
			//
			rect.Height -= padding;
			// Reserving one padding on the right and bottom keeps the color picker, aligned right
			// and bottom, that far from the borders.
			rect.Width -= padding;

			#region Continuous Palette

			// initialize the rect and position the element
			//
			Rectangle continuousPaletteRect = rect;
			continuousPaletteRect.Size = colorPalette.Metrics.ContinuousPaletteSize;

			ContinuousPaletteUIElement continuousPalette = this.ContinuousPaletteUIElement;
			continuousPalette.Initialize( GetHue( ) );
			continuousPalette.Rect = continuousPaletteRect;

			// add the element
			//
			this.ChildElements.Add( continuousPalette );

			this.SetTabIndex( this.continuousPaletteUIElement );

			#endregion // Continuous Palette

			// Update the remaining Client Area
			//
			rect.X += continuousPaletteRect.Width + padding;
			rect.Width -= continuousPaletteRect.Width + padding;

			#region Hue Trackbar

			Rectangle hueTrackBarRect = rect;
			hueTrackBarRect.Size = metrics.HueTrackBarSize;

			HueSliderUIElement hueElement = this.HueSliderUIElement;
			hueElement.Rect = hueTrackBarRect;
			this.ChildElements.Add( hueElement );

			this.SetTabIndex( hueSliderUIElement );

			// Update the remaining Client Area
			//
			rect.X += hueTrackBarRect.Width + padding;
			rect.Width -= hueTrackBarRect.Width + padding;

			#endregion // Hue Trackbar

			#region Alpha Trackbar

			if ( colorPalette.AllowAlphaResolved )
			{
				Rectangle alphaTrackBarRect = rect;
				alphaTrackBarRect.Size = metrics.AlphaTrackBarSize;

				AlphaSliderUIElement alphaTrackBarElement = this.AlphaSliderUIElement;
				alphaTrackBarElement.Rect = alphaTrackBarRect;

				// add the element
				//
				this.ChildElements.Add( alphaTrackBarElement );

				this.SetTabIndex( alphaSliderUIElement );

				// Update the remaining Client Area
				//
				rect.X += alphaTrackBarRect.Width + padding;
				// When alpha is off, the preview column moves left into the space the alpha slider
				// would have used.
				rect.Width -= alphaTrackBarRect.Width + padding;
			}

			#endregion // Alpha Trackbar

			#region Color Preview Area

			rect.Y += padding;
			rect.Height -= padding;

			// initialize the rect and position the element
			//
			Rectangle colorPreviewAreaRect = rect;

			colorPreviewAreaRect.Size = metrics.ColorPreviewAreaSize;

			ColorPreviewAreaUIElement colorPreviewElement = this.ColorPreviewAreaElement;
			colorPreviewElement.Rect = colorPreviewAreaRect;

			// add the element
			//
			this.ChildElements.Add( colorPreviewElement );

			// Update the remaining Client Area
			//
			rect.Y += colorPreviewAreaRect.Height + padding;
			rect.Height -= colorPreviewAreaRect.Height + padding;

			#endregion // Color Preview Area

			#region Hex Color Editor Area

			// initialize the rect and position the element
			//
			Rectangle hexColorEditorAreaRect = rect;

			hexColorEditorAreaRect.Size = metrics.HexColorEditorAreaSize;

			HexColorEditorAreaUIElement hexColorEditorElement = this.HexColorEditorAreaElement;
			hexColorEditorElement.Rect = hexColorEditorAreaRect;

			// add the element
			//
			this.ChildElements.Add( hexColorEditorElement );

			this.SetTabIndex( hexColorEditorElement );

			// Update the remaining Client Area
			//
			rect.Y += hexColorEditorAreaRect.Height + padding;
			rect.Height -= hexColorEditorAreaRect.Height + padding;

			#endregion // Hex Color Editor Area

			#region ColorGrabber

			if ( colorPalette.ShowColorGrabberResolved )
			{
				// initialize the rect and position the element
				//
				Rectangle colorGrabberRect = rect;
				colorGrabberRect.Size = metrics.ColorGrabberSize;
				DrawUtility.AdjustHAlign( HAlign.Right, ref colorGrabberRect, rect );
				DrawUtility.AdjustVAlign( VAlign.Bottom, ref colorGrabberRect, rect );

				UIElement colorGrabberElement = this.ColorGrabberUIElement;
				colorGrabberElement.Rect = colorGrabberRect;

				// add the element
				//
				this.ChildElements.Add( colorGrabberElement );

				this.SetTabIndex( colorGrabberElement );
			}

			#endregion // ColorGrabber
		}

		#endregion // PositionChildElementsViewStyleMinimal

		#endregion // PositionChildElements

		#region ProcessKeyDown

		/// <summary>
		/// Invoked when a key is being pressed.
		/// </summary>
		/// <param name="e"></param>
		public override void ProcessKeyDown( KeyEventArgs e )
		{
			// Let the base do its part.
			base.ProcessKeyDown( e );

			// Tab is cycled inside the palette only when one of its parts already has focus.
			// Otherwise the key is left to normal processing.
			if ( null != this.elementWithFocus )
			{
				if ( e.KeyCode == Keys.Tab )
				{
					bool forward = !e.Shift;

					// If the focused element is not in the list, IndexOf returns -1. Tab then
					// lands on the first stop, and Shift+Tab computes -2, which wraps to the last
					// stop.
					int index = this.ChildElementsInTabOrder.IndexOf( this.elementWithFocus );

					int newIndex;
					if ( forward )
					{
						// Forward navigation wraps around. With 5 stops, Tab from index 4 gives 5,
						// which becomes 0.
						newIndex = index + 1;

						if ( newIndex >= this.ChildElementsInTabOrder.Count )
							newIndex = 0;
					}
					else
					{
						// Backward navigation wraps the other way. Shift+Tab from index 0 gives
						// -1, which becomes Count - 1.
						newIndex = index - 1;

						if ( newIndex < 0 )
							newIndex = this.ChildElementsInTabOrder.Count - 1;
					}

					UIElement elementToSelect = this.ChildElementsInTabOrder[ newIndex ];

					this.ElementWithFocus = elementToSelect;
					// The key is marked handled so the form does not also move focus to the next
					// control.
					e.Handled = true;
				}
			}
		}

		#endregion // ProcessKeyDown

		#region TerminateCaptureOnLostFocus

		/// <summary>
		/// While the screen color picker holds the mouse capture, losing focus does not end the
		/// capture. Picking a color outside the control would otherwise stop as soon as another
		/// window got focus.
		/// </summary>
		internal override bool TerminateCaptureOnLostFocus { get { return this.ElementWithMouseCapture is ColorGrabberUIElement ? false : base.TerminateCaptureOnLostFocus; } }

		#endregion // TerminateCaptureOnLostFocus

		#region TerminateCaptureOnMouseUp

		/// <summary>
		/// For the same reason, releasing the mouse does not end the color picker's capture. Every
		/// other element keeps the base behavior.
		/// </summary>
		internal override bool TerminateCaptureOnMouseUp { get { return this.ElementWithMouseCapture is ColorGrabberUIElement ? false : base.TerminateCaptureOnMouseUp; } }

		#endregion // TerminateCaptureOnMouseUp

		#region TextRenderingMode

		internal override TextRenderingMode TextRenderingMode
		{
			get
			{
				TextRenderingMode textRenderingMode = base.TextRenderingMode;

				// Default text rendering is resolved to GDI for this control. Any explicit setting
				// is passed through unchanged.
				if ( textRenderingMode == TextRenderingMode.Default )
					return TextRenderingMode.GDI;

				return textRenderingMode;
			}
		}

		#endregion  // TextRenderingMode

		#region UIRole

		/// ------------------------------------------------------------
		/// <summary>
		/// Gets the <see cref="UIRole"/> for this sprite.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <see cref="UIRole"/> specifies the role for setting the appearance of this ui element.
		///  </para>
		///  <see cref="UIRole"/>
		/// </remarks>
		/// ------------------------------------------------------------
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// The role cache is created lazily on the first request and reused afterwards.
				if ( this.roleCache.IsEmpty )
					this.roleCache = new UIRoleCache( this, "UltraColorPalette" );

				return this.roleCache.Role;
			}
		}

		#endregion // UIRole

		#region AlphaSliderUIElement

		private AlphaSliderUIElement AlphaSliderUIElement
		{
			get
			{
				if ( null == this.alphaSliderUIElement )
					this.alphaSliderUIElement = new AlphaSliderUIElement( this );

				return this.alphaSliderUIElement;
			}
		}

		#endregion // AlphaSliderUIElement

		#region ColorComponentAreaElement

		private ColorComponentAreaUIElement ColorComponentAreaElement
		{
			get
			{
				// The component editors depend on which color components the control currently
				// shows. When that set changes, the old area element is disposed and a new one is
				// built, so any state held in the old one is lost.
				ColorComponent[] currentColorComponents = this.ColorPalette.CurrentColorComponents;

				// Use AreSameColorComponents method to decide whether the element has to be recreated.
				//
				if ( this.colorComponentAreaElement == null )
					this.colorComponentAreaElement = new ColorComponentAreaUIElement( this, currentColorComponents );
				else if ( !this.colorComponentAreaElement.AreSameColorComponents( currentColorComponents ) )
				{
					this.colorComponentAreaElement.Dispose( );
					this.colorComponentAreaElement = new ColorComponentAreaUIElement( this, currentColorComponents );
				}

				return this.colorComponentAreaElement;
			}
		}

		#endregion // ColorComponentAreaElement

		#region ColorPreviewAreaElement

		private ColorPreviewAreaUIElement ColorPreviewAreaElement
		{
			get
			{
				if ( null == this.colorPreviewAreaElement )
					this.colorPreviewAreaElement = new ColorPreviewAreaUIElement( this );

				return this.colorPreviewAreaElement;
			}
		}

		#endregion // ColorPreviewAreaElement

		#region ContinuousPaletteUIElement

		private ContinuousPaletteUIElement ContinuousPaletteUIElement
		{
			get
			{
				if ( null == this.continuousPaletteUIElement )
					this.continuousPaletteUIElement = new ContinuousPaletteUIElement( this, this.GetHue( ) );

				return this.continuousPaletteUIElement;
			}
		}

		#endregion // ContinuousPaletteUIElement

		#region ChildElementsInTabOrder

		/// <summary>
		/// Returns the focusable descendant elements sorted in tab order.
		/// </summary>
		private List<UIElement> ChildElementsInTabOrder
		{
			get
			{
				if ( this.childElementsInTabOrder == null )
				{
					// The list is created once and then cleared and refilled on rebuild. The
					// capacity is only a starting hint.
					this.childElementsInTabOrder = new List<UIElement>( this.ChildElements.Count );
				}

				// The list is rebuilt only after a layout has marked the version dirty. Between
				// layouts the cached order is reused, even if focusability changes.
				if ( this.tabOrderVersion.IsDirty )
				{
					this.childElementsInTabOrder.Clear( );

					UltraColorPaletteUIElement.GetAllFocusableDescendantElements( this.childElementsInTabOrder, this );

					this.childElementsInTabOrder.Sort( this.ChildElementTabOrderComparison );

					this.tabOrderVersion.Clean( );
				}

				return this.childElementsInTabOrder;
			}
		}

		/// <summary>
		/// Sorts the focusable elements by their resolved tab index. Elements with equal indexes,
		/// such as an editor and its palette ancestor, compare as equal. List.Sort is not stable,
		/// so their relative order is not guaranteed.
		/// </summary>
		private int ChildElementTabOrderComparison( UIElement element1, UIElement element2 )
		{
			decimal tabIndex1 = GetTabIndex( element1 );
			decimal tabIndex2 = GetTabIndex( element2 );

			return tabIndex1.CompareTo( tabIndex2 );
		}

		#endregion // ChildElementsInTabOrder

		#region OptionsButtonUIElement

		private UIElement OptionsButtonUIElement
		{
			get
			{
				if ( null == this.optionsButtonUIElement )
					this.optionsButtonUIElement = new OptionsButtonUIElement( this );

				return this.optionsButtonUIElement;
			}
		}

		#endregion // OptionsButtonUIElement

		#region CustomPaletteUIElement

		private UIElement CustomPaletteUIElement
		{
			get
			{
				if ( null == this.customPaletteUIElement )
					this.customPaletteUIElement = new CustomPaletteUIElement( this );

				return this.customPaletteUIElement;
			}
		}

		#endregion // CustomPaletteUIElement

		#region ColorGrabberUIElement

		private UIElement ColorGrabberUIElement
		{
			get
			{
				if ( null == this.colorGrabberUIElement )
					this.colorGrabberUIElement = new ColorGrabberUIElement( this );

				return this.colorGrabberUIElement;
			}
		}

		#endregion // ColorGrabberUIElement

		#region GetAllFocusableDescendantElements

		private static void GetAllFocusableDescendantElements( List<UIElement> elementsList,
			UIElement parentElement )
		{
			foreach ( UIElement element in parentElement.ChildElements )
			{
				// Elements with no tab index (-1) are skipped along with their whole subtree.
				// Unnumbered containers, such as the preview area, contribute nothing to Tab
				// navigation.
				if ( -1 == UltraColorPaletteUIElement.GetTabIndex( element ) )
					continue;

				ColorPaletteUIElementBase colorPaletteElement = element as ColorPaletteUIElementBase;

				// A focusable palette part or button is taken as a single stop, and the walk does
				// not descend into it. Embedded editors below are added only when no focusable
				// ancestor has already claimed the branch.
				if ( null != colorPaletteElement && colorPaletteElement.CanTakeFocus )
				{
					elementsList.Add( element );
					continue;
				}

				ColorPaletteButtonUIElementBase buttonElement = element as ColorPaletteButtonUIElementBase;

				if ( null != buttonElement && buttonElement.CanTakeFocus )
				{
					elementsList.Add( element );
					continue;
				}

				EmbeddableUIElementBase embeddableElement = element as EmbeddableUIElementBase;
				if ( null != embeddableElement )
				{
					elementsList.Add( element );
					continue;
				}

				// Children of an unclaimed element are searched recursively, so editors nested
				// inside numbered containers can still become stops.
				UltraColorPaletteUIElement.GetAllFocusableDescendantElements( elementsList, element );
			}
		}

		#endregion // GetAllFocusableDescendantElements

		#region GridPaletteUIElement

		internal GridPaletteUIElement GridPaletteUIElement
		{
			get
			{
				if ( null == this.gridPaletteUIElement )
					this.gridPaletteUIElement = new GridPaletteUIElement( this );

				return this.gridPaletteUIElement;
			}
		}

		#endregion // GridPaletteUIElement

		#region HexColorEditorAreaElement

		private HexColorEditorAreaUIElement HexColorEditorAreaElement
		{
			get
			{
				if ( null == this.hexColorEditorAreaUIElement )
					this.hexColorEditorAreaUIElement = new HexColorEditorAreaUIElement( this );

				return this.hexColorEditorAreaUIElement;
			}
		}

		#endregion // HexColorEditorAreaElement

		#region HueSliderUIElement

		private HueSliderUIElement HueSliderUIElement
		{
			get
			{
				if ( null == this.hueSliderUIElement )
					this.hueSliderUIElement = new HueSliderUIElement( this );

				return this.hueSliderUIElement;
			}
		}

		#endregion // HueSliderUIElement

		#region ColorPalette

		/// ------------------------------------------------------------
		/// <summary>
		/// Gets the <see cref="System.Windows.Forms.Control"/> that was passed 
		/// into the constructor as a <see cref="UltraColorPalette"/>.
		/// </summary>
		/// ------------------------------------------------------------
		internal UltraColorPalette ColorPalette
		{
			get { return this.Control as UltraColorPalette; }
		}

		#endregion // ColorPalette

		#region Element Focusing

		#region ElementWithFocus

		// This is the element within the color palette, which has focus currently
		//
		internal UIElement ElementWithFocus
		{
			get
			{
				return this.elementWithFocus;
			}
			set
			{
				// Assigning the current element again is a no-op. Without this check, an editor
				// would leave and re-enter edit mode, and both elements would be invalidated for
				// nothing.
				if ( value == this.elementWithFocus )
					return;

				if ( null != this.elementWithFocus )
				{
					EmbeddableUIElementBase editorElement = this.elementWithFocus as EmbeddableUIElementBase;
					if ( null != editorElement )
					{
						EmbeddableEditorBase editor = editorElement.Editor;

						// Skip the TrackBar: even if it has an editor, it doesn't support edit mode.
						// 
						if ( !( editor is TrackBarEditor ) && editor.IsInEditMode )
							editor.ExitEditMode( true, true );
					}

					// Both the old and the new focus holder are invalidated so the focus visuals
					// on each are repainted.
					this.elementWithFocus.Invalidate( );
				}

				this.elementWithFocus = value;

				if ( null != this.elementWithFocus )
				{
					this.elementWithFocus.Invalidate( );

					EmbeddableUIElementBase element = this.elementWithFocus as EmbeddableUIElementBase;

					// Focusing an embedded editor puts it straight into edit mode, so Tab lands
					// ready for typing.
					if ( null != element )
						element.Editor.EnterEditMode( element );
				}
			}
		}

		#endregion // ElementWithFocus

		#endregion // Element Focusing

		#region Helper Methods

		#region GetHue

		private short GetHue( )
		{
			UltraColorPalette colorPalette = this.ColorPalette;

			float hue = colorPalette.GetHue( );

			// The hue is rounded up to a whole number for the continuous palette, for example 12.2
			// becomes 13.
			return ( short )Math.Ceiling( hue );
		}

		#endregion // GetHue

		#region Tab Ordering

		#region GetTabIndex
		/// <summary>
		/// Maps an element to the number it sorts by in the tab order. An embedded editor whose
		/// owner is a ColorPaletteEditorOwnerBase takes the TabIndexResolved of its enclosing
		/// ColorPaletteUIElementBase, so an editor sorts with the palette part it belongs to.
		/// Anything else that is not a palette element or button gets -1, which
		/// GetAllFocusableDescendantElements treats as "not in the tab order".
		/// </summary>
		private static decimal GetTabIndex( UIElement element )
		{
			EmbeddableUIElementBase embeddable = element as EmbeddableUIElementBase;
			ColorPaletteEditorOwnerBase editorOwner;
			if ( null != embeddable )
			{
				editorOwner = embeddable.Owner as ColorPaletteEditorOwnerBase;

				if ( null != editorOwner )
					element = element.GetAncestor( typeof( ColorPaletteUIElementBase ) );
			}

			ColorPaletteUIElementBase paletteElement = element as ColorPaletteUIElementBase;

			if ( null != paletteElement )
				return paletteElement.TabIndexResolved;

			ColorPaletteButtonUIElementBase buttonElement = element as ColorPaletteButtonUIElementBase;

			if ( null != buttonElement )
				return buttonElement.TabIndex;

			// return invalid value
			//
			return -1;
		}
		#endregion // GetTabIndex

		#region StartTabIndexing

		private void StartTabIndexing( )
		{
			this.currentTabIndex = 0;
		}

		#endregion // StartTabIndexing

		#region SetTabIndex

		private void SetTabIndex( UIElement element )
		{
			ColorPaletteUIElementBase paletteElement = element as ColorPaletteUIElementBase;

			if ( null != paletteElement )
			{
				paletteElement.TabIndex = this.currentTabIndex++;
				return;
			}

			ColorPaletteButtonUIElementBase buttonElement = element as ColorPaletteButtonUIElementBase;

			if ( null != buttonElement )
			{
				buttonElement.TabIndex = this.currentTabIndex++;
				return;
			}

			EmbeddableUIElementBase embeddable = element as EmbeddableUIElementBase;

			if ( null != embeddable )
			{
				ColorPaletteEditorOwnerBase editorOwner = embeddable.Owner as ColorPaletteEditorOwnerBase;

				if ( null != editorOwner )
					editorOwner.TabIndex = this.currentTabIndex++;
			}
		}

		#endregion // SetTabIndex

		#endregion // Tab Ordering

		#endregion // Helper Methods
	}
}
