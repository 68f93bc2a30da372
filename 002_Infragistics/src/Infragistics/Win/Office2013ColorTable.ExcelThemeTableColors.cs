/*
 * Holds the colors of a theme table as one static three-entry Color array per styled element, and
 * exposes each array through a getter that overrides a member of Office2013ThemeTableBase. A
 * caller reads a property and indexes the array it gets back; no getter computes, copies or
 * validates anything. Because the fields are static and arrays are reference types, every instance
 * and every caller shares the same storage, so a color stored through one property is what all
 * later readers of it see. Each entry starts as the default Color, which reports IsEmpty, until a
 * value is assigned. ApplicationMenu2010FooterGradientLight and
 * ApplicationMenu2010NavigationAreaBackGroundGradientLight hand out one and the same array.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using Infragistics.Shared;
using Infragistics.Win.Design;

namespace Infragistics.Win
{
	#region Office2013ColorTable

	/// <summary>
	/// Provides the color scheme information for the Office 2013 style UI elements.
	/// </summary>
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
        #region Office2013ExcelThemeTable
        internal partial class Office2013ExcelThemeTable : Office2013ThemeTableBase
{
	/// <summary>
	/// Every field from here on is static with an initializer, so its array is allocated once,
	/// during type initialization, before any instance exists; valid indices are 0 to 2, and
	/// reading or writing index 3 throws IndexOutOfRangeException.
	/// </summary>
	private static System.Drawing.Color[] addRemoveHighlight = new System.Drawing.Color[3];
	/// <summary>
	/// Separate storage from addRemoveHighlight, so assigning one of these three entries leaves the
	/// other array untouched.
	/// </summary>
	private static System.Drawing.Color[] addRemoveOpenHighlight = new System.Drawing.Color[3];
	/// <summary>
	/// The application menu button arrays come in Dark and Light pairs for the normal, hot-tracked
	/// and pressed states; the class does not link the two arrays of a pair, so each one has to be
	/// filled on its own.
	/// </summary>
	private static System.Drawing.Color[] applicationMenu2010ButtonBackColorGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010ButtonBackColorGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010ButtonHotTrackedBackColorGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010ButtonHotTrackedBackColorGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010ButtonPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010ButtonPressedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010MenuSeparatorForeColor = new System.Drawing.Color[3];
	/// <summary>
	/// Returned by two properties, ApplicationMenu2010FooterGradientLight and
	/// ApplicationMenu2010NavigationAreaBackGroundGradientLight, so storing a color here changes
	/// what both report at once.
	/// </summary>
	private static System.Drawing.Color[] applicationMenu2010NavigationAreaBackGroundGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// A single array rather than a Dark and Light pair, so one color per index covers disabled
	/// navigation area item text.
	/// </summary>
	private static System.Drawing.Color[] applicationMenu2010NavigationAreaItemForeColorDisabled = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010NavigationAreaItemHotTrackColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] applicationMenu2010NavigationAreaItemPressedBackgroundColor = new System.Drawing.Color[3];
	/// <summary>
	/// Only the Dark half of the selected item gradient is declared for the navigation area; no
	/// Light counterpart exists in this class.
	/// </summary>
	private static System.Drawing.Color[] applicationMenu2010NavigationAreaSelectedItemGradientDark = new System.Drawing.Color[3];
	/// <summary>
	/// Button colors are split by state (checked, highlight, highlight while checked, pressed) and,
	/// within each state, into gradient Dark and Light arrays, with the two highlight states also
	/// getting an outer and an inner border array.
	/// </summary>
	private static System.Drawing.Color[] buttonCheckedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonCheckedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightBorderInner = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightCheckedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightCheckedBorderInner = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightCheckedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightCheckedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonHighlightGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] buttonPressedGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// A lone border array with no matching gradient pair.
	/// </summary>
	private static System.Drawing.Color[] contextMenuImageBorderColor = new System.Drawing.Color[3];
	/// <summary>
	/// Editor button arrays cover the active state, which has a border as well as a gradient pair,
	/// and the pressed state, which has only a gradient pair.
	/// </summary>
	private static System.Drawing.Color[] editorButtonActiveBorder = new System.Drawing.Color[3];
	private static System.Drawing.Color[] editorButtonActiveGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] editorButtonActiveGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] editorButtonPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] editorButtonPressedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] floatingToolbarCaptionText = new System.Drawing.Color[3];
	/// <summary>
	/// Gallery preview buttons and pager buttons share one shape: for both hot-tracked and pressed,
	/// one border array and one Dark and Light gradient pair.
	/// </summary>
	private static System.Drawing.Color[] galleryPreviewButtonHotTrackedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] galleryPreviewButtonHotTrackedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] galleryPreviewButtonHotTrackedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] galleryPreviewButtonPressedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] galleryPreviewButtonPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] galleryPreviewButtonPressedGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// Highlight arrays for the not-pressed and pressed states each hold a gradient pair plus a
	/// separate array for task pane navigation area buttons.
	/// </summary>
	private static System.Drawing.Color[] highlightNotPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightNotPressedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightNotPressedTaskPaneNavigationAreaButton = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightPopupMenuItem = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightPressedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightPressedTaskPaneNavigationAreaButton = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightQuickCustomizeFloating = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightQuickCustomizeGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightQuickCustomizeGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// The task pane scroll button has its fill and its border in two independent arrays.
	/// </summary>
	private static System.Drawing.Color[] highlightTaskPaneScrollButton = new System.Drawing.Color[3];
	private static System.Drawing.Color[] highlightTaskPaneScrollButtonBorder = new System.Drawing.Color[3];
	private static System.Drawing.Color[] menuItemBackColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonHotTrackedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonHotTrackedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonHotTrackedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonPressedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] pagerButtonPressedGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// Popup gallery items have gradient pairs for hot-tracked, hot-tracked while selected, pressed
	/// and selected; only the hot-tracked selected state also gets a border array.
	/// </summary>
	private static System.Drawing.Color[] popupGalleryItemHotTrackedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemHotTrackedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemHotTrackedSelectedBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemHotTrackedSelectedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemHotTrackedSelectedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemPressedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemPressedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemSelectedGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupGalleryItemSelectedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupMenuToolOpenGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] popupMenuToolOpenGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// The open quick customize colors mirror the highlightQuickCustomize fields: one array for the
	/// floating case and a Dark and Light gradient pair.
	/// </summary>
	private static System.Drawing.Color[] quickCustomizeOpenFloating = new System.Drawing.Color[3];
	private static System.Drawing.Color[] quickCustomizeOpenGradientDark = new System.Drawing.Color[3];
	private static System.Drawing.Color[] quickCustomizeOpenGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// Ribbon caption buttons have only Light arrays for the hot-tracked and pressed states in this
	/// class.
	/// </summary>
	private static System.Drawing.Color[] ribbonCaptionButtonHotTrackedGradientLight = new System.Drawing.Color[3];
	private static System.Drawing.Color[] ribbonCaptionButtonPressedGradientLight = new System.Drawing.Color[3];
	/// <summary>
	/// Outer and inner rounded form borders are independent arrays, so changing one leaves the
	/// other as it was.
	/// </summary>
	private static System.Drawing.Color[] roundedFormBorderOuter = new System.Drawing.Color[3];
	private static System.Drawing.Color[] roundedFormBorderInner = new System.Drawing.Color[3];
	private static System.Drawing.Color[] selectedTabForeColor = new System.Drawing.Color[3];
	/// <summary>
	/// These five navigation bar arrays are the only ones exposed through public overrides; every
	/// other field is exposed through an internal one.
	/// </summary>
	private static System.Drawing.Color[] officeNavBarItemSelectedForeColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] officeNavBarItemHotTrackedForeColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] officeNavBarPeekBorderColor = new System.Drawing.Color[3];
	private static System.Drawing.Color[] officeNavBarHotTrackedMenuItemBackColor = new System.Drawing.Color[3];
	/// <summary>
	/// Its own array, not an alias of officeNavBarHotTrackedMenuItemBackColor, so the two back
	/// colors can be set independently.
	/// </summary>
	private static System.Drawing.Color[] officeNavBarHotTrackedMenuItemBackColor2 = new System.Drawing.Color[3];

	
	/// <summary>
	/// Like every getter in this class, returns the stored array itself rather than a copy, so a
	/// caller that writes an element changes the color seen by every later reader of this property.
	/// </summary>
	internal override Color[] AddRemoveHighlight
	{
		get
		{
			return addRemoveHighlight;
		}
	}

	
	/// <summary>
	/// The field is set by its initializer and never reassigned in this class, so the getter
	/// returns a non-null array without checking.
	/// </summary>
	internal override Color[] AddRemoveOpenHighlight
	{
		get
		{
			return addRemoveOpenHighlight;
		}
	}

	
	/// <summary>
	/// The getter does no bounds handling of its own; callers must keep their index within 0 to 2.
	/// </summary>
	internal override Color[] FloatingToolbarCaptionText
	{
		get
		{
			return floatingToolbarCaptionText;
		}
	}

	
	/// <summary>
	/// Dark and Light highlight gradients come back as two distinct arrays, and this class gives no
	/// guarantee that both have been filled before they are read together.
	/// </summary>
	internal override Color[] HighlightNotPressedGradientDark
	{
		get
		{
			return highlightNotPressedGradientDark;
		}
	}

	
	internal override Color[] HighlightNotPressedGradientLight
	{
		get
		{
			return highlightNotPressedGradientLight;
		}
	}

	
	/// <summary>
	/// A separate array from the gradient pair above, so task pane navigation area buttons can take
	/// colors of their own.
	/// </summary>
	internal override Color[] HighlightNotPressedTaskPaneNavigationAreaButton
	{
		get
		{
			return highlightNotPressedTaskPaneNavigationAreaButton;
		}
	}

	
	/// <summary>
	/// One array for the popup menu item highlight, with no gradient pair behind it.
	/// </summary>
	internal override Color[] HighlightPopupMenuItem
	{
		get
		{
			return highlightPopupMenuItem;
		}
	}

	
	internal override Color[] HighlightPressedGradientDark
	{
		get
		{
			return highlightPressedGradientDark;
		}
	}

	
	internal override Color[] HighlightPressedGradientLight
	{
		get
		{
			return highlightPressedGradientLight;
		}
	}

	
	internal override Color[] HighlightPressedTaskPaneNavigationAreaButton
	{
		get
		{
			return highlightPressedTaskPaneNavigationAreaButton;
		}
	}

	
	/// <summary>
	/// The floating quick customize highlight is a single array, unlike the Dark and Light pair
	/// exposed right after it.
	/// </summary>
	internal override Color[] HighlightQuickCustomizeFloating
	{
		get
		{
			return highlightQuickCustomizeFloating;
		}
	}

	
	internal override Color[] HighlightQuickCustomizeGradientDark
	{
		get
		{
			return highlightQuickCustomizeGradientDark;
		}
	}

	
	internal override Color[] HighlightQuickCustomizeGradientLight
	{
		get
		{
			return highlightQuickCustomizeGradientLight;
		}
	}

	
	internal override Color[] HighlightTaskPaneScrollButton
	{
		get
		{
			return highlightTaskPaneScrollButton;
		}
	}

	
	internal override Color[] HighlightTaskPaneScrollButtonBorder
	{
		get
		{
			return highlightTaskPaneScrollButtonBorder;
		}
	}

	
	/// <summary>
	/// The open popup menu tool state is exposed only as a gradient pair, with no border array.
	/// </summary>
	internal override Color[] PopupMenuToolOpenGradientDark
	{
		get
		{
			return popupMenuToolOpenGradientDark;
		}
	}

	
	internal override Color[] PopupMenuToolOpenGradientLight
	{
		get
		{
			return popupMenuToolOpenGradientLight;
		}
	}

	
	/// <summary>
	/// Pairs with HighlightQuickCustomizeFloating as the open-state counterpart, backed by
	/// quickCustomizeOpenFloating.
	/// </summary>
	internal override Color[] QuickCustomizeOpenFloating
	{
		get
		{
			return quickCustomizeOpenFloating;
		}
	}

	
	internal override Color[] QuickCustomizeOpenGradientDark
	{
		get
		{
			return quickCustomizeOpenGradientDark;
		}
	}

	
	internal override Color[] QuickCustomizeOpenGradientLight
	{
		get
		{
			return quickCustomizeOpenGradientLight;
		}
	}

	
	/// <summary>
	/// Public because an override must keep the accessibility of the member it overrides; the
	/// enclosing class is internal, so it is still reachable only from within the assembly.
	/// </summary>
	public override Color[] OfficeNavBarItemSelectedForeColor
	{
		get
		{
			return officeNavBarItemSelectedForeColor;
		}
	}

	
	public override Color[] OfficeNavBarItemHotTrackedForeColor
	{
		get
		{
			return officeNavBarItemHotTrackedForeColor;
		}
	}

	
	public override Color[] OfficeNavBarPeekBorderColor
	{
		get
		{
			return officeNavBarPeekBorderColor;
		}
	}

	
	public override Color[] OfficeNavBarHotTrackedMenuItemBackColor
	{
		get
		{
			return officeNavBarHotTrackedMenuItemBackColor;
		}
	}

	
	/// <summary>
	/// Reads officeNavBarHotTrackedMenuItemBackColor2, a different array from the one behind
	/// OfficeNavBarHotTrackedMenuItemBackColor.
	/// </summary>
	public override Color[] OfficeNavBarHotTrackedMenuItemBackColor2
	{
		get
		{
			return officeNavBarHotTrackedMenuItemBackColor2;
		}
	}

	
	
	/// <summary>
	/// Has no field of its own and returns
	/// applicationMenu2010NavigationAreaBackGroundGradientLight, the array that
	/// ApplicationMenu2010NavigationAreaBackGroundGradientLight also returns; for example,
	/// assigning index 0 through this property makes index 0 of the navigation area property report
	/// that same color.
	/// </summary>
	internal override Color[] ApplicationMenu2010FooterGradientLight
	{
		get
		{
			return applicationMenu2010NavigationAreaBackGroundGradientLight;
		}
	}

	
	
	/// <summary>
	/// The Dark and Light button back color arrays are exposed through two separate getters and can
	/// be changed one at a time.
	/// </summary>
	internal override Color[] ApplicationMenu2010ButtonBackColorGradientDark
	{
		get
		{
			return applicationMenu2010ButtonBackColorGradientDark;
		}
	}

	
	internal override Color[] ApplicationMenu2010ButtonBackColorGradientLight
	{
		get
		{
			return applicationMenu2010ButtonBackColorGradientLight;
		}
	}

	
	internal override Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientDark
	{
		get
		{
			return applicationMenu2010ButtonHotTrackedBackColorGradientDark;
		}
	}

	
	internal override Color[] ApplicationMenu2010ButtonHotTrackedBackColorGradientLight
	{
		get
		{
			return applicationMenu2010ButtonHotTrackedBackColorGradientLight;
		}
	}

	
	internal override Color[] ApplicationMenu2010MenuSeparatorForeColor
	{
		get
		{
			return applicationMenu2010MenuSeparatorForeColor;
		}
	}

	
	internal override Color[] ApplicationMenu2010NavigationAreaSelectedItemGradientDark
	{
		get
		{
			return applicationMenu2010NavigationAreaSelectedItemGradientDark;
		}
	}

	
	internal override Color[] ApplicationMenu2010NavigationAreaItemPressedBackgroundColor
	{
		get
		{
			return applicationMenu2010NavigationAreaItemPressedBackgroundColor;
		}
	}

	
	/// <summary>
	/// Shares its array with ApplicationMenu2010FooterGradientLight, so both properties always
	/// report the same three entries.
	/// </summary>
	internal override Color[] ApplicationMenu2010NavigationAreaBackGroundGradientLight
	{
		get
		{
			return applicationMenu2010NavigationAreaBackGroundGradientLight;
		}
	}

	
	internal override Color[] ApplicationMenu2010NavigationAreaItemHotTrackColor
	{
		get
		{
			return applicationMenu2010NavigationAreaItemHotTrackColor;
		}
	}

	
	internal override Color[] ApplicationMenu2010ButtonPressedGradientDark
	{
		get
		{
			return applicationMenu2010ButtonPressedGradientDark;
		}
	}

	
	internal override Color[] ApplicationMenu2010ButtonPressedGradientLight
	{
		get
		{
			return applicationMenu2010ButtonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// Disabled navigation area text reads a single array, with one color per index.
	/// </summary>
	internal override Color[] ApplicationMenu2010NavigationAreaItemForeColorDisabled
	{
		get
		{
			return applicationMenu2010NavigationAreaItemForeColorDisabled;
		}
	}

	
	/// <summary>
	/// The checked state is exposed only as a gradient pair; border arrays exist only under the
	/// highlight and highlight-checked names.
	/// </summary>
	internal override Color[] ButtonCheckedGradientDark
	{
		get
		{
			return buttonCheckedGradientDark;
		}
	}

	
	internal override Color[] ButtonCheckedGradientLight
	{
		get
		{
			return buttonCheckedGradientLight;
		}
	}

	
	/// <summary>
	/// Outer and inner highlight borders are read from two arrays, so an inner outline can differ
	/// from the outer one.
	/// </summary>
	internal override Color[] ButtonHighlightBorderColor
	{
		get
		{
			return buttonHighlightBorderColor;
		}
	}

	
	internal override Color[] ButtonHighlightBorderInner
	{
		get
		{
			return buttonHighlightBorderInner;
		}
	}

	
	internal override Color[] ButtonHighlightCheckedBorderColor
	{
		get
		{
			return buttonHighlightCheckedBorderColor;
		}
	}

	
	internal override Color[] ButtonHighlightCheckedBorderInner
	{
		get
		{
			return buttonHighlightCheckedBorderInner;
		}
	}

	
	/// <summary>
	/// Highlight while checked has its own gradient pair, apart from the plain highlight pair
	/// exposed further down.
	/// </summary>
	internal override Color[] ButtonHighlightCheckedGradientDark
	{
		get
		{
			return buttonHighlightCheckedGradientDark;
		}
	}

	
	internal override Color[] ButtonHighlightCheckedGradientLight
	{
		get
		{
			return buttonHighlightCheckedGradientLight;
		}
	}

	
	internal override Color[] ButtonHighlightGradientDark
	{
		get
		{
			return buttonHighlightGradientDark;
		}
	}

	
	internal override Color[] ButtonHighlightGradientLight
	{
		get
		{
			return buttonHighlightGradientLight;
		}
	}

	
	internal override Color[] ButtonPressedGradientDark
	{
		get
		{
			return buttonPressedGradientDark;
		}
	}

	
	internal override Color[] ButtonPressedGradientLight
	{
		get
		{
			return buttonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// Returns the single border array declared for context menu images.
	/// </summary>
	internal override Color[] ContextMenuImageBorderColor
	{
		get
		{
			return contextMenuImageBorderColor;
		}
	}

	
	/// <summary>
	/// The active editor button border is exposed apart from its gradient pair; the pressed state
	/// has no border property here.
	/// </summary>
	internal override Color[] EditorButtonActiveBorder
	{
		get
		{
			return editorButtonActiveBorder;
		}
	}

	
	internal override Color[] EditorButtonActiveGradientDark
	{
		get
		{
			return editorButtonActiveGradientDark;
		}
	}

	
	internal override Color[] EditorButtonActiveGradientLight
	{
		get
		{
			return editorButtonActiveGradientLight;
		}
	}

	
	internal override Color[] EditorButtonPressedGradientDark
	{
		get
		{
			return editorButtonPressedGradientDark;
		}
	}

	
	internal override Color[] EditorButtonPressedGradientLight
	{
		get
		{
			return editorButtonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// Gallery preview hot-tracked colors consist of this border plus the Dark and Light gradient
	/// that follow.
	/// </summary>
	internal override Color[] GalleryPreviewButtonHotTrackedBorderColor
	{
		get
		{
			return galleryPreviewButtonHotTrackedBorderColor;
		}
	}

	
	internal override Color[] GalleryPreviewButtonHotTrackedGradientDark
	{
		get
		{
			return galleryPreviewButtonHotTrackedGradientDark;
		}
	}

	
	internal override Color[] GalleryPreviewButtonHotTrackedGradientLight
	{
		get
		{
			return galleryPreviewButtonHotTrackedGradientLight;
		}
	}

	
	internal override Color[] GalleryPreviewButtonPressedBorderColor
	{
		get
		{
			return galleryPreviewButtonPressedBorderColor;
		}
	}

	
	internal override Color[] GalleryPreviewButtonPressedGradientDark
	{
		get
		{
			return galleryPreviewButtonPressedGradientDark;
		}
	}

	
	internal override Color[] GalleryPreviewButtonPressedGradientLight
	{
		get
		{
			return galleryPreviewButtonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// A single back color array for menu items, without a gradient pair.
	/// </summary>
	internal override Color[] MenuItemBackColor
	{
		get
		{
			return menuItemBackColor;
		}
	}

	
	/// <summary>
	/// Pager button properties repeat the gallery preview layout: border, Dark and Light for each
	/// of the hot-tracked and pressed states.
	/// </summary>
	internal override Color[] PagerButtonHotTrackedBorderColor
	{
		get
		{
			return pagerButtonHotTrackedBorderColor;
		}
	}

	
	internal override Color[] PagerButtonHotTrackedGradientDark
	{
		get
		{
			return pagerButtonHotTrackedGradientDark;
		}
	}

	
	internal override Color[] PagerButtonHotTrackedGradientLight
	{
		get
		{
			return pagerButtonHotTrackedGradientLight;
		}
	}

	
	internal override Color[] PagerButtonPressedBorderColor
	{
		get
		{
			return pagerButtonPressedBorderColor;
		}
	}

	
	internal override Color[] PagerButtonPressedGradientDark
	{
		get
		{
			return pagerButtonPressedGradientDark;
		}
	}

	
	internal override Color[] PagerButtonPressedGradientLight
	{
		get
		{
			return pagerButtonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// Popup gallery item getters each return their own array; none of them alias another state.
	/// </summary>
	internal override Color[] PopupGalleryItemHotTrackedGradientDark
	{
		get
		{
			return popupGalleryItemHotTrackedGradientDark;
		}
	}

	
	internal override Color[] PopupGalleryItemHotTrackedGradientLight
	{
		get
		{
			return popupGalleryItemHotTrackedGradientLight;
		}
	}

	
	internal override Color[] PopupGalleryItemHotTrackedSelectedBorderColor
	{
		get
		{
			return popupGalleryItemHotTrackedSelectedBorderColor;
		}
	}

	
	internal override Color[] PopupGalleryItemHotTrackedSelectedGradientDark
	{
		get
		{
			return popupGalleryItemHotTrackedSelectedGradientDark;
		}
	}

	
	internal override Color[] PopupGalleryItemHotTrackedSelectedGradientLight
	{
		get
		{
			return popupGalleryItemHotTrackedSelectedGradientLight;
		}
	}

	
	internal override Color[] PopupGalleryItemPressedGradientDark
	{
		get
		{
			return popupGalleryItemPressedGradientDark;
		}
	}

	
	internal override Color[] PopupGalleryItemPressedGradientLight
	{
		get
		{
			return popupGalleryItemPressedGradientLight;
		}
	}

	
	internal override Color[] PopupGalleryItemSelectedGradientDark
	{
		get
		{
			return popupGalleryItemSelectedGradientDark;
		}
	}

	
	internal override Color[] PopupGalleryItemSelectedGradientLight
	{
		get
		{
			return popupGalleryItemSelectedGradientLight;
		}
	}

	
	/// <summary>
	/// Only a Light array is exposed for the hot-tracked ribbon caption button.
	/// </summary>
	internal override Color[] RibbonCaptionButtonHotTrackedGradientLight
	{
		get
		{
			return ribbonCaptionButtonHotTrackedGradientLight;
		}
	}

	
	internal override Color[] RibbonCaptionButtonPressedGradientLight
	{
		get
		{
			return ribbonCaptionButtonPressedGradientLight;
		}
	}

	
	/// <summary>
	/// Returns the outer rounded form border array, independent of RoundedFormBorderInner.
	/// </summary>
	internal override Color[] RoundedFormBorderOuter
	{
		get
		{
			return roundedFormBorderOuter;
		}
	}

	
	internal override Color[] RoundedFormBorderInner
	{
		get
		{
			return roundedFormBorderInner;
		}
	}

	
	/// <summary>
	/// Like every other getter here, a plain read of a static field with no side effects, so each
	/// call after type initialization returns the same array instance.
	/// </summary>
	internal override Color[] SelectedTabForeColor
	{
		get
		{
			return selectedTabForeColor;
		}
	}

}
        #endregion // Office2013ExcelThemeTable
    }

	#endregion // Office2013ColorTable
}
