using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A class which returns different color values based on the selected color scheme. This class is used to determine the color
	/// values for items while painting toolbar items.
	/// </summary>
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
        #region Color Properties

		#region Office2013ColorsForButtonTool

		/// <summary>
		/// Gets the RibbonGroupButtonForeColor
		/// </summary>
		public Color RibbonGroupButtonForeColor
		{
			// Every getter in this class reads its colour from themeTable at position
			// colorSchemeIndex on each call, with nothing cached here. A colour read after the
			// scheme changes therefore follows the new scheme. Each table used below needs an
			// entry for every value colorSchemeIndex can take; a missing entry only shows up when
			// that particular getter runs, not when the scheme is chosen.
			get { return themeTable.RibbonGroupButtonForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonGradientDark
		/// </summary>
		public Color RibbonGroupButtonGradientDark
		{
			// GradientDark and GradientLight come from separate tables indexed by the same scheme.
			// Adding a scheme means adding an entry to both, or one end of the pair will be
			// missing for that scheme.
			get { return themeTable.RibbonGroupButtonGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonGradientLight
		/// </summary>
		public Color RibbonGroupButtonGradientLight
		{
			get { return themeTable.RibbonGroupButtonGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonHotTrackedBorderColor
		/// </summary>
		public Color RibbonGroupButtonHotTrackedBorderColor
		{
			get { return themeTable.RibbonGroupButtonHotTrackedBorderColor[colorSchemeIndex];}
		}

		/// <summary>
		/// Gets the RibbonGroupButtonHotTrackedBorderColor2
		/// </summary>
		public Color RibbonGroupButtonHotTrackedBorderColor2
		{
			// BorderColor and BorderColor2 are separate tables read with the same index; a new
			// scheme needs an entry in each.
			get { return themeTable.RibbonGroupButtonHotTrackedBorderColor2[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonHotTrackedGradientDark
		/// </summary>
		public Color RibbonGroupButtonHotTrackedGradientDark
		{
			get { return themeTable.RibbonGroupButtonHotTrackedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonHotTrackedGradientLight
		/// </summary>
		public Color RibbonGroupButtonHotTrackedGradientLight
		{
			get { return themeTable.RibbonGroupButtonHotTrackedGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonPressedBorderColor
		/// </summary>
		public Color RibbonGroupButtonPressedBorderColor
		{
			get { return themeTable.RibbonGroupButtonPressedBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonPressedBorderColor2
		/// </summary>
		public Color RibbonGroupButtonPressedBorderColor2
		{
			// The pressed border pair follows the same rule as the hot-tracked pair: both tables
			// must cover every scheme index.
			get { return themeTable.RibbonGroupButtonPressedBorderColor2[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonPressedGradientDark
		/// </summary>
		public Color RibbonGroupButtonPressedGradientDark
		{
			get { return themeTable.RibbonGroupButtonPressedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets the RibbonGroupButtonPressedGradientLight
		/// </summary>
		public Color RibbonGroupButtonPressedGradientLight
		{
			get { return themeTable.RibbonGroupButtonPressedGradientLight[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForButtonTool

		#region Office2013ColorsForRibbon

		/// <summary>
		/// Gets RibbonGroupDropDownBorderColor.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color RibbonGroupDropDownBorderColor
		{
			// Obsolete is applied without its error flag, so callers still compile with a warning
			// and this getter still returns the scheme colour. The RibbonGroupDropDownBorderColor
			// table has to keep an entry per scheme for as long as any caller reads it.
			get { return themeTable.RibbonGroupDropDownBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonGroupDropDownGradientDark.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color RibbonGroupDropDownGradientDark
		{
			// Marked obsolete like the border colour above; callers get a compiler warning, and
			// the lookup still runs, so the table must stay filled for every scheme.
			get { return themeTable.RibbonGroupDropDownGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonGroupDropDownGradientLight.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color RibbonGroupDropDownGradientLight
		{
			// Still indexed per scheme despite the obsolete mark; this must stay paired with
			// RibbonGroupDropDownGradientDark so both ends exist for each scheme.
			get { return themeTable.RibbonGroupDropDownGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonGroupSeparatorDark.
		/// </summary>
		public Color RibbonGroupSeparatorDark
		{
			// Dark and Light separator colours are looked up independently, so each table must
			// cover every scheme.
			get { return themeTable.RibbonGroupSeparatorDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonGroupSeparatorLight.
		/// </summary>
		public Color RibbonGroupSeparatorLight
		{
			get { return themeTable.RibbonGroupSeparatorLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonGroupSeparatorBorderColor.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color RibbonGroupSeparatorBorderColor
		{
			// Obsolete only as a compiler warning; the getter still reads
			// RibbonGroupSeparatorBorderColor for the current scheme.
			get { return themeTable.RibbonGroupSeparatorBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonTabAreaBackColorGradientDark.
		/// </summary>
		public Color RibbonTabAreaBackColorGradientDark
		{
			get { return themeTable.RibbonTabAreaBackColorGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonTabAreaBackColorGradientLight.
		/// </summary>
		public Color RibbonTabAreaBackColorGradientLight
		{
			get { return themeTable.RibbonTabAreaBackColorGradientLight[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForRibbon

		#region Office2013ColorsForRoundedForm

		/// <summary>
		/// Gets RoundedFormBorderOuter.
		/// </summary>
		public Color RoundedFormBorderOuter
		{
			// The outer and inner border tables, and the inactive outer table, are all indexed by
			// the same colorSchemeIndex; every rounded-form table needs one entry per scheme.
			get { return themeTable.RoundedFormBorderOuter[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RoundedFormBorderInner.
		/// </summary>
		public Color RoundedFormBorderInner
		{
			get { return themeTable.RoundedFormBorderInner[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RoundedFormBorderOuterInactive.
		/// </summary>
		public Color RoundedFormBorderOuterInactive
		{
			get { return themeTable.RoundedFormBorderOuterInactive[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForRoundedForm

		#region Office2013ColorsForScrollbar

		/// <summary>
		/// Gets ScrollbarBorderColor.
		/// </summary>
		public Color ScrollbarBorderColor
		{
			get { return themeTable.ScrollbarBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonForeColor.
		/// </summary>
		public Color ScrollbarButtonForeColor
		{
			get { return themeTable.ScrollbarButtonForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonForeColorDisabled.
		/// </summary>
		public Color ScrollbarButtonForeColorDisabled
		{
			get { return themeTable.ScrollbarButtonForeColorDisabled[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonPressedBorderColor.
		/// </summary>
		public Color ScrollbarButtonPressedBorderColor
		{
			get { return themeTable.ScrollbarButtonPressedBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonPressedGradientDark.
		/// </summary>
		public Color ScrollbarButtonPressedGradientDark
		{
			// Pressed, hot-tracked and thumb colours each come in separate Dark and Light tables
			// indexed by the same scheme; keep their lengths in step when adding a scheme.
			get { return themeTable.ScrollbarButtonPressedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonPressedGradientLight.
		/// </summary>
		public Color ScrollbarButtonPressedGradientLight
		{
			get { return themeTable.ScrollbarButtonPressedGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonPressedInnerBorderColor.
		/// </summary>
		public Color ScrollbarButtonPressedInnerBorderColor
		{
			get { return themeTable.ScrollbarButtonPressedInnerBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonHotTrackedBorderColor.
		/// </summary>
		public Color ScrollbarButtonHotTrackedBorderColor
		{
			get { return themeTable.ScrollbarButtonHotTrackedBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonHotTrackedGradientDark.
		/// </summary>
		public Color ScrollbarButtonHotTrackedGradientDark
		{
			get { return themeTable.ScrollbarButtonHotTrackedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonHotTrackedGradientLight.
		/// </summary>
		public Color ScrollbarButtonHotTrackedGradientLight
		{
			get { return themeTable.ScrollbarButtonHotTrackedGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonHotTrackedInnerBorderColor.
		/// </summary>
		public Color ScrollbarButtonHotTrackedInnerBorderColor
		{
			get { return themeTable.ScrollbarButtonHotTrackedInnerBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonScrollbarHotTrackedBorderColor.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color ScrollbarButtonScrollbarHotTrackedBorderColor
		{
			// The three ScrollbarButtonScrollbarHotTracked colours are obsolete but still looked
			// up per scheme, so their tables need the same number of entries as the live scrollbar
			// tables.
			get { return themeTable.ScrollbarButtonScrollbarHotTrackedBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonScrollbarHotTrackedGradientDark.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color ScrollbarButtonScrollbarHotTrackedGradientDark
		{
			get { return themeTable.ScrollbarButtonScrollbarHotTrackedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarButtonScrollbarHotTrackedGradientLight.
		/// </summary>
		[Obsolete("This color is no longer used")]
		public Color ScrollbarButtonScrollbarHotTrackedGradientLight
		{
			get { return themeTable.ScrollbarButtonScrollbarHotTrackedGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarThumbBorderColor.
		/// </summary>
		public Color ScrollbarThumbBorderColor
		{
			get { return themeTable.ScrollbarThumbBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarThumbGradientDark.
		/// </summary>
		public Color ScrollbarThumbGradientDark
		{
			get { return themeTable.ScrollbarThumbGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollbarThumbGradientLight.
		/// </summary>
		public Color ScrollbarThumbGradientLight
		{
			get { return themeTable.ScrollbarThumbGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollBarTrackBackColor.
		/// </summary>
		public Color ScrollBarTrackBackColor
		{
			get { return themeTable.ScrollBarTrackBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollBarTrackPressedGradientDark.
		/// </summary>
		public Color ScrollBarTrackPressedGradientDark
		{
			get { return themeTable.ScrollBarTrackPressedGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets ScrollBarTrackPressedGradientLight.
		/// </summary>
		public Color ScrollBarTrackPressedGradientLight
		{
			get { return themeTable.ScrollBarTrackPressedGradientLight[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForScrollbar

		#region Office2013ColorsForTab

		/// <summary>
		/// Gets SelectedTabForeColor.
		/// </summary>
		public Color SelectedTabForeColor
		{
			get { return themeTable.SelectedTabForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabBorderColor.
		/// </summary>
		public Color TabBorderColor
		{
			get { return themeTable.TabBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabForeColor.
		/// </summary>
		public Color TabForeColor
		{
			get { return themeTable.TabForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabHotTrackedBorderColor1.
		/// </summary>
		public Color TabHotTrackedBorderColor1
		{
			// Numbered colours such as TabHotTrackedBorderColor1 and TabHotTrackedBorderColor2 are
			// independent tables, and each one needs an entry per scheme.
			get { return themeTable.TabHotTrackedBorderColor1[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabHotTrackedBorderColor2.
		/// </summary>
		public Color TabHotTrackedBorderColor2
		{
			get { return themeTable.TabHotTrackedBorderColor2[colorSchemeIndex]; }
		}
	
		/// <summary>
		/// Gets TabNonSelectedHotTrackedBackColor.
		/// </summary>
		public Color TabNonSelectedHotTrackedBackColor
		{
			get { return themeTable.TabNonSelectedHotTrackedBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabSelectedBackColor.
		/// </summary>
		public Color TabSelectedBackColor
		{
			get { return themeTable.TabSelectedBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabSelectedBorderColor.
		/// </summary>
		public Color TabSelectedBorderColor
		{
			get { return themeTable.TabSelectedBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabItemSeparatorColor.
		/// </summary>
		public Color TabItemSeparatorColor
		{
			get { return themeTable.TabItemSeparatorColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets TabItemSeparatorColor2.
		/// </summary>
		public Color TabItemSeparatorColor2
		{
			// TabItemSeparatorColor2 is read from its own table, not derived from
			// TabItemSeparatorColor, so changing one leaves the other unchanged.
			get { return themeTable.TabItemSeparatorColor2[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForTab

		#region Office2013ColorsForQAT

		/// <summary>
		/// Gets RibbonQATBottomBackColor.
		/// </summary>
		public Color RibbonQATBottomBackColor
		{
			get { return themeTable.RibbonQATBottomBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonQATBottomBorderColor.
		/// </summary>
		public Color RibbonQATBottomBorderColor
		{
			get { return themeTable.RibbonQATBottomBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonQATGlyphDark.
		/// </summary>
		public Color RibbonQATGlyphDark
		{
			// The glyph Dark and Light colours are separate per-scheme entries, just like the
			// other Dark/Light pairs in this class.
			get { return themeTable.RibbonQATGlyphDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonQATGlyphLight.
		/// </summary>
		public Color RibbonQATGlyphLight
		{
			get { return themeTable.RibbonQATGlyphLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets RibbonQATTopBackColor.
		/// </summary>
		public Color RibbonQATTopBackColor
		{
			get { return themeTable.RibbonQATTopBackColor[colorSchemeIndex]; }
		}

		#endregion  //Office2013ColorsForQAT
		
		#region Office2013ColorsForMenuItem
		/// <summary>
		/// Gets the menu item background colour for the current scheme, looked up in themeTable
		/// like the properties above. Unlike the navigation bar colours it is not an override, so a
		/// base-class reference cannot reach it.
		/// </summary>
		public Color MenuItemBackColor 
		{ 
			get { return themeTable.MenuItemBackColor[colorSchemeIndex]; } 
		}
		#endregion //Office2013ColorsForMenuItem

		#region Office2013ColorsForOfficeNavBarTool

		/// <summary>
		/// Gets OfficeNavBarBackColor
		/// </summary>
		public override Color OfficeNavBarBackColor
		{
			// These navigation bar colours override members of MicrosoftColorTable, so code
			// holding only a base-class reference reaches this per-scheme lookup through virtual
			// dispatch. Removing an override here would silently return the base value instead.
			get { return themeTable.OfficeNavBarBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarForeColor
		/// </summary>
		public override Color OfficeNavBarForeColor 
		{
			get { return themeTable.OfficeNavBarForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarItemSelectedForeColor
		/// </summary>
		public override Color OfficeNavBarItemSelectedForeColor 
		{
			get { return themeTable.OfficeNavBarItemSelectedForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarItemHotTrackedForeColor
		/// </summary>
		public override Color OfficeNavBarItemHotTrackedForeColor 
		{
			get { return themeTable.OfficeNavBarItemHotTrackedForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarItemPressedForeColor
		/// </summary>
		public override Color OfficeNavBarItemPressedForeColor
		{
			get { return themeTable.OfficeNavBarItemPressedForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarPeekBackColor
		/// </summary>
		public override Color OfficeNavBarPeekBackColor
		{
			get { return themeTable.OfficeNavBarPeekBackColor[colorSchemeIndex]; }
		}

        /// <summary>
        /// Gets OfficeNavBarPeekBorderColor
        /// </summary>
        public override Color OfficeNavBarPeekBorderColor
        {
            get { return themeTable.OfficeNavBarPeekBorderColor[colorSchemeIndex]; }
        }

		/// <summary>
		/// Gets OfficeNavBarMenuBackColor
		/// </summary>
		public override Color OfficeNavBarMenuBackColor
		{
			get { return themeTable.OfficeNavBarMenuBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarMenuForeColor
		/// </summary>
		public override Color OfficeNavBarMenuForeColor 
		{
			get { return themeTable.OfficeNavBarMenuForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarMenuBorderColor
		/// </summary>
		public override Color OfficeNavBarMenuBorderColor 
		{
			get { return themeTable.OfficeNavBarMenuBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarMenuSeparatorColor
		/// </summary>
        public override Color OfficeNavBarMenuSeparatorColor
        {
			get { return themeTable.OfficeNavBarMenuSeparatorColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarHotTrackedMenuItemBackColor
		/// </summary>
		public override Color OfficeNavBarHotTrackedMenuItemBackColor 
		{
			get { return themeTable.OfficeNavBarHotTrackedMenuItemBackColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarHotTrackedMenuItemBackColor2
		/// </summary>
		public override Color OfficeNavBarHotTrackedMenuItemBackColor2
		{
			// The second hot-tracked menu item back colour is its own table, read with the same
			// scheme index as the first.
			get { return themeTable.OfficeNavBarHotTrackedMenuItemBackColor2[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarHotTrackedMenuItemForeColor
		/// </summary>
		public override Color OfficeNavBarHotTrackedMenuItemForeColor 
		{
			get { return themeTable.OfficeNavBarHotTrackedMenuItemForeColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarHotTrackedMenuItemBorderColor
		/// </summary>
		public override Color OfficeNavBarHotTrackedMenuItemBorderColor
		{
			get { return themeTable.OfficeNavBarHotTrackedMenuItemBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Gets OfficeNavBarHotTrackedMenuItemBorderColor2
		/// </summary>
		public override Color OfficeNavBarHotTrackedMenuItemBorderColor2
		{
			// The second border colour is independent of the first; both tables must hold an entry
			// for every scheme index.
			get { return themeTable.OfficeNavBarHotTrackedMenuItemBorderColor2[colorSchemeIndex]; }
		}

		#endregion //Office2013ColorsForOfficeNavBarTool

		#endregion  //Color Properties

	}
}
