/*
 * Supplies one fixed color palette for a theme table nested inside the partial color-table class,
 * by overriding color-array properties declared on its base theme table. Every color lives in a
 * private static array built once by a field initializer. Each override getter returns one of
 * those arrays directly, so there is no instance state, and every instance and every caller
 * receives the very same array objects. Each array here holds one or two colors; what each
 * position means is decided by the rendering code that reads the property. Most overrides are
 * internal, while the five navigation-bar ones are public and carry their own documentation.
 */
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// 
	/// <para class="body">
	/// <see cref="Office2013ColorTable"/> represents the color scheme and color scaling for the Microsoft 2013 Color Theme.
	/// </para>
	/// 
	/// </summary>
	/// <exclude/>
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
		#region Office2013OutlookThemeTable

		internal partial class Office2013OutlookThemeTable : Office2013ThemeTableBase
		{
			#region Private Members

			/// <summary>
			/// Each field below is a separate array, created once before the type's static data is
			/// first read and then handed out by reference from its matching getter. Because the
			/// arrays are shared, storing a new color into an element would change what every later
			/// reader of this table sees. The three-argument FromArgb overload used here always
			/// sets alpha to 255, so this single entry is opaque.
			/// </summary>
			private static Color[] addRemoveHighlight =
				new Color[]
						{
                    Color.FromArgb(212,212,212)
						};

			/// <summary>
			/// Single-entry companion to addRemoveHighlight, with equal red, green and blue of 188
			/// instead of 212, so each channel is 24 lower.
			/// </summary>
			private static Color[] addRemoveOpenHighlight =
				new Color[]
						{
                    Color.FromArgb(188, 188, 188)
						};

			/// <summary>
			/// In every four-argument FromArgb call in this table the first argument is alpha, so a
			/// leading 0xFF makes the entry fully opaque. This Dark array has two entries while its
			/// Light partner below has only one, so the two halves of a pair need not match in
			/// length.
			/// </summary>
			private static Color[] applicationMenu2010ButtonBackColorGradientDark =
				new Color[]
						{
							// BackStage.
							Color.FromArgb( 0xFF, 0xF2, 0xF5, 0xFA ),
							Color.FromArgb( 0xFF, 0xD5, 0xE2, 0xEF )
						};

			/// <summary>
			/// FromArgb(alpha, baseColor) copies White's red, green and blue and applies alpha
			/// 0xFF, so the result is opaque white but not the named White value; because
			/// System.Drawing's Color equality also compares name and state, an == test against
			/// Color.White is false for this entry.
			/// </summary>
			private static Color[] applicationMenu2010ButtonBackColorGradientLight =
				new Color[]
						{
							// BackStage.
							Color.FromArgb( 0xff, Color.White )
						};

			/// <summary>
			/// Same Dark and Light, two-entry layout as the back-color pair above, returned by the
			/// hot-tracked getters instead of the plain back-color getters.
			/// </summary>
			private static Color[] applicationMenu2010ButtonHotTrackedBackColorGradientDark =
				new Color[]
						{
							// HotTracked BackStageNavigation
							Color.FromArgb( 0xFF, 0xD0, 0xD0, 0xD0 ),
							Color.FromArgb( 0xFF, 0xB4, 0xB4, 0xB4 )
						};

			/// <summary>
			/// Light half of the hot-tracked pair; both entries have equal red, green and blue
			/// channels.
			/// </summary>
			private static Color[] applicationMenu2010ButtonHotTrackedBackColorGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE5, 0xE5, 0xE5 ),
							Color.FromArgb( 0xFF, 0xF4, 0xf4, 0xf4 )
						};

			/// <summary>
			/// Pressed-state pair for the same button; the Light values below, E4E4E4 and F4F4F4,
			/// also appear in the separator array that follows.
			/// </summary>
			private static Color[] applicationMenu2010ButtonPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xCC, 0xCC, 0xCC ),
							Color.FromArgb( 0xFF, 0xB2, 0xB2, 0xB2 )
						};

			private static Color[] applicationMenu2010ButtonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE4, 0xE4, 0xE4 ),
							Color.FromArgb( 0xFF, 0xF4, 0xF4, 0xF4 )
						};

			/// <summary>
			/// Holds the same two colors as applicationMenu2010ButtonPressedGradientLight, but as
			/// its own array instance, so editing an element of one leaves the other unchanged.
			/// </summary>
			private static Color[] applicationMenu2010MenuSeparatorForeColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE4, 0xE4, 0xE4 ),
							Color.FromArgb( 0xFF, 0xF4, 0xF4, 0xF4 )
						};

			/// <summary>
			/// Color.Transparent has alpha 0, so whatever is painted beneath shows through. This
			/// one array instance is returned by two getters, the footer light gradient and the
			/// navigation-area background, so an element change here would show up in both.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaBackGroundGradientLight =
				new Color[]
						{
                 // Background: transparent;
                 Color.Transparent 
						};

			/// <summary>
			/// The zero arguments are only the red, green and blue channels; this FromArgb overload
			/// supplies alpha 255, so the color is opaque, not transparent.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemForeColorDisabled =
				new Color[]
						{
                  Color.FromArgb( 0x00, 0x00, 0x00 )  // Black
						};

			/// <summary>
			/// Two entries whose channels differ only in the first red byte (E6 versus E3).
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemHotTrackColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE6, 0xF3, 0xFB ),
							Color.FromArgb( 0xFF, 0xE3, 0xF3, 0xFB )
						};

			/// <summary>
			/// Pressed background for navigation-area items, paired with the hot-track colors
			/// above.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemPressedBackgroundColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x9F, 0xDB, 0xFB ),
							Color.FromArgb( 0xFF, 0x95, 0xd9, 0xfb )
						};

			/// <summary>
			/// Only a Dark half is defined for the selected item in this table; no Light override
			/// for it appears in this class.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaSelectedItemGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xC9, 0xCF, 0xD8 ),
							Color.FromArgb( 0xFF, 0x87, 0x8d, 0x96 )
						};

			/// <summary>
			/// Checked-state button gradient, Dark half; the Light half follows with the same
			/// two-entry length.
			/// </summary>
			private static Color[] buttonCheckedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xB0, 0xC7, 0xE4 ),
							Color.FromArgb( 0xFF, 0xAB, 0xC0, 0xDD )
						};

			private static Color[] buttonCheckedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xD7, 0xE4, 0xF3 ),
							Color.FromArgb( 0xFF, 0xCD, 0xDD, 0xF2 )
						};

			/// <summary>
			/// Single-entry outer border for the highlighted button; buttonHighlightBorderInner
			/// below supplies the matching inner border.
			/// </summary>
			private static Color[] buttonHighlightBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x92, 0xD3, 0xF7 )
						};

			private static Color[] buttonHighlightBorderInner =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA0, 0xDF, 0xFE )
						};

			/// <summary>
			/// Two-entry border for a highlighted and checked button, again with an inner-border
			/// partner right after it.
			/// </summary>
			private static Color[] buttonHighlightCheckedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x1A, 0x55, 0x93 ),
							Color.FromArgb( 0xFF, 0xF4, 0xB6, 0x34 )
						};

			/// <summary>
			/// The second entry is built with FromArgb from White, so like the back-color entry
			/// above it is opaque white that does not compare equal to the named Color.White.
			/// </summary>
			private static Color[] buttonHighlightCheckedBorderInner =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x55, 0x91, 0xD6 ),
							Color.FromArgb( 0xff, Color.White )
						};

			/// <summary>
			/// Highlighted-and-checked gradient, Dark half; its Light partner below shares its
			/// first color, DAE6F2, with editorButtonActiveGradientLight.
			/// </summary>
			private static Color[] buttonHighlightCheckedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA2, 0xC9, 0xEF ),
							Color.FromArgb( 0xFF, 0xFE, 0xD7, 0x7F )
						};

			/// <summary>
			/// Light half of the highlighted-and-checked gradient; the arrays share values but are
			/// separate instances.
			/// </summary>
			private static Color[] buttonHighlightCheckedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xDA, 0xE6, 0xF2 ),
							Color.FromArgb( 0xFF, 0xFF, 0xEC, 0xBD )
						};

			/// <summary>
			/// Highlight gradient, Dark half, with two entries that differ by a few units per
			/// channel.
			/// </summary>
			private static Color[] buttonHighlightGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xB4, 0xDA, 0xFC ),
							Color.FromArgb( 0xFF, 0xAA, 0xd7, 0xfb )
						};

			/// <summary>
			/// Same two colors as galleryPreviewButtonHotTrackedGradientLight and
			/// ribbonCaptionButtonHotTrackedGradientLight; each is its own array, so changing one
			/// palette entry means changing all three fields to keep them alike.
			/// </summary>
			private static Color[] buttonHighlightGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE8, 0xf4, 0xFE ),
							Color.FromArgb( 0xFF, 0xE0, 0xf4, 0xFE )
						};

			/// <summary>
			/// Pressed gradient, Dark half; galleryPreviewButtonPressedGradientDark repeats both
			/// colors, and editorButtonPressedGradientDark repeats the second one, A6C7EA.
			/// </summary>
			private static Color[] buttonPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x8F, 0xBE, 0xE0 ),
							Color.FromArgb( 0xFF, 0xA6, 0xC7, 0xEA )
						};

			/// <summary>
			/// Pressed gradient, Light half; its colors recur in
			/// galleryPreviewButtonPressedGradientLight and
			/// ribbonCaptionButtonPressedGradientLight, and its second entry, C0D0EC, recurs in
			/// editorButtonPressedGradientLight.
			/// </summary>
			private static Color[] buttonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xC8, 0xDC, 0xEE ),
							Color.FromArgb( 0xFF, 0xc0, 0xd0, 0xec )
						};

			/// <summary>
			/// Alpha is written in hex and the channels in decimal; FromArgb takes plain ints, so
			/// both forms mean the same, and each value must lie in 0 to 255 or FromArgb throws
			/// ArgumentException.
			/// </summary>
			private static Color[] contextMenuImageBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xff, 238, 198, 99 )
						};

			/// <summary>
			/// Two-entry border for an active editor button, used with the Dark and Light gradients
			/// that follow.
			/// </summary>
			private static Color[] editorButtonActiveBorder =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xEA, 0xCC, 0x58 ),
							Color.FromArgb( 0xFF, 0x7d, 0xA7, 0xD9 )
						};

			/// <summary>
			/// Active editor button gradient, Dark half; close to, but not equal to,
			/// buttonHighlightCheckedGradientDark.
			/// </summary>
			private static Color[] editorButtonActiveGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA5, 0xCA, 0xEC ),
							Color.FromArgb( 0xFF, 0xFE, 0xD8, 0x82 )
						};

			private static Color[] editorButtonActiveGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xdA, 0xe6, 0xF2 ),
							Color.FromArgb( 0xFF, 0xFF, 0xED, 0xC3 )
						};

			/// <summary>
			/// Pressed editor button, Dark half; only the second entry matches the plain pressed
			/// button gradient.
			/// </summary>
			private static Color[] editorButtonPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xF5, 0xAA, 0x90 ),
							Color.FromArgb( 0xFF, 0xA6, 0xC7, 0xEA )
						};

			/// <summary>
			/// Pressed editor button, Light half; again only the second entry is shared with
			/// buttonPressedGradientLight.
			/// </summary>
			private static Color[] editorButtonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFE, 0xD1, 0x8E ),
							Color.FromArgb( 0xFF, 0xc0, 0xd0, 0xec )
						};

			/// <summary>
			/// Two grey entries for the floating toolbar caption text, each with equal channels
			/// (0x64 and 0x7A).
			/// </summary>
			private static Color[] floatingToolbarCaptionText =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x64, 0x64, 0x64 ),
							Color.FromArgb( 0xFF, 0x7a, 0x7a, 0x7a )
						};

			/// <summary>
			/// Gallery preview button group: border, Dark and Light arrays for the hot-tracked
			/// state, then the same three for the pressed state.
			/// </summary>
			private static Color[] galleryPreviewButtonHotTrackedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x91, 0x9d, 0xab ),
							Color.FromArgb( 0xFF, 0xea, 0xeb, 0xef )
						};

			private static Color[] galleryPreviewButtonHotTrackedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xF0, 0xF0, 0xF0 ),
							Color.FromArgb( 0xFF, 0xE3, 0xE3, 0xE3 )
						};

			private static Color[] galleryPreviewButtonHotTrackedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xe8, 0xf4, 0xfe ),
							Color.FromArgb( 0xFF, 0xe0, 0xf4, 0xfe )
						};

			/// <summary>
			/// Pressed-state border, with two entries just as the hot-tracked border above has.
			/// </summary>
			private static Color[] galleryPreviewButtonPressedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x6b, 0x7f, 0x9e ),
							Color.FromArgb( 0xFF, 0xd6, 0xda, 0xe2 )
						};

			private static Color[] galleryPreviewButtonPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x8f, 0xbe, 0xe0 ),
							Color.FromArgb( 0xFF, 0xa6, 0xc7, 0xea )
						};

			private static Color[] galleryPreviewButtonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xc8, 0xdc, 0xee ),
							Color.FromArgb( 0xFF, 0xc0, 0xd0, 0xec )
						};

			/// <summary>
			/// Not-pressed highlight gradient, Dark half, returned by
			/// HighlightNotPressedGradientDark.
			/// </summary>
			private static Color[] highlightNotPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xe9, 0xec, 0xf1 ),
							Color.FromArgb( 0xFF, 0xc6, 0xcf, 0xdc )
						};

			/// <summary>
			/// Here the first entry is the named Color.White itself, unlike the FromArgb-built
			/// white entries above, so it does compare equal to Color.White.
			/// </summary>
			private static Color[] highlightNotPressedGradientLight =
				new Color[]
						{
							Color.White,
							Color.FromArgb( 0xFF, 0xe3, 0xe5, 0xe8 )
						};

			/// <summary>
			/// Same single color as the first entry of highlightTaskPaneScrollButton, stored
			/// separately.
			/// </summary>
			private static Color[] highlightNotPressedTaskPaneNavigationAreaButton =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xB6, 0xDF, 0xF3 )
						};

			private static Color[] highlightPopupMenuItem =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xa6, 0xd1, 0xf7 )
						};

			/// <summary>
			/// Pressed highlight gradient, Dark half, with its Light partner directly below.
			/// </summary>
			private static Color[] highlightPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x95, 0xb6, 0xd8 ),
							Color.FromArgb( 0xFF, 0xaa, 0xc9, 0xec )
						};

			private static Color[] highlightPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xc8, 0xd8, 0xe7 ),
							Color.FromArgb( 0xFF, 0xc2, 0xd9, 0xf1 )
						};

			private static Color[] highlightPressedTaskPaneNavigationAreaButton =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xAA, 0xD0, 0xF2 )
						};

			/// <summary>
			/// Same color as roundedFormBorderOuter, kept as a separate single-entry array.
			/// </summary>
			private static Color[] highlightQuickCustomizeFloating =
				new Color[]
						{
							Color.FromArgb( 0xff, 0x3e, 0x6e, 0xa0 )
						};

			/// <summary>
			/// Dark half has two entries while highlightQuickCustomizeGradientLight has one,
			/// matching the open-state pair further down.
			/// </summary>
			private static Color[] highlightQuickCustomizeGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xAF, 0xD7, 0xF7 ),
							Color.FromArgb( 0xFF, 0xb7, 0xd9, 0xf1 )
						};

			private static Color[] highlightQuickCustomizeGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xff, 0xc9, 0xe4, 0xfc )
						};

			/// <summary>
			/// Two-entry scroll button fill; the single-entry border for the same button follows.
			/// </summary>
			private static Color[] highlightTaskPaneScrollButton =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xB6, 0xDF, 0xF3 ),
							Color.FromArgb( 0xFF, 0x9B, 0xC5, 0xE9 )
						};

			private static Color[] highlightTaskPaneScrollButtonBorder =
				new Color[]
						{
							Color.FromArgb( 0xff, 0x4e, 0x81, 0xb0 )
						};

			private static Color[] menuItemBackColor =
				new Color[]
						{
							// Menu background color.
							Color.FromArgb( 0xFF, 0xf0, 0xf0, 0xf0 ),

							// Menu icon background color.
							Color.FromArgb( 0xFF, 0xe9, 0xeb, 0xee )
						};

			/// <summary>
			/// Pager button group: hot-tracked border and gradients, then pressed border and
			/// gradients, each with two entries.
			/// </summary>
			private static Color[] pagerButtonHotTrackedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xe2, 0xab, 0x44 ),
							Color.FromArgb( 0xFF, 0x6b, 0x7f, 0x9e )
						};

			private static Color[] pagerButtonHotTrackedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFC, 0xE9, 0xBD ),
							Color.FromArgb( 0xFF, 0xAC, 0xCC, 0xF1 )
						};

			private static Color[] pagerButtonHotTrackedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFF, 0xEF, 0xCB ),
							Color.FromArgb( 0xFF, 0xDC, 0xE8, 0xF6 )
						};

			private static Color[] pagerButtonPressedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x84, 0xa2, 0xcf ),
							Color.FromArgb( 0xFF, 0xe2, 0xab, 0x44 )
						};

			/// <summary>
			/// Same two colors as popupGalleryItemSelectedGradientDark and
			/// popupMenuToolOpenGradientDark; all three are distinct arrays with identical
			/// contents.
			/// </summary>
			private static Color[] pagerButtonPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA9, 0xB2, 0xC3 ),
							Color.FromArgb( 0xFF, 0xFE, 0xD5, 0x7F )
						};

			/// <summary>
			/// Same two colors as popupGalleryItemSelectedGradientLight and
			/// popupMenuToolOpenGradientLight, again as separate instances.
			/// </summary>
			private static Color[] pagerButtonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x88, 0x92, 0xA3 ),
							Color.FromArgb( 0xFF, 0xFF, 0xEB, 0xBB )
						};

			/// <summary>
			/// Popup gallery item group: hot-tracked, hot-tracked-and-selected, pressed and
			/// selected states, each with Dark and Light arrays of two entries.
			/// </summary>
			private static Color[] popupGalleryItemHotTrackedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFC, 0xE9, 0xBE ),
							Color.FromArgb( 0xFF, 0xFE, 0xDB, 0x93 )
						};

			private static Color[] popupGalleryItemHotTrackedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFF, 0xF0, 0xCF ),
							Color.FromArgb( 0xFF, 0xFF, 0xE8, 0xB1 )
						};

			/// <summary>
			/// The only border defined for a popup gallery item in this table, a single opaque
			/// color.
			/// </summary>
			private static Color[] popupGalleryItemHotTrackedSelectedBorderColor =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xF3, 0xA9, 0x4E )
						};

			private static Color[] popupGalleryItemHotTrackedSelectedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xEF, 0xF3, 0xF7 ),
							Color.FromArgb( 0xFF, 0xF5, 0xF5, 0xF5 )
						};

			private static Color[] popupGalleryItemHotTrackedSelectedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFF, 0xEC, 0xCD ),
							Color.FromArgb( 0xFF, 0xFF, 0xEB, 0xC6 )
						};

			private static Color[] popupGalleryItemPressedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xF5, 0xCF, 0x93 ),
							Color.FromArgb( 0xFF, 0xFE, 0xD1, 0x77 )
						};

			private static Color[] popupGalleryItemPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xFE, 0xE7, 0xBC ),
							Color.FromArgb( 0xFF, 0xFE, 0xE1, 0xAC )
						};

			private static Color[] popupGalleryItemSelectedGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA9, 0xB2, 0xC3 ),
							Color.FromArgb( 0xFF, 0xFE, 0xD5, 0x7F )
						};

			private static Color[] popupGalleryItemSelectedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x88, 0x92, 0xA3 ),
							Color.FromArgb( 0xFF, 0xFF, 0xEB, 0xBB )
						};

			/// <summary>
			/// Open-state gradient for a popup menu tool, Dark half; identical in content to the
			/// pager pressed and gallery selected Dark arrays above.
			/// </summary>
			private static Color[] popupMenuToolOpenGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xA9, 0xB2, 0xC3 ),
							Color.FromArgb( 0xFF, 0xFE, 0xD5, 0x7F )
						};

			private static Color[] popupMenuToolOpenGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0x88, 0x92, 0xA3 ),
							Color.FromArgb( 0xFF, 0xFF, 0xEB, 0xBB )
						};

			/// <summary>
			/// Open floating quick-customize color, a single entry that is separate from the
			/// highlighted floating color above.
			/// </summary>
			private static Color[] quickCustomizeOpenFloating =
				new Color[]
						{
							Color.FromArgb( 0xff, 0x0f, 0x46, 0x80 )
						};

			/// <summary>
			/// Open-state gradient, Dark half with two entries; its Light half below has just one.
			/// </summary>
			private static Color[] quickCustomizeOpenGradientDark =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xCA, 0xE0, 0xF2 ),
							Color.FromArgb( 0xFF, 0x78, 0x9f, 0xce )
						};

			private static Color[] quickCustomizeOpenGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xff, 0xdb, 0xec, 0xf9 )
						};

			/// <summary>
			/// Only Light halves are supplied for ribbon caption buttons in this table; both repeat
			/// the plain button highlight and pressed Light colors.
			/// </summary>
			private static Color[] ribbonCaptionButtonHotTrackedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xE8, 0xF4, 0xFE ),
							Color.FromArgb( 0xFF, 0xE0, 0xF4, 0xFE )
						};

			private static Color[] ribbonCaptionButtonPressedGradientLight =
				new Color[]
						{
							Color.FromArgb( 0xFF, 0xC8, 0xDC, 0xEE ),
							Color.FromArgb( 0xFF, 0xC0, 0xD0, 0xEC )
						};

			/// <summary>
			/// Outer border of the rounded form; same color as highlightQuickCustomizeFloating.
			/// </summary>
			private static Color[] roundedFormBorderOuter =
				new Color[]
						{
							Color.FromArgb( 0xff, 0x3e, 0x6e, 0xa0 )
						};

			/// <summary>
			/// Three-argument FromArgb with zeros gives opaque black, since alpha is fixed at 255
			/// by this overload.
			/// </summary>
			private static Color[] roundedFormBorderInner =
				new Color[]
						{
              Color.FromArgb( 0x0, 0x0, 0x0 )
						};

			private static Color[] selectedTabForeColor =
				new Color[]
						{
							// We need darker text when tab background is lighter.
							Color.FromArgb( 0xff, 0x1b, 0x40, 0x80 )
						};

			/// <summary>
			/// Written with the fully qualified System.Drawing.Color, which is the same type as
			/// Color under the using directive; its value matches
			/// officeNavBarItemHotTrackedForeColor, though the two are separate arrays.
			/// </summary>
			private static System.Drawing.Color[] officeNavBarItemSelectedForeColor = 
				new System.Drawing.Color[]
						{
							Color.FromArgb( 0xff, 0x1e, 0x39, 0x5b )
						};

			private static System.Drawing.Color[] officeNavBarItemHotTrackedForeColor = 
				new System.Drawing.Color[]
						{
							Color.FromArgb( 0xff, 0x1e, 0x39, 0x5b )
						};

			/// <summary>
			/// Same color as officeNavBarHotTrackedMenuItemBackColor, stored in its own array.
			/// </summary>
			private static System.Drawing.Color[] officeNavBarPeekBorderColor =
				new System.Drawing.Color[]
						{
							Color.FromArgb( 0xff, 0x8c, 0xbd, 0xf2 )
						};

			private static System.Drawing.Color[] officeNavBarHotTrackedMenuItemBackColor =
				new System.Drawing.Color[]
						{
							Color.FromArgb( 0xff, 0x8c, 0xbd, 0xf2 )
						};

			/// <summary>
			/// Second background color for navigation-bar menu items, returned by the property
			/// whose name ends in 2.
			/// </summary>
			private static System.Drawing.Color[] officeNavBarHotTrackedMenuItemBackColor2 =
				new System.Drawing.Color[]
						{
							Color.FromArgb( 0xff, 0xf5, 0xf7, 0xfa )
						};

			#endregion Private Members

			#region Overrides

      /// <summary>
      /// Returns the shared static array itself, not a copy, so the getter allocates nothing; since
      /// no assignment to the field appears here, it yields the array built by the initializer.
      /// </summary>
      internal override Color[] AddRemoveHighlight
      {
        get
        {
          return Office2013OutlookThemeTable.addRemoveHighlight;
        }
      }

		  /// <summary>
		  /// Same pattern as AddRemoveHighlight: one shared single-entry array per call.
		  /// </summary>
		  internal override Color[] AddRemoveOpenHighlight
			{
				get
				{
					return Office2013OutlookThemeTable.addRemoveOpenHighlight;
				}
			}

			/// <summary>
			/// Every getter in this region qualifies the field with the nested type's name; this is
			/// a style choice, since the fields are static either way.
			/// </summary>
			internal override Color[] FloatingToolbarCaptionText
			{
				get
				{
					return Office2013OutlookThemeTable.floatingToolbarCaptionText;
				}
			}

			/// <summary>
			/// Dark and Light getters are separate overrides; a caller that needs both reads two
			/// properties and gets two distinct arrays.
			/// </summary>
			internal override Color[] HighlightNotPressedGradientDark
			{
				get
				{
					return Office2013OutlookThemeTable.highlightNotPressedGradientDark;
				}
			}

			internal override Color[] HighlightNotPressedGradientLight
			{
				get
				{
					return Office2013OutlookThemeTable.highlightNotPressedGradientLight;
				}
			}

			internal override Color[] HighlightNotPressedTaskPaneNavigationAreaButton
			{
				get
				{
					return Office2013OutlookThemeTable.highlightNotPressedTaskPaneNavigationAreaButton;
				}
			}

			internal override Color[] HighlightPopupMenuItem
			{
				get
				{
					return Office2013OutlookThemeTable.highlightPopupMenuItem;
				}
			}

			internal override Color[] HighlightPressedGradientDark
			{
				get
				{
					return Office2013OutlookThemeTable.highlightPressedGradientDark;
				}
			}

			internal override Color[] HighlightPressedGradientLight
			{
				get
				{
					return Office2013OutlookThemeTable.highlightPressedGradientLight;
				}
			}

			internal override Color[] HighlightPressedTaskPaneNavigationAreaButton
			{
				get
				{
					return Office2013OutlookThemeTable.highlightPressedTaskPaneNavigationAreaButton;
				}
			}

			internal override Color[] HighlightQuickCustomizeFloating
			{
				get
				{
					return Office2013OutlookThemeTable.highlightQuickCustomizeFloating;
				}
			}

			internal override Color[] HighlightQuickCustomizeGradientDark
			{
				get
				{
					return Office2013OutlookThemeTable.highlightQuickCustomizeGradientDark;
				}
			}

			internal override Color[] HighlightQuickCustomizeGradientLight
			{
				get
				{
					return Office2013OutlookThemeTable.highlightQuickCustomizeGradientLight;
				}
			}

			internal override Color[] HighlightTaskPaneScrollButton
			{
				get
				{
					return Office2013OutlookThemeTable.highlightTaskPaneScrollButton;
				}
			}

			internal override Color[] HighlightTaskPaneScrollButtonBorder
			{
				get
				{
					return Office2013OutlookThemeTable.highlightTaskPaneScrollButtonBorder;
				}
			}

			/// <summary>
			/// The returned array shares its contents, but not its instance, with the pager pressed
			/// and gallery selected Dark getters.
			/// </summary>
			internal override Color[] PopupMenuToolOpenGradientDark
			{
				get
				{
					return Office2013OutlookThemeTable.popupMenuToolOpenGradientDark;
				}
			}

			internal override Color[] PopupMenuToolOpenGradientLight
			{
				get
				{
					return Office2013OutlookThemeTable.popupMenuToolOpenGradientLight;
				}
			}

			/// <summary>
			/// Single-entry array; readers expecting two colors from this property would find only
			/// index 0 here.
			/// </summary>
			internal override Color[] QuickCustomizeOpenFloating
			{
				get
				{
					return Office2013OutlookThemeTable.quickCustomizeOpenFloating;
				}
			}

			internal override Color[] QuickCustomizeOpenGradientDark
			{
				get
				{
					return Office2013OutlookThemeTable.quickCustomizeOpenGradientDark;
				}
			}

			internal override Color[] QuickCustomizeOpenGradientLight
			{
				get
				{
					return Office2013OutlookThemeTable.quickCustomizeOpenGradientLight;
				}
			}

			/// <summary>
			/// Gets the foreground color element of a <see cref="OfficeNavigationBarItemAppearance"/> when an item is active, but not selected.
			/// </summary>
			public override Color[] OfficeNavBarItemSelectedForeColor
			{
				// Public override returning the shared array; its contents equal those of
				// OfficeNavBarItemHotTrackedForeColor, but the instance is different.
				get { return officeNavBarItemSelectedForeColor; }
			}

			/// <summary>
			/// Gets the foreground color element of a <see cref="OfficeNavigationBarItemAppearance"/> when an item is hot tracked. 
			/// </summary>
			public override Color[] OfficeNavBarItemHotTrackedForeColor
			{
				get { return officeNavBarItemHotTrackedForeColor; }
			}

			/// <summary>
			/// Gets the border color element of a <see cref="OfficeNavigationBarItemAppearance"/> when it is drawn peeking over another pane.
			/// </summary>
			public override Color[] OfficeNavBarPeekBorderColor
			{
				// Returns an array whose single color also backs
				// OfficeNavBarHotTrackedMenuItemBackColor.
				get { return officeNavBarPeekBorderColor; }
			}

			/// <summary>
			/// Gets the background color of an item a <see cref="PopupMenu"/>  that is rendering over the <see cref="OfficeNavigationBar"/> and that item is hot tracked.
			/// </summary>
			public override Color[] OfficeNavBarHotTrackedMenuItemBackColor
			{
				get { return officeNavBarHotTrackedMenuItemBackColor; }
			}

      /// <summary>
      /// Gets the background color of an item a <see cref="PopupMenu"/>  that is rendering over the <see cref="OfficeNavigationBar"/>.
      /// </summary>
      /// <exclude/>
			public override Color[] OfficeNavBarHotTrackedMenuItemBackColor2
			{
				// Returns the single-entry array built from F5F7FA.
				get { return officeNavBarHotTrackedMenuItemBackColor2; }
			}

			#endregion Overrides

			#region RibbonBoggled Theme Element Resources

      #region Footer

      /// <summary>
      /// Returns the navigation-area background array, not an array of its own, so the footer and
      /// the navigation area always get the same transparent instance.
      /// </summary>
      internal override Color[] ApplicationMenu2010FooterGradientLight
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaBackGroundGradientLight; }
      }

      #endregion Footer

      #region Button

      internal override Color[] ApplicationMenu2010ButtonBackColorGradientDark
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonBackColorGradientDark; }
      }

      internal override Color[] ApplicationMenu2010ButtonBackColorGradientLight
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonBackColorGradientLight; }
      }

      internal override Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientDark
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonHotTrackedBackColorGradientDark; }
      }

      internal override Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientLight
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonHotTrackedBackColorGradientLight; }
      }

      /// <summary>
      /// The separator colors come from their own field even though they equal the pressed Light
      /// colors.
      /// </summary>
      internal override Color[] ApplicationMenu2010MenuSeparatorForeColor
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010MenuSeparatorForeColor; }
      }

      internal override Color[] ApplicationMenu2010NavigationAreaSelectedItemGradientDark
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaSelectedItemGradientDark; }
      }

      internal override Color[] ApplicationMenu2010NavigationAreaItemPressedBackgroundColor
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaItemPressedBackgroundColor; }
      }

      /// <summary>
      /// Same instance as ApplicationMenu2010FooterGradientLight returns.
      /// </summary>
      internal override Color[] ApplicationMenu2010NavigationAreaBackGroundGradientLight
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaBackGroundGradientLight; }
      }

      internal override Color[] ApplicationMenu2010NavigationAreaItemHotTrackColor
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaItemHotTrackColor; }
      }

      internal override Color[] ApplicationMenu2010ButtonPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonPressedGradientDark; }
      }

      internal override Color[] ApplicationMenu2010ButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010ButtonPressedGradientLight; }
      }

      /// <summary>
      /// Yields the opaque black single entry.
      /// </summary>
      internal override Color[] ApplicationMenu2010NavigationAreaItemForeColorDisabled
      {
        get { return Office2013OutlookThemeTable.applicationMenu2010NavigationAreaItemForeColorDisabled; }
      }

      internal override Color[] ButtonCheckedGradientDark
      {
        get { return Office2013OutlookThemeTable.buttonCheckedGradientDark; }
      }

      internal override Color[] ButtonCheckedGradientLight
      {
        get { return Office2013OutlookThemeTable.buttonCheckedGradientLight; }
      }

      /// <summary>
      /// Outer highlight border; ButtonHighlightBorderInner below returns a separate single-entry
      /// array.
      /// </summary>
      internal override Color[] ButtonHighlightBorderColor
      {
        get { return Office2013OutlookThemeTable.buttonHighlightBorderColor; }
      }

      internal override Color[] ButtonHighlightBorderInner
      {
        get { return Office2013OutlookThemeTable.buttonHighlightBorderInner; }
      }

      internal override Color[] ButtonHighlightCheckedBorderColor
      {
        get { return Office2013OutlookThemeTable.buttonHighlightCheckedBorderColor; }
      }

      internal override Color[] ButtonHighlightCheckedBorderInner
      {
        get { return Office2013OutlookThemeTable.buttonHighlightCheckedBorderInner; }
      }

      internal override Color[] ButtonHighlightCheckedGradientDark
      {
        get { return Office2013OutlookThemeTable.buttonHighlightCheckedGradientDark; }
      }

      internal override Color[] ButtonHighlightCheckedGradientLight
      {
        get { return Office2013OutlookThemeTable.buttonHighlightCheckedGradientLight; }
      }

      internal override Color[] ButtonHighlightGradientDark
      {
        get { return Office2013OutlookThemeTable.buttonHighlightGradientDark; }
      }

      internal override Color[] ButtonHighlightGradientLight
      {
        get { return Office2013OutlookThemeTable.buttonHighlightGradientLight; }
      }

      internal override Color[] ButtonPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.buttonPressedGradientDark; }
      }

      internal override Color[] ButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.buttonPressedGradientLight; }
      }

      #endregion Button

      #region ContextMenu

      /// <summary>
      /// Returns the single entry written with decimal channel values.
      /// </summary>
      internal override Color[] ContextMenuImageBorderColor
      {
        get { return Office2013OutlookThemeTable.contextMenuImageBorderColor; }
      }

      #endregion ContextMenu

      #region Editor Button

      internal override Color[] EditorButtonActiveBorder
      {
        get { return Office2013OutlookThemeTable.editorButtonActiveBorder; }
      }

      internal override Color[] EditorButtonActiveGradientDark
      {
        get { return Office2013OutlookThemeTable.editorButtonActiveGradientDark; }
      }

      internal override Color[] EditorButtonActiveGradientLight
      {
        get { return Office2013OutlookThemeTable.editorButtonActiveGradientLight; }
      }

      internal override Color[] EditorButtonPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.editorButtonPressedGradientDark; }
      }

      internal override Color[] EditorButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.editorButtonPressedGradientLight; }
      }

      #endregion Editor Button

      #region Gallery Preview Button

      internal override Color[] GalleryPreviewButtonHotTrackedBorderColor
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonHotTrackedBorderColor; }
      }

      internal override Color[] GalleryPreviewButtonHotTrackedGradientDark
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonHotTrackedGradientDark; }
      }

      internal override Color[] GalleryPreviewButtonHotTrackedGradientLight
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonHotTrackedGradientLight; }
      }

      internal override Color[] GalleryPreviewButtonPressedBorderColor
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonPressedBorderColor; }
      }

      internal override Color[] GalleryPreviewButtonPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonPressedGradientDark; }
      }

      internal override Color[] GalleryPreviewButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.galleryPreviewButtonPressedGradientLight; }
      }

      #endregion Gallery Preview Button

      #region MenuItem

      /// <summary>
      /// The two entries keep the order given in the field, background first and icon area second.
      /// </summary>
      internal override Color[] MenuItemBackColor
      {
        get { return Office2013OutlookThemeTable.menuItemBackColor; }
      }

      #endregion MenuItem

      #region Pager Button

      /// <summary>
      /// Pager getters return the six pager arrays unchanged, one per state and part.
      /// </summary>
      internal override Color[] PagerButtonHotTrackedBorderColor
      {
        get { return Office2013OutlookThemeTable.pagerButtonHotTrackedBorderColor; }
      }

      internal override Color[] PagerButtonHotTrackedGradientDark
      {
        get { return Office2013OutlookThemeTable.pagerButtonHotTrackedGradientDark; }
      }

      internal override Color[] PagerButtonHotTrackedGradientLight
      {
        get { return Office2013OutlookThemeTable.pagerButtonHotTrackedGradientLight; }
      }

      internal override Color[] PagerButtonPressedBorderColor
      {
        get { return Office2013OutlookThemeTable.pagerButtonPressedBorderColor; }
      }

      internal override Color[] PagerButtonPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.pagerButtonPressedGradientDark; }
      }

      internal override Color[] PagerButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.pagerButtonPressedGradientLight; }
      }

      #endregion Pager Button

      #region Popup Gallery Item

      internal override Color[] PopupGalleryItemHotTrackedGradientDark
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemHotTrackedGradientDark; }
      }

      internal override Color[] PopupGalleryItemHotTrackedGradientLight
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemHotTrackedGradientLight; }
      }

      /// <summary>
      /// Only border getter in the popup gallery group; it returns one color.
      /// </summary>
      internal override Color[] PopupGalleryItemHotTrackedSelectedBorderColor
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemHotTrackedSelectedBorderColor; }
      }

      internal override Color[] PopupGalleryItemHotTrackedSelectedGradientDark
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemHotTrackedSelectedGradientDark; }
      }

      internal override Color[] PopupGalleryItemHotTrackedSelectedGradientLight
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemHotTrackedSelectedGradientLight; }
      }

      internal override Color[] PopupGalleryItemPressedGradientDark
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemPressedGradientDark; }
      }

      internal override Color[] PopupGalleryItemPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemPressedGradientLight; }
      }

      internal override Color[] PopupGalleryItemSelectedGradientDark
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemSelectedGradientDark; }
      }

      internal override Color[] PopupGalleryItemSelectedGradientLight
      {
        get { return Office2013OutlookThemeTable.popupGalleryItemSelectedGradientLight; }
      }

      #endregion Popup Gallery Item

      #region RibbonCaptionButton

      /// <summary>
      /// Returns the array whose colors equal the plain button highlight Light gradient.
      /// </summary>
      internal override Color[] RibbonCaptionButtonHotTrackedGradientLight
      {
        get { return Office2013OutlookThemeTable.ribbonCaptionButtonHotTrackedGradientLight; }
      }

      /// <summary>
      /// Returns the array whose colors equal the plain button pressed Light gradient.
      /// </summary>
      internal override Color[] RibbonCaptionButtonPressedGradientLight
      {
        get { return Office2013OutlookThemeTable.ribbonCaptionButtonPressedGradientLight; }
      }

      #endregion RibbonCaptionButton

      #region RoundedFormBorder

      /// <summary>
      /// Outer and inner rounded-border getters return separate single-entry arrays.
      /// </summary>
      internal override Color[] RoundedFormBorderOuter
      {
        get { return Office2013OutlookThemeTable.roundedFormBorderOuter; }
      }

      internal override Color[] RoundedFormBorderInner
      {
        get { return Office2013OutlookThemeTable.roundedFormBorderInner; }
      }

      #endregion RoundedFormBorder

      #region Tab

      /// <summary>
      /// Returns the single dark-text entry for the selected tab.
      /// </summary>
      internal override Color[] SelectedTabForeColor
      {
        get { return Office2013OutlookThemeTable.selectedTabForeColor; }
      }

      #endregion Tab

      #endregion RibbonBoggled Theme Element Resources
    }


#endregion Office2013OutlookThemeTable
	}
}
