/*
 * Fills a shared set of static color arrays for painting elements in their normal, hot-tracked,
 * pressed and disabled states. Each array holds five entries, and a color's meaning comes from its
 * position, not its name. In most arrays the first three entries are fixed RGB or named colors,
 * the fourth is a SystemColors value or Transparent, and the fifth is Color.White. The nav bar
 * menu arrays at the end break this pattern: their fourth entry is White and their fifth is the
 * system color. Nothing here reads or combines the values, so each assignment stands alone and
 * their order does not matter.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win
{
    #region Office2013ColorTable

    /// <summary>
    /// Predefined table of colors for standard Microsoft Office 2013 schemes.
    /// </summary>
    public sealed partial class Office2013ColorTable : MicrosoftColorTable
    {
        #region Office2013ThemeTableBase

        /// <summary>
        /// Base class for all the Office2013 themes.
        /// </summary>
        internal abstract partial class Office2013ThemeTableBase : ThemeTableBase
        {

			#region Static Constructor

			/// <summary>
			/// C# runs a static constructor once, before the first access to a static member or the
			/// first instance of the type, so every array below exists before any member can read
			/// it. The fields are static, so one set of arrays is shared by every theme table
			/// derived from this base. Arrays are reference types, so writing an element through
			/// any reference changes the color for every theme that reads that field. Any new array
			/// should keep the five-slot order used by its neighbours.
			/// </summary>
			static Office2013ThemeTableBase()
			{
				#region EmptyColorArray

				// Holds five Color.Empty entries, the same length as every other array here.
				// Color.Empty reports IsEmpty as true, while Color.Transparent is a named color
				// with alpha 0 that reports IsEmpty as false. Code that tests IsEmpty can
				// therefore tell this "no color" array apart from an array of invisible colors.
				EmptyColorArray = new Color[] { Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty };

				#endregion //EmptyColorArray	
            
				#region ApplicationMenu2010PaintColors

				// These three border fields are single Color values, not five-entry arrays, so one
				// value covers every slot. Being Color.Empty, each reports IsEmpty as true until
				// something assigns it.
				applicationMenu2010ButtonBorder = Color.Empty;

				applicationMenu2010ButtonInnerBorder = Color.Empty;

				applicationMenu2010ButtonOuterBorder = Color.Empty;

				// The first three slots are Transparent (alpha 0), so filling with them draws
				// nothing there. Only the fourth slot (ControlDarkDark) and the fifth (White)
				// produce a visible glow. Most of the application menu arrays that follow use the
				// same shape, with Transparent in the first three slots and SystemColors.Menu in
				// the fourth.
				applicationMenu2010ButtonHotTrackPressedGlow = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDarkDark, Color.White };

				applicationMenu2010NavigationMenuBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010BorderTopGradientLight1 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010BorderTopGradientDark1 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010BorderTopGradientLight2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010BorderTopGradientDark2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				// Unlike its Transparent neighbours, the content area is opaque White in the first
				// three slots, so it paints a solid surface where the navigation area and borders
				// show nothing.
				applicationMenu2010ContentAreaBackGroundColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };

				applicationMenu2010NavigationAreaBackGroundGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010NavigationAreaItemHotTrackBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				// This array is Transparent in all of the first four slots, including the
				// system-color slot. Only the fifth slot, White, paints a navigation item
				// background.
				applicationMenu2010NavigationAreaItemBackgroundColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				// FromArgb(255, 255, 255) has the same RGB as Color.White but is not a named
				// color. System.Drawing.Color equality also compares name and known-color state,
				// so these entries do not compare == to Color.White even though they draw
				// identically.
				applicationMenu2010NavigationAreaItemForeColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.ControlText, Color.White };

				applicationMenu2010NavigationAreaItemSelectedActiveForeColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.ControlText, Color.White };

				applicationMenu2010NavigationAreaItemSelectedForeColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.ControlText, Color.White };

				applicationMenu2010NavigationAreaSelectedItemBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

                applicationMenu2010NavigationAreaSelectedItemGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				applicationMenu2010NavigationAreaItemPressedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };

				applicationMenu2010HeaderBackColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlLight, Color.White };

				applicationMenu2010HeaderBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				applicationMenu2010MenuSeparatorBackColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlLightLight, Color.White };

				#endregion //ApplicationMenu2010PaintColors

				#region OfficeButtonToolPaintColors
				// In these button arrays the fourth slot is Transparent as well, not a system
				// color. Back and checked-border colors therefore add nothing in any of the first
				// four slots, and only the glow arrays at 86, 102 and 104 take Highlight there.
				buttonBackColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				buttonCheckedBorderColor =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

                buttonCheckedGlow = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				// Text is gray level 68 in the first two slots and the darker 38 in the third, on
				// a 0 to 255 scale. Disabled text is a flat 152 in all three, which keeps it
				// clearly lighter than enabled text in every slot.
				buttonForeColor =  new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				buttonForeColorDisabled =  new Color[] { Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), SystemColors.GrayText, Color.White };

                buttonGroupBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				buttonGroupGradientDark =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				buttonGroupGradientLight =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				// This is the only array in the button group whose fourth slot is a fixed RGB
				// value (187, 182, 182) rather than a SystemColors member or Transparent. It
				// therefore does not follow the system palette the way its neighbours do.
				buttonGroupSeparatorDark =  new Color[] { Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), Color.FromArgb(171, 171, 171), Color.FromArgb(187, 182, 182), Color.White };

				buttonGroupSeparatorLight =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

                buttonHighlightCheckedGlow = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

                buttonHighlightGlow = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				// FromArgb(100, Color.White) keeps white's RGB with alpha 100 of 255, about 39%
				// opaque. Drawn over a gray-68 surface, each channel becomes roughly 68 + (255 −
				// 68) × 100 / 255 ≈ 141, which lightens the element rather than covering it. The
				// fourth slot is Transparent, so no lightening applies there.
				buttonHighlightLightenColor =  new Color[] { Color.FromArgb(100, Color.White), Color.FromArgb(100, Color.White), Color.FromArgb(100, Color.White), Color.Transparent, Color.White };

				buttonPressedBorderInner =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				buttonPressedBorderColor =  new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				#endregion //OfficeButtonToolPaintColors

				#region ContextMenuToolPaintColors
                // The fixed value 230, 238, 250 has unequal channels, so unlike most fixed colors
                // in this constructor it is not a neutral gray. The fourth slot uses
                // SystemColors.ScrollBar.
                contextMenuImageBackColor = new Color[] { Color.FromArgb(230, 238, 250), Color.FromArgb(230, 238, 250), Color.FromArgb(230, 238, 250), SystemColors.ScrollBar, Color.White };
				#endregion //ContextMenuToolPaintColors 

				#region DockAreaPanePaintColors
                // The dark and light ends are identical, so a gradient between them paints one
                // flat color per slot. Across the first three slots the value steps 255 → 246 →
                // 229, a lighter-to-darker progression. The same triplet recurs below for the main
                // menu bar, ribbon caption area, QAT bottom and toolbar gradients.
                dockAreaGradientDark = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };
                dockAreaGradientLight = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };
 #endregion DockAreaPanePaintColors

				#region DropDownResizeAreaHandle

                // The resize handle back is Transparent in the first three slots, so only the
                // fourth slot (SystemColors.Control) fills it. The border at 129 uses
                // HighlightText in that same slot.
                dropDownResizeAreaHandleBackGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };
                
                dropDownResizeAreaHandleBackGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                dropDownResizeAreaHandleBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };

                // The foreground and the dark grab square share gray 167 in the first three slots.
                // In the fourth slot they differ: HighlightText for the foreground and ControlDark
                // for the square.
                dropDownResizeAreaHandleForeColor = new Color[] { Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), SystemColors.HighlightText, Color.White };

                dropdownResizeGrabHandleDarkSquare = new Color[] { Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), SystemColors.ControlDark, Color.White };

                dropdownResizeGrabHandleLightSquare = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlText, Color.White };
              #endregion DropDownResizeAreaHandle

				#region EditButtonPaintColors
				// The active, normal and disabled editor backgrounds are all White in the first
				// three slots. A disabled editor is therefore told apart only by its text color,
				// which goes from 0 at 157 to 152 at 159, not by its background.
				editorActiveBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };

				editorBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };

				editorBackColorDisabled = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };

				// The editor border is gray 171 in the first three slots, the same gray used for
				// the pager button border at 280.
				editorBorder = new Color[] { Color.FromArgb(171, 171, 171), Color.FromArgb(171, 171, 171), Color.FromArgb(171, 171, 171), SystemColors.ControlDark, Color.White };

				// The hot-track arrays for editor buttons draw nothing in the first three slots.
				// In the fourth slot they pair a HighlightText border with Highlight gradient
				// ends, and the pressed border at 153 reuses HighlightText.
				editorButtonHotTrackEditorBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };

				editorButtonHotTrackEditorGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				editorButtonHotTrackEditorGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				editorButtonPressedBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };

				editorDropDownButtonArrow = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), SystemColors.ControlText, Color.White };

				// FromArgb(0, 0, 0) has black's RGB but is not the named Color.Black, so ==
				// against Color.Black is false even though both draw the same pixels.
				editorForeColor = new Color[] { Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0), Color.FromArgb(0, 0, 0), SystemColors.WindowText, Color.White };

				editorForeColorDisabled = new Color[] { Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), SystemColors.GrayText, Color.White };
				#endregion //EditButtonPaintColors

				#region FloatingPaintColors

				// The floating container and caption step 255 → 245 → 228. That is one level off
				// in the second and third slots from the 255 → 246 → 229 triplet used for dock
				// areas and toolbars, so the two surfaces differ slightly when placed side by
				// side.
				floatingControlContainerToolbar = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(245, 245, 245), Color.FromArgb(228, 228, 228), SystemColors.Control, Color.White };

				floatingToolbarCaption = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(245, 245, 245), Color.FromArgb(228, 228, 228), SystemColors.Control, Color.White };

				#endregion //FloatingPaintColors

				#region GalleryToolPaintColors

                // The preview area is opaque White in the first three slots. Its border and button
                // border (174, 180) use 171, 175, 178 with MenuText in the fourth slot.
                galleryPreview = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };

                galleryPreviewBorderColor = new Color[] { Color.FromArgb(171, 175, 178), Color.FromArgb(171, 175, 178), Color.FromArgb(171, 175, 178), SystemColors.MenuText, Color.White };
                
                galleryPreviewButtonAreaGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                galleryPreviewButtonAreaGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                galleryPreviewButtonBorderColor = new Color[] { Color.FromArgb(171, 175, 178), Color.FromArgb(171, 175, 178), Color.FromArgb(171, 175, 178), SystemColors.MenuText, Color.White };

                galleryPreviewButtonDisabled = new Color[] { Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), SystemColors.Menu, Color.White };
              
                galleryPreviewButtonDisabledBorderColor = new Color[] { Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), SystemColors.GrayText, Color.White };
                
                galleryPreviewButtonDisabledForeColor = new Color[] { Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), SystemColors.GrayText, Color.White };
                
                // Each "2" variant matches its partner (186, 190) in the first three slots and
                // differs only in the fourth: Transparent instead of GrayText or ControlText.
                // Choosing the "2" array therefore suppresses that glyph in the fourth slot only.
                galleryPreviewButtonDisabledForeColor2 = new Color[] { Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.Transparent, Color.White };

                galleryPreviewButtonForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlText, Color.White };

                galleryPreviewButtonForeColor2 = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.Transparent, Color.White };

                galleryPreviewButtonGradientDark = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };

                galleryPreviewButtonGradientLight = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };

                galleryPreviewButtonHotTrackedForeColor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), SystemColors.HighlightText, Color.White };

                // The pressed foreground is named Color.Black in the first three slots and
                // ControlDark in the fourth. The hot-tracked foreground at 198 is gray 68.
                galleryPreviewButtonPressedForeColor2 = new Color[] { Color.Black, Color.Black, Color.Black, SystemColors.ControlDark, Color.White };

                galleryPreviewButtonToolInactive = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
                
				#endregion //GalleryToolPaintColors 

				#region GrabHandlePaintColors

				// This grab square uses ControlText in the fourth slot, while the drop-down grab
				// square at 133 uses ControlDark there, despite the same 167 gray. The light
				// square at 210 is Transparent through the fourth slot.
				grabHandleDarkSquare = new Color[] { Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), Color.FromArgb(167, 167, 167), SystemColors.ControlText, Color.White };

				grabHandleLightSquare = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				#endregion //GrabHandlePaintColors

				#region GroupBoxPaintColors

                // Caption text is 102 in the first slot and 38 in the second and third, so the
                // first slot is noticeably lighter than the other two.
                groupCaptionForeColor = new Color[] { Color.FromArgb(102, 102, 102), Color.FromArgb(38, 38, 38), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };
                
				#endregion //GroupBoxPaintColors

				#region KeyTipPaintColors
                // Key tips invert the usual scheme in the first three slots: a dark 83 gray
                // background with White text. The fourth slot switches to the Info / InfoText
                // system pair.
                keyTipBackColor = new Color[] { Color.FromArgb(83, 83, 83), Color.FromArgb(83, 83, 83), Color.FromArgb(83, 83, 83), SystemColors.Info, Color.White };
                
				keyTipForeColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.InfoText, Color.White };

				#endregion //KeyTipPaintColors

				#region MainMenuBarPaintColors

				// As with the dock area, the light and dark ends match, so the menu bar paints
				// flat per slot. The highlight and highlight-pressed foregrounds at 237 and 239
				// equal the normal foreground, so text color does not change with hot-tracking or
				// pressing in the first three slots.
				mainMenuBarGradientLight = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

				mainMenuBarGradientDark = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

                mainMenuToolForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), SystemColors.ControlText, Color.White };

				mainMenuToolDisabledForecolor = new Color[] { Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), SystemColors.GrayText, Color.White };

				mainMenuToolHighlightForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), SystemColors.ControlText, Color.White };

				mainMenuToolHighlightPressedForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), SystemColors.ControlText, Color.White };
                
				// A dropped menu shows an opaque White background in the first three slots and
				// SystemColors.Menu in the fourth.
				menuDroppedBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };
				#endregion //MainMenuBarPaintColors

				#region MenuPaintColor

                // The expand button's dark end is 225 and its light end is 245. This is one of the
                // few menu gradients whose ends differ, so it paints a visible ramp of 20 gray
                // levels.
                menuExpandButtonGradientDark = new Color[] { Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), SystemColors.Control, Color.White };

                menuExpandButtonGradientLight = new Color[] { Color.FromArgb(245, 245, 245), Color.FromArgb(245, 245, 245), Color.FromArgb(245, 245, 245), SystemColors.Control, Color.White };

                // The header is 238 gray with ControlDark in the fourth slot. Both header borders
                // (252, 254) are Transparent in the first three slots, so the header shows no
                // outline there.
                menuHeaderBackColor = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.ControlDark, Color.White };
              
                menuHeaderBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Menu, Color.White };
               
                menuHeaderBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };
               
                menuHeaderForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.MenuText, Color.White };
                
                // The icon-area border and all four icon-area gradient arrays are Transparent in
                // the first three slots. Only the fourth slot paints them, using ControlDark for
                // the border and Window for the fills.
                menuIconAreaBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };
               
                menuIconAreaExpandedGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Window, Color.White };
                
               menuIconAreaExpandedGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Window, Color.White };
                
               menuIconAreaGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Window, Color.White };
               
               menuIconAreaGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Window, Color.White };
               
                menuItemCheckmark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlText, Color.White };
                
                menuItemCheckmarkHighlight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlText, Color.White };
                
                // Menu item text is 94 gray and disabled text is 177, on a 0 to 255 scale.
                menuItemForeColor = new Color[] { Color.FromArgb(94, 94, 94), Color.FromArgb(94, 94, 94), Color.FromArgb(94, 94, 94), SystemColors.MenuText, Color.White };
                
				menuItemForeColorDisabled = new Color[] { Color.FromArgb(177, 177, 177), Color.FromArgb(177, 177, 177), Color.FromArgb(177, 177, 177), SystemColors.GrayText, Color.White };

				#endregion //MenuPaintColor

				#region PagerButtonPaintColors

				// The pager border is 171 with ControlText in the fourth slot. Both gradient ends
				// are 253, so the button fill is flat and near white.
				pagerButtonBorderColor = new Color[] { Color.FromArgb(171, 171, 171), Color.FromArgb(171, 171, 171), Color.FromArgb(171, 171, 171), SystemColors.ControlText, Color.White };

                pagerButtonGradientDark = new Color[] { Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), SystemColors.Control, Color.White };
               
                pagerButtonGradientLight = new Color[] { Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), SystemColors.Control, Color.White };
                
                pagerButtonHotTrackBorderInner = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };
                #endregion //PagerButtonPaintColors

                #region PopupGalleryControlPaintColors

				// The gallery border is Transparent in the first three slots. The filter bar fore
				// and hot-tracked fore colors (293, 301) share 119, so hot-tracking changes filter
				// bar text only in the fourth slot, where it becomes HighlightText.
				popupGalleryControlBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

                popupGalleryFilterBarForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlText, Color.White };
                
                popupGalleryFilterBarBorderColor = new Color[] { Color.FromArgb(228, 228, 228), Color.FromArgb(228, 228, 228), Color.FromArgb(228, 228, 228), SystemColors.ControlText, Color.White };
               
                popupGalleryFilterBarGradientDark = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };
                
                popupGalleryFilterBarGradientLight = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };
               
                popupGalleryFilterBarHotTrackedForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.HighlightText, Color.White };
                
                // The group area and preview areas are White in the first three slots. The normal
                // and hot-tracked preview backgrounds at 321 and 323 are identical, so
                // hot-tracking shows no background change.
                popupGalleryGroupAreaBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };
                
                popupGalleryGroupHeaderBackColor = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };
                
                // The two group header borders differ: the first is White and the second is 228
                // gray in the first three slots. Drawing both gives a light edge beside a slightly
                // darker one.
                popupGalleryGroupHeaderBorderColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.ControlText, Color.White };

                popupGalleryGroupHeaderBorderColor2 = new Color[] { Color.FromArgb(228, 228, 228), Color.FromArgb(228, 228, 228), Color.FromArgb(228, 228, 228), SystemColors.ControlText, Color.White };
                
                popupGalleryGroupHeaderForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlText, Color.White };
               
                popupGalleryItemForeColor = new Color[] { Color.FromArgb(94, 94, 94), Color.FromArgb(94, 94, 94), Color.FromArgb(94, 94, 94), SystemColors.MenuText, Color.White };
                
                popupGalleryItemHotTrackedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };
                
                popupGalleryItemPressedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };
                
                popupGalleryItemSelectedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
                
                popupGalleryPreviewItemAreaBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };
               
                popupGalleryPreviewItemAreaHotTrackedBackColor = new Color[] { Color.White, Color.White, Color.White, SystemColors.Menu, Color.White };
                
                popupGalleryResizeHandleBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };
               
                popupGalleryResizeHandleGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };
                
                popupGalleryResizeHandleGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };
                #endregion //PopupGalleryControlPaintColors

                #region PopupMenuToolPaintColors

                // The popup menu border is 198 gray in the first three slots and MenuText in the
                // fourth. The scroll item border at 336 is Transparent there.
                popupMenuBorder = new Color[] { Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), SystemColors.MenuText, Color.White };
                
				popupMenuScrollItemBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

                popupMenuScrollItemGradientDark = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };

                popupMenuScrollItemGradientLight = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };

                popupMenuScrollItemHotTrackedBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };
                
                // Hot-tracked scroll items step 247, 247, 238 across the first three slots, and
                // pressed items (350, 352) step 240, 240, 230. Pressed is therefore darker than
                // hot-tracked in each slot. The same pairs recur for ribbon group buttons at 411
                // and 419.
                popupMenuScrollItemHotTrackedGradientDark = new Color[] { Color.FromArgb(247, 247, 247), Color.FromArgb(247, 247, 247), Color.FromArgb(238, 238, 238), SystemColors.Highlight, Color.White };

                popupMenuScrollItemHotTrackedGradientLight = new Color[] { Color.FromArgb(247, 247, 247), Color.FromArgb(247, 247, 247), Color.FromArgb(238, 238, 238), SystemColors.Highlight, Color.White };

				popupMenuScrollItemPressedBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

                popupMenuScrollItemPressedGradientDark = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(240, 240, 240), Color.FromArgb(230, 230, 230), SystemColors.Highlight, Color.White };

                popupMenuScrollItemPressedGradientLight = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(240, 240, 240), Color.FromArgb(230, 230, 230), SystemColors.Highlight, Color.White };

                popupMenuToolOpenForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.HighlightText, Color.White };
                #endregion //PopupMenuToolPaintColors

                #region PressedPaintColors

                // The pressed gradient is named Color.Black at both ends in the first three slots
                // and Highlight in the fourth. Both ends are equal, so the fill is flat.
                pressedGradientDark = new Color[] { Color.Black, Color.Black, Color.Black, SystemColors.Highlight, Color.White };

                pressedGradientLight = new Color[] { Color.Black, Color.Black, Color.Black, SystemColors.Highlight, Color.White };

                #endregion //PressedPaintColors	

				#region QuickCustomizePaintColors
                // Quick customize text follows the tool text pattern, 68, 68, 38. Its gradients
                // are Transparent in the first three slots, so only the glyph shows there.
                quickCustomizeForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				quickCustomizeGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				quickCustomizeGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				#endregion QuickCustomizePaintColors 
				
				#region RibbonCaptionAreaColors

                // The active and inactive caption backgrounds (376, 377, 381) share the 255, 246,
                // 229 triplet. The active and inactive states are therefore told apart by text
                // color only.
                ribbonCaptionAreaActiveBackColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };
                ribbonCaptionAreaActiveBackColor2 = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

                // Active caption text is 119, 94, 119, darkest in the second slot. Inactive text
                // at 383 is 198, 171, 198, lighter in every slot. For example, in the second slot
                // the active text is 94 and the inactive text is 171.
                ribbonCaptionAreaActiveForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(94, 94, 94), Color.FromArgb(119, 119, 119), SystemColors.ControlText, Color.White };

                ribbonCaptionAreaInactiveBackColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

                ribbonCaptionAreaInactiveForeColor = new Color[] { Color.FromArgb(198, 198, 198), Color.FromArgb(171, 171, 171), Color.FromArgb(198, 198, 198), SystemColors.ControlText, Color.White };

                // The hot-tracked and pressed caption button arrays are Transparent in all first
                // four slots. Caption buttons therefore show no border or fill change until the
                // fifth slot.
                ribbonCaptionButtonHotTrackedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

                ribbonCaptionButtonHotTrackedGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
                
                ribbonCaptionButtonPressedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
                
                ribbonCaptionButtonPressedGradientDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
                #endregion RibbonCaptionAreaColors


				#region RibbonGroupTextColors

				// Ribbon group button text darkens across slots: 93, 67, 66. These values differ
				// from the 68, 68, 38 used for plain tool text.
				ribbonGroupButtonForeColor = new Color[] { Color.FromArgb(93, 93, 93), Color.FromArgb(67, 67, 67), Color.FromArgb(66, 66, 66), SystemColors.ControlText, Color.White };

                ribbonGroupButtonBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

                ribbonGroupButtonBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlLightLight, Color.White };

				// The gradient dark end is 230, 250, 243 while the light end is Transparent.
				// Drawing from one to the other fades the fill out to nothing. In the second and
				// third slots the "dark" end is lighter than 230.
				ribbonGroupButtonGradientDark = new Color[] { Color.FromArgb(230, 230, 230), Color.FromArgb(250, 250, 250), Color.FromArgb(243, 243, 243), SystemColors.Control, Color.White };

				ribbonGroupButtonGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                ribbonGroupButtonHotTrackedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };

                ribbonGroupButtonHotTrackedBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.HighlightText, Color.White };
				
				ribbonGroupButtonHotTrackedGradientDark = new Color[] { Color.FromArgb(247, 247, 247), Color.FromArgb(247, 247, 247), Color.FromArgb(238, 238, 238), SystemColors.Highlight, Color.White };

				ribbonGroupButtonHotTrackedGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				ribbonGroupButtonPressedBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				ribbonGroupButtonPressedBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };
				
				ribbonGroupButtonPressedGradientDark = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(240, 240, 240), Color.FromArgb(230, 230, 230), SystemColors.Highlight, Color.White };

				ribbonGroupButtonPressedGradientLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				// The ribbon group separator pair is dark 229, 206, 182 and light 250, 241, 230.
				// In each slot the light line is brighter than the dark one, which gives an etched
				// edge.
				ribbonGroupSeparatorDark = new Color[] { Color.FromArgb(229, 229, 229), Color.FromArgb(206, 206, 206), Color.FromArgb(182, 182, 182), SystemColors.ControlDark, Color.White };

				ribbonGroupSeparatorLight = new Color[] { Color.FromArgb(250, 250, 250), Color.FromArgb(241, 241, 241), Color.FromArgb(230, 230, 230), SystemColors.ControlDark, Color.White };                
				
				#endregion RibbonGroupTextColors

				#region RibbonQAToolbarColors

                // The QAT bottom uses the toolbar triplet 255, 246, 229. The top back color and
                // bottom border are Transparent in the first three slots, so only the bottom band
                // is filled there.
                ribbonQATBottomBackColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

                ribbonQATBottomBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                ribbonQATGlyphDark = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlText, Color.White };

                ribbonQATGlyphLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

                ribbonQATTopBackColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

                #endregion RibbonQAToolbarColors

				#region RibbonTabAreaColors

				// The tab area gradient ends are identical, 255, 250, 243. They match
				// tabSelectedBackColor at 516, so a selected tab blends into the tab area in the
				// first three slots.
				ribbonTabAreaBackColorGradientDark = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(250, 250, 250), Color.FromArgb(243, 243, 243), SystemColors.Control, Color.White };

				ribbonTabAreaBackColorGradientLight = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(250, 250, 250), Color.FromArgb(243, 243, 243), SystemColors.Control, Color.White };
                 #endregion RibbonTabAreaColors

				#region RoundedFormBorderPaintColors

				// The inactive outer form border is 131 gray in the first three slots and
				// ControlLight in the fourth.
				roundedFormBorderOuterInactive = new Color[] { Color.FromArgb(131, 131, 131), Color.FromArgb(131, 131, 131), Color.FromArgb(131, 131, 131), SystemColors.ControlLight, Color.White };

				#endregion //RoundedFormBorderPaintColors

				#region ScollbarPaintColors

                // The scrollbar border is Transparent in the first three slots. Button glyphs
                // (460) are 119, 94, 119, the same progression as the active caption text, and
                // disabled glyphs are 176, 173, 176.
                scrollbarBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlLight, Color.White };

				scrollbarButtonForeColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(94, 94, 94), Color.FromArgb(119, 119, 119), SystemColors.WindowText, Color.White };

				scrollbarButtonForeColorDisabled = new Color[] { Color.FromArgb(176, 173, 176), Color.FromArgb(176, 173, 176), Color.FromArgb(176, 173, 176), SystemColors.ControlDark, Color.White };

				// The hot-tracked button border is 171 in the first slot and 119 in the second and
				// third. The matching gradient at 466 is 240 in the first slot and 255 elsewhere,
				// so the first slot has the lighter border and the darker fill.
				scrollbarButtonHotTrackedBorderColor = new Color[] { Color.FromArgb(171, 171, 171), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlLight, Color.White };

				scrollbarButtonHotTrackedGradientDark = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.Control, Color.White };

				scrollbarButtonHotTrackedGradientLight = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.Control, Color.White };

                scrollbarButtonHotTrackedInnerBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.MenuText, Color.White };
 
				scrollbarButtonPressedBorderColor = new Color[] { Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), Color.FromArgb(119, 119, 119), SystemColors.ControlDark, Color.White };

                // The pressed gradient ends differ only in the third slot: 240 for the dark end
                // and 225 for the light end. The first two slots are flat (240 and 225).
                scrollbarButtonPressedGradientDark = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(225, 225, 225), Color.FromArgb(240, 240, 240), SystemColors.Control, Color.White };

				scrollbarButtonPressedGradientLight = new Color[] { Color.FromArgb(240, 240, 240), Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), SystemColors.Control, Color.White };

                scrollbarButtonPressedInnerBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				// The thumb border is 172 gray, and both thumb gradient ends are White in the
				// first three slots, so the thumb is a flat white bar with a gray outline.
				scrollbarThumbBorderColor = new Color[] { Color.FromArgb(172, 172, 172), Color.FromArgb(172, 172, 172), Color.FromArgb(172, 172, 172), SystemColors.ControlText, Color.White };
				
                scrollbarThumbGradientDark = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };
				
                scrollbarThumbGradientLight = new Color[] { Color.White, Color.White, Color.White, SystemColors.Control, Color.White };
                
				// The track background and both pressed-track ends share 236, 215, 190. A pressed
				// track therefore looks the same as an idle one in the first three slots.
				scrollBarTrackBackColor = new Color[] { Color.FromArgb(236, 236, 236), Color.FromArgb(215, 215, 215), Color.FromArgb(190, 190, 190), SystemColors.Control, Color.White };

				scrollBarTrackPressedGradientDark = new Color[] { Color.FromArgb(236, 236, 236), Color.FromArgb(215, 215, 215), Color.FromArgb(190, 190, 190), SystemColors.Control, Color.White };

				scrollBarTrackPressedGradientLight = new Color[] { Color.FromArgb(236, 236, 236), Color.FromArgb(215, 215, 215), Color.FromArgb(190, 190, 190), SystemColors.Control, Color.White };
				#endregion ScrollBarPaintColor

				#region SeparatorPaintColors
				// The separator pair here matches the ribbon group separator values in the first
				// two slots. The light line's fourth slot is Transparent, so only the dark line
				// shows in that slot.
				separatorDark = new Color[] { Color.FromArgb(229, 229, 229), Color.FromArgb(206, 206, 206), Color.FromArgb(241, 241, 241), SystemColors.ControlDark, Color.White };

				separatorLight = new Color[] { Color.FromArgb(250, 250, 250), Color.FromArgb(241, 241, 241), Color.FromArgb(230, 230, 230), Color.Transparent, Color.White };
                
				#endregion //SeparatorPaintColors

				#region TabPaintColors

				// The tab border and the selected-tab border (518) are identical: 218, 206, 198. A
				// selected tab keeps the same outline and differs only in background.
				tabBorderColor = new Color[] { Color.FromArgb(218, 218, 218), Color.FromArgb(206, 206, 206), Color.FromArgb(198, 198, 198), SystemColors.ControlDark, Color.White };

				// Tab text is 96, 118, 65, lighter in the second slot than in the first and
				// darkest in the third. This differs from the tool text pattern.
				tabForeColor = new Color[] { Color.FromArgb(96, 96, 96), Color.FromArgb(118, 118, 118), Color.FromArgb(65, 65, 65), SystemColors.ControlText, Color.White };

				tabItemSeparatorColor = new Color[] { Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), Color.FromArgb(171, 171, 171), SystemColors.ControlDark, Color.White };

				tabItemSeparatorColor2 = new Color[] { Color.FromArgb(225, 225, 225), Color.FromArgb(225, 225, 225), Color.FromArgb(171, 171, 171), SystemColors.ControlDark, Color.White };

				// Both hot-tracked tab borders are Transparent through the fourth slot. In that
				// slot hot-tracking is shown only by tabNonSelectedHotTrackedBackColor, which uses
				// Highlight.
				tabHotTrackedBorderColor1 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				tabHotTrackedBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				tabNonSelectedHotTrackedBackColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Highlight, Color.White };

				tabSelectedBackColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(250, 250, 250), Color.FromArgb(243, 243, 243), SystemColors.Control, Color.White };

				tabSelectedBorderColor = new Color[] { Color.FromArgb(218, 218, 218), Color.FromArgb(206, 206, 206), Color.FromArgb(198, 198, 198), SystemColors.ControlDark, Color.White };

				#endregion //TabPaintColors

				#region TaskPanePaintColor

				// The task pane caption ends and border are Transparent in the first three slots.
				// The content and navigation areas use the 255, 245, 228 triplet shared with
				// floating toolbars.
				taskPaneActiveCaptionDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				taskPaneActiveCaptionLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				taskPaneBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.ControlDark, Color.White };

				taskPaneContentArea = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(245, 245, 245), Color.FromArgb(228, 228, 228), SystemColors.Control, Color.White };

				taskPaneNavigationArea = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(245, 245, 245), Color.FromArgb(228, 228, 228), SystemColors.Control, Color.White };

                // The navigation tool separator dark line is 226, 171, 171. Its light partner is
                // Transparent through the fourth slot, so the separator draws as a single line.
                taskPaneNavigationToolSeparatorDark = new Color[] { Color.FromArgb(226, 226, 226), Color.FromArgb(171, 171, 171), Color.FromArgb(171, 171, 171), SystemColors.ControlDark, Color.White };

                taskPaneNavigationToolSeparatorLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				// The scroll button fill is 253, and its border at 540 is 172, the same gray as
				// the scrollbar thumb border.
				taskPaneScrollButton = new Color[] { Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), Color.FromArgb(253, 253, 253), SystemColors.Control, Color.White };

                taskPaneScrollButtonBorder = new Color[] { Color.FromArgb(172, 172, 172), Color.FromArgb(172, 172, 172), Color.FromArgb(172, 172, 172), SystemColors.ControlDark, Color.White };
                #endregion //TaskPanePaintColor

				#region TearawayStripPaintColors

                // The tearaway strip is a flat 238 gray in the first three slots, the same value
                // as the menu header and the popup gallery filter bar.
                tearawayStrip = new Color[] { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), SystemColors.Control, Color.White };
                #endregion //TearawayStripPaintColors

				#region ToolbarCornerShadowPaintColors

				// All three corner shadow arrays are Transparent in the first three slots. They
				// share Control in the fourth, so no shadow gradient is visible there either.
				toolbarCornerShadowDark = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				toolbarCornerShadowLight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				toolbarCornerShadowMedium = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, SystemColors.Control, Color.White };

				#endregion ToolbarCornerShadowPaintColors

				#region ToolbarGradientPaintColors

				// The toolbar gradient ends are identical and use the 255, 246, 229 triplet, so
				// toolbars paint flat and match the dock area and menu bar in each slot.
				toolbarGradientDark = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

				toolbarGradientLight = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(246, 246, 246), Color.FromArgb(229, 229, 229), SystemColors.Control, Color.White };

				#endregion ToolbarGradientPaintColors

				#region ToolbarUnderlinePaintColors

				// The toolbar underline is Transparent through the fourth slot, so no underline is
				// drawn except in the fifth slot.
				toolbarUnderline = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				#endregion ToolbarUnderlinePaintColors

				#region ToolPaint

                // All three tool border arrays are Transparent through the fourth slot, so tools
                // show no border in normal, mouse-down or highlighted states before the fifth
                // slot.
                toolBorder = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
				
                toolBorderMouseDown = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
				
				toolBorderHighlight = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };

				// Tool text matches the button text values: disabled 152, and normal, highlighted
				// and pressed all 68, 68, 38. Highlighting or pressing a tool therefore does not
				// change its text color.
				toolDisabledForecolor = new Color[] { Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), Color.FromArgb(152, 152, 152), SystemColors.GrayText, Color.White };

				toolForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				toolHighlightForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				toolHighlightPressedForecolor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				#endregion ToolPaint

				#region ToolTipPaint

				// The tooltip border is 190 gray, the text is 93, and both gradient ends are
				// White, so tooltips paint flat in the first three slots. The fourth slot uses the
				// Info / InfoText system pair.
				toolTipBorder = new Color[] { Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), Color.FromArgb(190, 190, 190), SystemColors.InfoText, Color.White };

                toolTipForecolor = new Color[] { Color.FromArgb(93, 93, 93), Color.FromArgb(93, 93, 93), Color.FromArgb(93, 93, 93), SystemColors.InfoText, Color.White };

				toolTipGradientDark = new Color[] { Color.White, Color.White, Color.White, SystemColors.Info, Color.White };

				toolTipGradientLight = new Color[] { Color.White, Color.White, Color.White, SystemColors.Info, Color.White };

				#endregion ToolPaint

				#region OfficeNavBarColors

				// The nav bar background steps 228, 228, 201. Pressed item text at 608 is 38 in
				// every fixed slot, darker than the normal 68, 68, 38 text in the first two slots.
				officeNavBarBackColor = new Color[] { Color.FromArgb(228, 228, 228), Color.FromArgb(228, 228, 228), Color.FromArgb(201, 201, 201), SystemColors.Control, Color.White };

				officeNavBarForeColor = new Color[] { Color.FromArgb(68, 68, 68), Color.FromArgb(68, 68, 68), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				officeNavBarItemPressedForeColor = new Color[] { Color.FromArgb(38, 38, 38), Color.FromArgb(38, 38, 38), Color.FromArgb(38, 38, 38), SystemColors.ControlText, Color.White };

				officeNavBarPeekBackColor = new Color[] { Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255), SystemColors.Window, Color.White };

				// From here the slot pattern changes: the fourth slot is a fixed White, and the
				// fifth holds the system color (Menu, MenuText, ActiveBorder). Code that assumes
				// slot four is always the system color does not hold for these arrays.
				officeNavBarMenuBackColor = new Color[] { Color.White, Color.White, Color.White, Color.White, SystemColors.Menu };

				officeNavBarMenuForeColor = new Color[] { Color.Black, Color.Black, Color.Black, Color.White, SystemColors.MenuText };

				// The menu border is 198 gray, and the separator at 618 is 224, 227, 230. The
				// separator's unequal channels make it the only non-neutral fixed color in this
				// group.
				officeNavBarMenuBorderColor = new Color[] { Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.FromArgb(198, 198, 198), Color.White, SystemColors.ActiveBorder };

				officeNavBarMenuSeparatorColor = new Color[] { Color.FromArgb(224, 227, 230), Color.FromArgb(224, 227, 230), Color.FromArgb(224, 227, 230), Color.White, SystemColors.MenuText };

				// Hot-tracked menu text is Black, the same as normal menu text at 614, so
				// hot-tracking changes only the border in the first three slots.
				officeNavBarHotTrackedMenuItemForeColor = new Color[] { Color.Black, Color.Black, Color.Black, Color.White, SystemColors.MenuText };

				officeNavBarHotTrackedMenuItemBorderColor = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.White, SystemColors.ActiveBorder };

				// The second hot-tracked border is Transparent in both the first three slots and
				// the fifth, so it only shows in the fourth slot, where it is White.
				officeNavBarHotTrackedMenuItemBorderColor2 = new Color[] { Color.Transparent, Color.Transparent, Color.Transparent, Color.White, Color.Transparent };

				#endregion //OfficeNavBarColors			

			}
			#endregion //Static Constructor
        }
        #endregion //Office2013ThemeTableBase
    }
    #endregion //Office2013ColorTable

}
