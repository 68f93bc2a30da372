/*
 * Stores the color palette shared by every theme table in this group. The nested abstract class
 * keeps two kinds of values. Private static `Color` arrays, built almost entirely from
 * `SystemColors`, hold the entries that are identical across all themes derived from it. Abstract
 * get-only array properties are the entries each concrete subclass must supply for itself. Nothing
 * is computed here, and there is no call order to follow. A non-abstract subclass compiles only
 * after it overrides every abstract property below, and all static fields exist once per
 * application domain, not once per theme instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Office2013 color table is based on Microsoft Office 2013 theme.
	/// </summary>
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
		#region OfficeThemeTableBase class

		internal abstract partial class Office2013ThemeTableBase : ThemeTableBase
		{
			#region Members

			/// <summary>
			/// Internal rather than private, so code anywhere in the assembly can read it. Unlike
			/// the `SystemColors`-based fields below, its four entries are fixed named colors that
			/// do not follow the system color settings. The field is not `readonly` and array
			/// elements are writable, so an assignment to the field or to an element is seen by
			/// every reader of this one shared instance.
			/// </summary>
			internal static Color[] EmptyColorArray = new Color[4] { Color.LightGray, Color.Gray, Color.DarkGray, Color.Black };


			// Application Menu 2010
			private static Color applicationMenu2010ButtonBorder = SystemColors.Highlight;
			/// <summary>
			/// This field and the one above it are single `Color` values, not four-entry arrays. A
			/// reader gets the same color no matter which array position other code works with, and
			/// both hold the same `SystemColors.Highlight` as their sibling.
			/// </summary>
			private static Color applicationMenu2010ButtonInnerBorder = SystemColors.Highlight;
			private static Color applicationMenu2010ButtonOuterBorder = SystemColors.Highlight;
			/// <summary>
			/// The second entry (`InactiveCaptionText`) differs from the last two
			/// (`InactiveCaption`). The same four values appear again in
			/// `buttonHighlightCheckedGlow`, `buttonHighlightGlow` and
			/// `buttonHighlightLightenColor`. Each is a separate array instance, so editing one
			/// does not change the others.
			/// </summary>
			private static Color[] applicationMenu2010ButtonHotTrackPressedGlow = new Color[] { SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// Same contents as `applicationMenu2010NavigationAreaItemHotTrackBorderColor`,
			/// `applicationMenu2010NavigationAreaSelectedItemBorderColor` and
			/// `applicationMenu2010NavigationAreaSelectedItemGradientLight`. All begin with
			/// `MenuHighlight` and then repeat `InactiveCaption`.
			/// </summary>
			private static Color[] applicationMenu2010NavigationMenuBorderColor = new Color[] { SystemColors.MenuHighlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			/// <summary>
			/// The two `Light` top-border arrays are identical to each other. They also match
			/// `mainMenuBarGradientLight` and `mainMenuBarGradientDark`: the second entry is
			/// `HotTrack`, while the third and fourth are `Highlight`.
			/// </summary>
			private static Color[] applicationMenu2010BorderTopGradientLight1 = new Color[]{ SystemColors.ButtonHighlight, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight }; 
			/// <summary>
			/// The two `Dark` top-border arrays are identical. The pattern `ButtonShadow` followed
			/// by three `InactiveCaption` entries recurs across the table, for example in
			/// `buttonCheckedBorderColor`, `contextMenuImageBackColor`, `grabHandleDarkSquare`,
			/// `pagerButtonBorderColor` and `toolBorder`.
			/// </summary>
			private static Color[] applicationMenu2010BorderTopGradientDark1 = new Color[]{ SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] applicationMenu2010BorderTopGradientLight2 = new Color[]{ SystemColors.ButtonHighlight, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight }; 
			private static Color[] applicationMenu2010BorderTopGradientDark2 = new Color[]{ SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			/// <summary>
			/// `ButtonHighlight` followed by three `ButtonFace` entries. The ribbon quick-access
			/// top and bottom back colors, `ribbonTabAreaBackColorGradientLight` and
			/// `toolbarGradientLight` repeat this exact sequence.
			/// </summary>
			private static Color[] applicationMenu2010ContentAreaBackGroundColor = new Color[]{ SystemColors.ButtonHighlight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };

			// Application Menu - Navigation Area
			private static Color[] applicationMenu2010NavigationAreaBackGroundGradientDark = new Color[]{ SystemColors.ControlLight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// Both the hot-track border here and the selected-item border further down start with
			/// `MenuHighlight`. `applicationMenu2010NavigationAreaItemPressedBorderColor` differs
			/// from them only in its first entry.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemHotTrackBorderColor = new Color[]{ SystemColors.MenuHighlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			/// <summary>
			/// All four entries are `ButtonFace`, so the item background is the same whichever
			/// position is read. `dockAreaGradientDark` and `dockAreaGradientLight` hold the same
			/// values.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemBackgroundColor = new Color[]{ SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// `ControlText` first, then `InactiveCaptionText`. `buttonForeColor` and
			/// `groupCaptionForeColor` are identical to this.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemForeColor = new Color[]{ SystemColors.ControlText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			/// <summary>
			/// The two selected fore colors share the first entry `HighlightText`. They differ only
			/// from the second entry on: the "active" variant uses `ActiveCaptionText` where the
			/// other uses `InactiveCaptionText`.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemSelectedActiveForeColor = new Color[]{ SystemColors.HighlightText, SystemColors.ActiveCaptionText, SystemColors.ActiveCaptionText, SystemColors.ActiveCaptionText }; 
			private static Color[] applicationMenu2010NavigationAreaItemSelectedForeColor = new Color[]{ SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] applicationMenu2010NavigationAreaSelectedItemBorderColor = new Color[]{ SystemColors.MenuHighlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] applicationMenu2010NavigationAreaSelectedItemGradientLight = new Color[]{ SystemColors.MenuHighlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			/// <summary>
			/// Every entry is `InactiveCaption`. This is the only value that separates the pressed
			/// border from the selected-item border above, which starts with `MenuHighlight`.
			/// </summary>
			private static Color[] applicationMenu2010NavigationAreaItemPressedBorderColor = new Color[]{ SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			// Application Menu - Header
			private static Color[] applicationMenu2010HeaderBackColor = new Color[] { SystemColors.ControlLight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// A uniform `InactiveCaption` array, the same as `floatingToolbarCaption`.
			/// </summary>
			private static Color[] applicationMenu2010HeaderBorderColor = new Color[] { SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			//  Application Menu - SeparatorSquare Rendering
			private static Color[] applicationMenu2010MenuSeparatorBackColor = new Color[] { SystemColors.ControlLight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };

			/// <summary>
			/// The first entry is `ButtonFace`, and the rest are `ControlText`. That is the same
			/// tail as the three `editor...BackColor` arrays.
			/// </summary>
			private static Color[] buttonBackColor = new Color[] { SystemColors.ButtonFace, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
			private static Color[] buttonCheckedBorderColor = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] buttonCheckedGlow = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// Fore colors for enabled buttons vary after the first entry. The disabled array below
			/// is `GrayText` in all four positions, as is `menuItemForeColorDisabled`.
			/// </summary>
			private static Color[] buttonForeColor = new Color[] { SystemColors.ControlText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] buttonForeColorDisabled = new Color[] { SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText };

			/// <summary>
			/// All five button-group arrays, from border through both gradients and both
			/// separators, hold identical values: `ButtonShadow`, then `ButtonHighlight`. Any pair
			/// used as two ends of something therefore shows no contrast between them.
			/// </summary>
			private static Color[] buttonGroupBorderColor = new Color[] { SystemColors.ButtonShadow, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] buttonGroupGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] buttonGroupGradientLight = new Color[] { SystemColors.ButtonShadow, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] buttonGroupSeparatorDark = new Color[] { SystemColors.ButtonShadow, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] buttonGroupSeparatorLight = new Color[] { SystemColors.ButtonShadow, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			/// <summary>
			/// These three highlight arrays are identical to each other and to
			/// `applicationMenu2010ButtonHotTrackPressedGlow`.
			/// </summary>
			private static Color[] buttonHighlightCheckedGlow = new Color[] { SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] buttonHighlightGlow = new Color[] { SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] buttonHighlightLightenColor = new Color[] { SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// The inner and outer pressed borders mirror each other. The inner one starts with
			/// `InactiveCaption` and then uses `Highlight`; the outer one starts with `Highlight`
			/// and then uses `InactiveCaption`.
			/// </summary>
			private static Color[] buttonPressedBorderInner = new Color[] { SystemColors.InactiveCaption, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] buttonPressedBorderColor = new Color[] { SystemColors.Highlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// Only the image back color of the context menu is fixed here. Its border is the
			/// abstract `ContextMenuImageBorderColor`, supplied by each derived theme.
			/// </summary>
			private static Color[] contextMenuImageBackColor = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };

			/// <summary>
			/// Both dock-area gradient ends are `ButtonFace` in every position, so the dark and
			/// light ends carry the same colors.
			/// </summary>
			private static Color[] dockAreaGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] dockAreaGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The handle's dark and light back gradients are identical. `ButtonHighlight` then
			/// `Highlight` is the most repeated sequence in this class, also used by
			/// `grabHandleLightSquare`, most scroll-bar button arrays, `tabBorderColor` and
			/// `toolTipBorder`.
			/// </summary>
			private static Color[] dropDownResizeAreaHandleBackGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] dropDownResizeAreaHandleBackGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// `ActiveBorder` then three `InactiveBorder` entries. The dark grab square,
			/// `editorBorder`, `popupMenuBorder`, `scrollbarBorderColor`, `separatorDark`,
			/// `taskPaneBorder` and many others share this sequence.
			/// </summary>
			private static Color[] dropDownResizeAreaHandleBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };

			/// <summary>
			/// The resize-handle fore color and the light grab square are identical. In both, the
			/// second entry is `Highlight` while the last two are `InactiveBorder`.
			/// </summary>
			private static Color[] dropDownResizeAreaHandleForeColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] dropdownResizeGrabHandleDarkSquare = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] dropdownResizeGrabHandleLightSquare = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder };

			/// <summary>
			/// The active and normal editor back colors are identical. The disabled array differs
			/// only in its first entry, which is `ButtonFace` instead of `Window`.
			/// </summary>
			private static Color[] editorActiveBackColor = new Color[] { SystemColors.Window, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
			private static Color[] editorBackColor = new Color[] { SystemColors.Window, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
			private static Color[] editorBackColorDisabled = new Color[] { SystemColors.ButtonFace, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
			private static Color[] editorBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The hot-track border matches `editorButtonPressedBorder`: `Highlight` then
			/// `InactiveCaption`. The differing active and pressed gradients are left to derived
			/// themes through the abstract `EditorButton...` properties.
			/// </summary>
			private static Color[] editorButtonHotTrackEditorBorder = new Color[] { SystemColors.Highlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// The dark and light hot-track gradients are identical. Both start with
			/// `HighlightText`, followed by `HotTrack` and two `Highlight` entries.
			/// </summary>
			private static Color[] editorButtonHotTrackEditorGradientDark = new Color[] { SystemColors.HighlightText, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] editorButtonHotTrackEditorGradientLight = new Color[] { SystemColors.HighlightText, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight };

			private static Color[] editorButtonPressedBorder = new Color[] { SystemColors.Highlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// Fixed named colors, like `EmptyColorArray`. The last three entries match that array,
			/// and only the first entry differs (`Black` instead of `LightGray`).
			/// </summary>
			private static Color[] editorDropDownButtonArrow = new Color[4] { Color.Black, Color.Gray, Color.DarkGray, Color.Black };
			private static Color[] editorForeColor = new Color[] { SystemColors.WindowText, SystemColors.ControlText, SystemColors.ControlText, SystemColors.ControlText };
			/// <summary>
			/// The third and fourth entries are `InactiveBorder`, which breaks the `ControlText`
			/// run seen in the other editor arrays. `ribbonGroupButtonForeColor` ends the same way.
			/// </summary>
			private static Color[] editorForeColorDisabled = new Color[] { SystemColors.GrayText, SystemColors.ControlText, SystemColors.InactiveBorder, SystemColors.InactiveBorder };

			private static Color[] floatingControlContainerToolbar = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] floatingToolbarCaption = new Color[] { SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// The only array here that uses `AppWorkspace`. Its first entry is
			/// `ActiveCaptionText`.
			/// </summary>
			private static Color[] galleryPreview = new Color[] { SystemColors.ActiveCaptionText, SystemColors.AppWorkspace, SystemColors.AppWorkspace, SystemColors.AppWorkspace };
			/// <summary>
			/// From here through `galleryPreviewButtonToolInactive`, every gallery preview array is
			/// `ButtonFace` in all four positions. The hot-tracked and pressed preview-button
			/// colors are supplied instead by the abstract `GalleryPreviewButton...` properties.
			/// </summary>
			private static Color[] galleryPreviewBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonAreaGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonAreaGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonDisabled = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonDisabledBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonDisabledForeColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonDisabledForeColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonForeColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonForeColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonHotTrackedForeColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonPressedForeColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] galleryPreviewButtonToolInactive = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The dark and light grab squares follow the two most common sequences in the class.
			/// Dark uses `ButtonShadow` then `InactiveCaption`; light uses `ButtonHighlight` then
			/// `Highlight`.
			/// </summary>
			private static Color[] grabHandleDarkSquare = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] grabHandleLightSquare = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] groupCaptionForeColor = new Color[] { SystemColors.ControlText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			/// <summary>
			/// Key-tip back and fore colors split two and two: the first two entries match, and so
			/// do the last two. The highlight fore colors for main-menu tools and ordinary tools
			/// follow the same split.
			/// </summary>
			private static Color[] keyTipBackColor = new Color[] { SystemColors.Highlight, SystemColors.Highlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] keyTipForeColor = new Color[] { SystemColors.HighlightText, SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };

			/// <summary>
			/// The light and dark main-menu bar gradients are the same array contents, so the bar's
			/// two ends carry equal colors.
			/// </summary>
			private static Color[] mainMenuBarGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] mainMenuBarGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.HotTrack, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// Identical to `toolForecolor`. Likewise, the disabled main-menu fore color matches
			/// `toolDisabledForecolor`, so main-menu tools and ordinary tools share fore colors
			/// here.
			/// </summary>
			private static Color[] mainMenuToolForecolor = new Color[] { SystemColors.ControlLightLight, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] mainMenuToolDisabledForecolor = new Color[] { SystemColors.ButtonShadow, SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText };
			/// <summary>
			/// The highlight and highlight-pressed fore colors are identical, both for main-menu
			/// tools here and for ordinary tools further down.
			/// </summary>
			private static Color[] mainMenuToolHighlightForecolor = new Color[] { SystemColors.HighlightText, SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] mainMenuToolHighlightPressedForecolor = new Color[] { SystemColors.HighlightText, SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] menuDroppedBackColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] menuExpandButtonGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// `ButtonHighlight` in every position. `menuIconAreaExpandedGradientLight` and
			/// `scrollbarThumbGradientLight` hold the same uniform value.
			/// </summary>
			private static Color[] menuExpandButtonGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] menuHeaderBackColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] menuHeaderBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The second menu-header border color uses `ActiveCaption`/`InactiveCaption`, while
			/// the first uses `ActiveBorder`/`InactiveBorder`. `tabItemSeparatorColor2` and
			/// `tabHotTrackedBorderColor1` match this array.
			/// </summary>
			private static Color[] menuHeaderBorderColor2 = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			/// <summary>
			/// `ActiveCaption` followed by `InactiveBorder`, shared with
			/// `menuIconAreaGradientDark`, `popupGalleryGroupHeaderBorderColor` and
			/// `popupGalleryItemHotTrackedBorderColor`.
			/// </summary>
			private static Color[] menuHeaderForeColor = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] menuIconAreaBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// Differs from `menuIconAreaBorderColor` only in the second entry, which stays
			/// `ActiveBorder` instead of switching to `InactiveBorder`.
			/// </summary>
			private static Color[] menuIconAreaExpandedGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] menuIconAreaExpandedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] menuIconAreaGradientDark = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] menuIconAreaGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The checkmark and menu item fore color use the same border-based sequence. The
			/// highlighted checkmark follows the `ButtonHighlight`/`Highlight` sequence instead.
			/// </summary>
			private static Color[] menuItemCheckmark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] menuItemCheckmarkHighlight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] menuItemForeColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The only menu item color that varies per derived theme is the abstract
			/// `MenuItemBackColor`. Fore colors, checkmarks and icon areas are fixed here.
			/// </summary>
			private static Color[] menuItemForeColorDisabled = new Color[] { SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText };

			/// <summary>
			/// The pager's resting border and both resting gradient ends are fixed here; the
			/// gradients are uniform `ButtonFace`. Hot-tracked and pressed colors come from the
			/// abstract `PagerButton...` properties.
			/// </summary>
			private static Color[] pagerButtonBorderColor = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] pagerButtonGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] pagerButtonGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The hot-track inner border starts with `ButtonHighlight` and then falls back to
			/// `InactiveCaption`.
			/// </summary>
			private static Color[] pagerButtonHotTrackBorderInner = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] popupGalleryControlBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The filter bar and gallery item fore colors are the same sequence: `ControlText`
			/// then `InactiveBorder`.
			/// </summary>
			private static Color[] popupGalleryFilterBarForeColor = new Color[] { SystemColors.ControlText, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// `Highlight` then `InactiveBorder`, also used by
			/// `popupGalleryPreviewItemAreaBackColor`, `popupMenuToolOpenForecolor`,
			/// `quickCustomizeForecolor` and `officeNavBarHotTrackedMenuItemForeColor`.
			/// </summary>
			private static Color[] popupGalleryFilterBarBorderColor = new Color[] { SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryFilterBarGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryFilterBarGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupGalleryFilterBarHotTrackedForeColor = new Color[] { SystemColors.HighlightText, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryGroupAreaBackColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryGroupHeaderBackColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupGalleryGroupHeaderBorderColor = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryGroupHeaderBorderColor2 = new Color[] { SystemColors.ControlLightLight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// `ButtonShadow` then `InactiveBorder`, the sequence shared by the dark ends of the
			/// pressed, hot-tracked and quick-customize gradients and by
			/// `ribbonGroupSeparatorDark`.
			/// </summary>
			private static Color[] popupGalleryGroupHeaderForeColor = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryItemForeColor = new Color[] { SystemColors.ControlText, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// Gallery item borders for the hot-tracked, pressed and selected states are fixed
			/// here. Their gradients, and the hot-tracked-selected border, are left to the abstract
			/// `PopupGalleryItem...` properties.
			/// </summary>
			private static Color[] popupGalleryItemHotTrackedBorderColor = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// `ButtonFace` then `InactiveBorder`.
			/// `popupGalleryPreviewItemAreaHotTrackedBackColor`,
			/// `ribbonCaptionButtonPressedGradientDark`, `taskPaneScrollButton` and
			/// `officeNavBarHotTrackedMenuItemBorderColor2` match this array.
			/// </summary>
			private static Color[] popupGalleryItemPressedBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryItemSelectedBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryPreviewItemAreaBackColor = new Color[] { SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryPreviewItemAreaHotTrackedBackColor = new Color[] { SystemColors.ButtonFace, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryResizeHandleBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupGalleryResizeHandleGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The gallery resize handle's light end starts with `ButtonShadow`, while its dark end
			/// starts with `ActiveBorder`. It is the only array here pairing `ButtonShadow` with
			/// `Highlight`.
			/// </summary>
			private static Color[] popupGalleryResizeHandleGradientLight = new Color[] { SystemColors.ButtonShadow, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupMenuBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupMenuScrollItemBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The dark and light ends of the scroll item's resting gradient are identical. Its
			/// hot-tracked and pressed gradients vary only in their dark end.
			/// </summary>
			private static Color[] popupMenuScrollItemGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupMenuScrollItemGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The hot-tracked and pressed scroll item arrays are identical entry for entry: same
			/// border, same dark end, same light end.
			/// </summary>
			private static Color[] popupMenuScrollItemHotTrackedBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupMenuScrollItemHotTrackedGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupMenuScrollItemHotTrackedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupMenuScrollItemPressedBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupMenuScrollItemPressedGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] popupMenuScrollItemPressedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] popupMenuToolOpenForecolor = new Color[] { SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The generic pressed gradient and the quick-customize gradient use the same dark and
			/// light sequences as the hot-tracked scroll items.
			/// </summary>
			private static Color[] pressedGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] pressedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] quickCustomizeForecolor = new Color[] { SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] quickCustomizeGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] quickCustomizeGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The active caption-area back colors come in two arrays that differ only in the first
			/// entry (`Highlight` versus `HotTrack`). The task-pane active caption light and dark
			/// arrays repeat these two sequences.
			/// </summary>
			private static Color[] ribbonCaptionAreaActiveBackColor = new Color[] { SystemColors.Highlight, SystemColors.ActiveCaption, SystemColors.ActiveCaption, SystemColors.ActiveCaption };
			private static Color[] ribbonCaptionAreaActiveBackColor2 = new Color[] { SystemColors.HotTrack, SystemColors.ActiveCaption, SystemColors.ActiveCaption, SystemColors.ActiveCaption };
			private static Color[] ribbonCaptionAreaActiveForeColor = new Color[] { SystemColors.WindowText, SystemColors.ActiveCaptionText, SystemColors.ActiveCaptionText, SystemColors.ActiveCaptionText };
			/// <summary>
			/// The inactive caption fore color uses the border sequence, while the inactive back
			/// color is `InactiveBorder` in all four positions.
			/// </summary>
			private static Color[] ribbonCaptionAreaInactiveForeColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonCaptionAreaInactiveBackColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// Only the dark ends and borders of the ribbon caption buttons are fixed here. The
			/// light ends are the abstract `RibbonCaptionButtonHotTrackedGradientLight` and
			/// `RibbonCaptionButtonPressedGradientLight`.
			/// </summary>
			private static Color[] ribbonCaptionButtonHotTrackedGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonCaptionButtonHotTrackedBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] ribbonCaptionButtonPressedGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonCaptionButtonPressedBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonGroupButtonForeColor = new Color[] { SystemColors.WindowText, SystemColors.ControlText, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// Every ribbon group button border and gradient here, for resting, hot-tracked and
			/// pressed states, is `ButtonFace` in all positions. Only the fore color above varies
			/// by position.
			/// </summary>
			private static Color[] ribbonGroupButtonBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonBorderColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonHotTrackedBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonHotTrackedBorderColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonHotTrackedGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonHotTrackedGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonPressedBorderColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonPressedBorderColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonPressedGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupButtonPressedGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonGroupSeparatorDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonGroupSeparatorLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The bottom and top quick-access back colors are identical. The two glyph arrays swap
			/// the usual roles: `ribbonQATGlyphDark` uses the light `ButtonHighlight`/`Highlight`
			/// sequence, and `ribbonQATGlyphLight` uses the `ActiveBorder` sequence.
			/// </summary>
			private static Color[] ribbonQATBottomBackColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] ribbonQATBottomBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonQATGlyphDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] ribbonQATGlyphLight = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] ribbonQATTopBackColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The only array here that uses `ControlDark`.
			/// </summary>
			private static Color[] ribbonTabAreaBackColorGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.ControlDark, SystemColors.ControlDark, SystemColors.ControlDark };
			private static Color[] ribbonTabAreaBackColorGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// Only the inactive outer border of rounded forms is fixed here. The active outer
			/// border and the inner border are the abstract `RoundedFormBorderOuter` and
			/// `RoundedFormBorderInner`.
			/// </summary>
			private static Color[] roundedFormBorderOuterInactive = new Color[] { SystemColors.InactiveCaption, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] scrollbarBorderColor = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// Both scroll-bar button fore colors start with `WindowText`. The disabled one then
			/// uses `ActiveBorder` and `InactiveBorder` where the enabled one keeps `Highlight`.
			/// </summary>
			private static Color[] scrollbarButtonForeColor = new Color[] { SystemColors.WindowText, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonForeColorDisabled = new Color[] { SystemColors.WindowText, SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// From the hot-tracked border through the pressed inner border, all scroll-bar button
			/// arrays except `scrollbarButtonHotTrackedGradientDark` hold the same
			/// `ButtonHighlight`/`Highlight` sequence.
			/// </summary>
			private static Color[] scrollbarButtonHotTrackedBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonHotTrackedGradientDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] scrollbarButtonHotTrackedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonHotTrackedInnerBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonPressedBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonPressedGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonPressedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarButtonPressedInnerBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollbarThumbBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The thumb's dark end switches to `ButtonShadow` after the first entry. Its light end
			/// stays `ButtonHighlight` in every position, so the two ends share only the first
			/// entry.
			/// </summary>
			private static Color[] scrollbarThumbGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonShadow, SystemColors.ButtonShadow, SystemColors.ButtonShadow };
			private static Color[] scrollbarThumbGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			/// <summary>
			/// The track back color and both pressed-track gradient ends are identical.
			/// </summary>
			private static Color[] scrollBarTrackBackColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollBarTrackPressedGradientDark = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] scrollBarTrackPressedGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] separatorDark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] separatorLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };

			private static Color[] tabBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The tab fore color here is for tabs generally. The selected tab's fore color is the
			/// abstract `SelectedTabForeColor`, supplied by each derived theme.
			/// </summary>
			private static Color[] tabForeColor = new Color[] { SystemColors.ControlText, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			/// <summary>
			/// The two tab separator colors use unrelated sequences: `ButtonFace`/`ButtonHighlight`
			/// for the first, and `ActiveCaption`/`InactiveCaption` for the second.
			/// </summary>
			private static Color[] tabItemSeparatorColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight, SystemColors.ButtonHighlight };
			private static Color[] tabItemSeparatorColor2 = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] tabHotTrackedBorderColor1 = new Color[] { SystemColors.ActiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] tabHotTrackedBorderColor2 = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] tabNonSelectedHotTrackedBackColor = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// A uniform `Control` array, the same as `taskPaneContentArea`. No other arrays here
			/// use `Control`.
			/// </summary>
			private static Color[] tabSelectedBackColor = new Color[] { SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control };
			private static Color[] tabSelectedBorderColor = new Color[] { SystemColors.ControlLightLight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight }; // used for tab item border

			private static Color[] taskPaneActiveCaptionDark = new Color[] { SystemColors.HotTrack, SystemColors.ActiveCaption, SystemColors.ActiveCaption, SystemColors.ActiveCaption };
			private static Color[] taskPaneActiveCaptionLight = new Color[] { SystemColors.Highlight, SystemColors.ActiveCaption, SystemColors.ActiveCaption, SystemColors.ActiveCaption };
			private static Color[] taskPaneBorder = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] taskPaneContentArea = new Color[] { SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control };
			/// <summary>
			/// `ControlLight` then `ButtonFace`, the same sequence as the navigation-area dark
			/// gradient, header back color and menu separator back color of the application menu.
			/// </summary>
			private static Color[] taskPaneNavigationArea = new Color[] { SystemColors.ControlLight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The navigation tool separators start with `ControlLight` for the dark one and
			/// `ActiveBorder` for the light one. After that, the dark separator uses
			/// `InactiveBorder` and the light one uses `Highlight`.
			/// </summary>
			private static Color[] taskPaneNavigationToolSeparatorDark = new Color[] { SystemColors.ControlLight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] taskPaneNavigationToolSeparatorLight = new Color[] { SystemColors.ActiveBorder, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] taskPaneScrollButton = new Color[] { SystemColors.ButtonFace, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The task-pane scroll-button border and the tear-away strip are `InactiveBorder` in
			/// every position.
			/// </summary>
			private static Color[] taskPaneScrollButtonBorder = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] tearawayStrip = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The dark and medium toolbar corner shadows are identical. The light corner shadow
			/// differs only in its first entry, `ControlLightLight`.
			/// </summary>
			private static Color[] toolbarCornerShadowDark = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] toolbarCornerShadowLight = new Color[] { SystemColors.ControlLightLight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] toolbarCornerShadowMedium = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] toolbarGradientDark = new Color[] { SystemColors.ActiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] toolbarGradientLight = new Color[] { SystemColors.ButtonHighlight, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] toolbarUnderline = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			/// <summary>
			/// The mouse-down and resting tool borders are identical, while the highlight border is
			/// `Highlight` in every position.
			/// </summary>
			private static Color[] toolBorderMouseDown = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] toolBorderHighlight = new Color[] { SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] toolBorder = new Color[] { SystemColors.ButtonShadow, SystemColors.InactiveCaption, SystemColors.InactiveCaption, SystemColors.InactiveCaption };
			private static Color[] toolDisabledForecolor = new Color[] { SystemColors.ButtonShadow, SystemColors.GrayText, SystemColors.GrayText, SystemColors.GrayText };
			/// <summary>
			/// `ControlLightLight` first, then `InactiveCaptionText`, matching the main-menu tool
			/// fore color.
			/// </summary>
			private static Color[] toolForecolor = new Color[] { SystemColors.ControlLightLight, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] toolHighlightForecolor = new Color[] { SystemColors.HighlightText, SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			private static Color[] toolHighlightPressedForecolor = new Color[] { SystemColors.HighlightText, SystemColors.HighlightText, SystemColors.InactiveCaptionText, SystemColors.InactiveCaptionText };
			/// <summary>
			/// The tooltip border follows the `ButtonHighlight`/`Highlight` sequence. Its fore
			/// color is uniform `InactiveBorder`, and both gradient ends are uniform `ButtonFace`.
			/// </summary>
			private static Color[] toolTipBorder = new Color[] { SystemColors.ButtonHighlight, SystemColors.Highlight, SystemColors.Highlight, SystemColors.Highlight };
			private static Color[] toolTipForecolor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] toolTipGradientDark = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };
			private static Color[] toolTipGradientLight = new Color[] { SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace, SystemColors.ButtonFace };

			/// <summary>
			/// The back color sits just outside the region below but holds the same uniform
			/// `InactiveBorder` value as every array inside it.
			/// </summary>
			private static Color[] officeNavBarBackColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			#region Vertical NavigationPane
			private static Color[] officeNavBarForeColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarItemPressedForeColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarPeekBackColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarMenuBackColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarMenuForeColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarMenuBorderColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarMenuSeparatorColor = new Color[] { SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			/// <summary>
			/// The hot-tracked menu item colors are the only entries in this region whose first
			/// position differs from `InactiveBorder`.
			/// </summary>
			private static Color[] officeNavBarHotTrackedMenuItemForeColor = new Color[] { SystemColors.Highlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarHotTrackedMenuItemBorderColor = new Color[] { SystemColors.ButtonHighlight, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			private static Color[] officeNavBarHotTrackedMenuItemBorderColor2 = new Color[] { SystemColors.ButtonFace, SystemColors.InactiveBorder, SystemColors.InactiveBorder, SystemColors.InactiveBorder };
			#endregion
			#endregion // Members

			#region Abstract Properties

			#region Application Menu Ribbon
			/// <summary>
			/// Abstract properties have no storage in this class. Each concrete theme returns its
			/// own arrays. Because they are `internal abstract`, only subclasses in the same
			/// assembly can override them. Here the application-menu button's resting and
			/// hot-tracked gradients vary per theme, while its borders are the single colors fixed
			/// above.
			/// </summary>
			internal abstract Color[] ApplicationMenu2010ButtonBackColorGradientDark { get; }
			internal abstract Color[] ApplicationMenu2010ButtonBackColorGradientLight { get; }
			internal abstract Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientDark { get; }
			internal abstract Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientLight { get; }
			internal abstract Color[] ApplicationMenu2010FooterGradientLight { get; }
		
			/// <summary>
			/// The disabled navigation-item fore color and the menu separator fore color vary per
			/// theme. The enabled and selected item fore colors and the separator back color are
			/// fixed in the static fields.
			/// </summary>
			internal abstract Color[] ApplicationMenu2010NavigationAreaItemForeColorDisabled { get; }
			internal abstract Color[] ApplicationMenu2010MenuSeparatorForeColor { get; }

			/// <summary>
			/// For navigation items, the fixed fields supply borders and one gradient end. These
			/// properties supply the other gradient end, the pressed background, the area's light
			/// gradient end and the hot-track color.
			/// </summary>
			internal abstract Color[] ApplicationMenu2010NavigationAreaSelectedItemGradientDark { get; }
			internal abstract Color[] ApplicationMenu2010NavigationAreaItemPressedBackgroundColor { get; }
			internal abstract Color[] ApplicationMenu2010NavigationAreaBackGroundGradientLight { get; }
			internal abstract Color[] ApplicationMenu2010NavigationAreaItemHotTrackColor { get; }

			/// <summary>
			/// The pressed gradient of the application-menu button is per theme. The
			/// pressed/hot-track glow above is shared.
			/// </summary>
			internal abstract Color[] ApplicationMenu2010ButtonPressedGradientDark { get; }
			internal abstract Color[] ApplicationMenu2010ButtonPressedGradientLight { get; }
			#endregion // Application Menu Ribbon
			
			/// <summary>
			/// Checked buttons take their border and glow from static fields, and both gradient
			/// ends from these overrides.
			/// </summary>
			internal abstract Color[] ButtonCheckedGradientDark { get; }
			internal abstract Color[] ButtonCheckedGradientLight { get; }

			/// <summary>
			/// Every highlight-state border, inner border and gradient end, checked or not, is
			/// supplied per theme. Only the highlight glows and lighten color are fixed here.
			/// </summary>
			internal abstract Color[] ButtonHighlightBorderColor { get; }
			internal abstract Color[] ButtonHighlightBorderInner { get; }
			internal abstract Color[] ButtonHighlightCheckedBorderColor { get; }
			internal abstract Color[] ButtonHighlightCheckedBorderInner { get; }
			internal abstract Color[] ButtonHighlightCheckedGradientDark { get; }
			internal abstract Color[] ButtonHighlightCheckedGradientLight { get; }
			internal abstract Color[] ButtonHighlightGradientDark { get; }
			internal abstract Color[] ButtonHighlightGradientLight { get; }

			/// <summary>
			/// The pressed gradient varies per theme, while the pressed outer and inner borders are
			/// the mirrored static arrays.
			/// </summary>
			internal abstract Color[] ButtonPressedGradientDark { get; }
			internal abstract Color[] ButtonPressedGradientLight { get; }

			/// <summary>
			/// Each derived theme supplies the border drawn around the context menu image area,
			/// whose back color is fixed above.
			/// </summary>
			internal abstract Color[] ContextMenuImageBorderColor { get; }

			/// <summary>
			/// The editor button's active border, active gradient and pressed gradient vary per
			/// theme. Hot-track border, hot-track gradient and pressed border are fixed in the
			/// static fields.
			/// </summary>
			internal abstract Color[] EditorButtonActiveBorder { get; }
			internal abstract Color[] EditorButtonActiveGradientDark { get; }
			internal abstract Color[] EditorButtonActiveGradientLight { get; }
			internal abstract Color[] EditorButtonPressedGradientDark { get; }
			internal abstract Color[] EditorButtonPressedGradientLight { get; }

			/// <summary>
			/// These six properties are the only gallery preview colors that vary per theme. Every
			/// corresponding static array above is uniform `ButtonFace`.
			/// </summary>
			internal abstract Color[] GalleryPreviewButtonHotTrackedBorderColor { get; }
			internal abstract Color[] GalleryPreviewButtonHotTrackedGradientDark { get; }
			internal abstract Color[] GalleryPreviewButtonHotTrackedGradientLight { get; }
			internal abstract Color[] GalleryPreviewButtonPressedBorderColor { get; }
			internal abstract Color[] GalleryPreviewButtonPressedGradientDark { get; }
			internal abstract Color[] GalleryPreviewButtonPressedGradientLight { get; }

			/// <summary>
			/// Menu item back color is supplied per theme, while the dropped, header and icon-area
			/// colors are fixed here.
			/// </summary>
			internal abstract Color[] MenuItemBackColor { get; }

			/// <summary>
			/// The hot-tracked and pressed pager borders and gradient ends all vary per theme. The
			/// resting pager colors and the hot-track inner border are fixed above.
			/// </summary>
			internal abstract Color[] PagerButtonHotTrackedBorderColor { get; }
			internal abstract Color[] PagerButtonHotTrackedGradientDark { get; }
			internal abstract Color[] PagerButtonHotTrackedGradientLight { get; }
			internal abstract Color[] PagerButtonPressedBorderColor { get; }
			internal abstract Color[] PagerButtonPressedGradientDark { get; }
			internal abstract Color[] PagerButtonPressedGradientLight { get; }

			/// <summary>
			/// Every gallery item gradient, for hot-tracked, hot-tracked-selected, pressed and
			/// selected states, comes from these overrides, along with the hot-tracked-selected
			/// border.
			/// </summary>
			internal abstract Color[] PopupGalleryItemHotTrackedGradientDark { get; }
			internal abstract Color[] PopupGalleryItemHotTrackedGradientLight { get; }
			internal abstract Color[] PopupGalleryItemHotTrackedSelectedBorderColor { get; }
			internal abstract Color[] PopupGalleryItemHotTrackedSelectedGradientDark { get; }
			internal abstract Color[] PopupGalleryItemHotTrackedSelectedGradientLight { get; }
			internal abstract Color[] PopupGalleryItemPressedGradientDark { get; }
			internal abstract Color[] PopupGalleryItemPressedGradientLight { get; }
			internal abstract Color[] PopupGalleryItemSelectedGradientDark { get; }
			internal abstract Color[] PopupGalleryItemSelectedGradientLight { get; }

			/// <summary>
			/// Only the light ends of the caption button gradients are per theme. The dark ends and
			/// the borders come from the static fields.
			/// </summary>
			internal abstract Color[] RibbonCaptionButtonHotTrackedGradientLight { get; }
			internal abstract Color[] RibbonCaptionButtonPressedGradientLight { get; }

			/// <summary>
			/// Both the active outer and inner rounded-form borders are supplied per theme. The
			/// inactive outer border is the static `roundedFormBorderOuterInactive`.
			/// </summary>
			internal abstract Color[] RoundedFormBorderOuter { get; }
			internal abstract Color[] RoundedFormBorderInner { get; }

			/// <summary>
			/// The selected tab's fore color varies per theme. Its back color and border come from
			/// `tabSelectedBackColor` and `tabSelectedBorderColor`.
			/// </summary>
			internal abstract Color[] SelectedTabForeColor { get; }
			#endregion //Abstract Properties
		}

		#endregion

	}

}
