/*
 * Fills the color tables of the Outlook theme class nested in Office2013ColorTable, all inside one
 * static constructor. Every assignment builds a five-entry Color array. Each array starts with
 * three Color.FromArgb values, followed by a SystemColors member or a named color. White is the
 * last entry in every array outside the NavBar group. Several groups reuse the same three RGB
 * triples: (205, 230, 247) for hot-tracked and highlight fills, (177, 214, 240) for checked,
 * selected and open fills, and (147, 192, 224) for pressed fills and many borders. The arrays only
 * line up if each keeps exactly five entries in the same order.
 */
namespace Infragistics.Win
{
	using System.ComponentModel;
    using System.Drawing;

    public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
        #region Office2013OutlookThemeTable

        internal partial class Office2013OutlookThemeTable : Office2013ThemeTableBase
        {
            #region Constructor

            /// <summary>
            /// The runtime runs this constructor once, before the class is first used or any of its
            /// static members is touched, so every table is filled before it can be read. An
            /// exception here would surface as a TypeInitializationException and leave the type
            /// unusable. No assignment reads another field, so the order of the blocks has no
            /// effect on the result.
            /// </summary>
            static Office2013OutlookThemeTable()
            {
                #region Add/Remove Highlight

                // The first three entries are all (205, 230, 247), followed by
                // SystemColors.Highlight and White, the same layout as most highlight tables
                // below.
                addRemoveHighlight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // Holds the same five values as addRemoveHighlight but is a separate array.
                // Writing into one of the two changes only that one.
                addRemoveOpenHighlight = new Color[5]
			{ 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion // Add/Remove Highlight

                #region Application Menu

                #region Back Color bar

                // Unlike most tables, the three RGB entries are not all equal: (2, 115, 198), (2,
                // 104, 177) and (30, 30, 30). The chosen slot therefore changes the color even
                // before the system and fallback entries.
                applicationMenu2010ButtonBackColorGradientDark = new Color[5]
			{
				Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(30,30,30),
				SystemColors.Control,
				Color.White,
			};

                // Matches the Dark array entry for entry, so a blend from Dark to Light gives a
                // single color in each slot.
                applicationMenu2010ButtonBackColorGradientLight = new Color[5]
			{
				Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(30,30,30),
                SystemColors.Control,
				Color.White,
			};

                // All three RGB entries are (44, 139, 212). Only the SystemColors.Control and
                // White entries differ from one another.
                applicationMenu2010ButtonHotTrackedBackColorGradientDark = new Color[5]
			{
                Color.FromArgb(44, 139, 212),
				Color.FromArgb(44, 139, 212),
                Color.FromArgb(44, 139, 212),
				SystemColors.Control,
				Color.White,
			};

                // Identical to the hot-tracked Dark array, so this gradient is uniform in every
                // slot as well.
                applicationMenu2010ButtonHotTrackedBackColorGradientLight = new Color[5]
			{
                Color.FromArgb(44, 139, 212),
				Color.FromArgb(44, 139, 212),
                Color.FromArgb(44, 139, 212),
				SystemColors.Control,
				Color.White,
			};

                // Repeats the resting back-color values exactly, so the pressed and resting tables
                // give the same color in every slot.
                applicationMenu2010ButtonPressedGradientDark = new Color[5]
			{
                Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(30,30,30),
				SystemColors.Control,
				Color.White,
			};

                // Same values as the pressed Dark array, keeping the Dark/Light pair equal like
                // the other application-menu pairs.
                applicationMenu2010ButtonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(30,30,30),
				SystemColors.Control,
				Color.White,
			};

                // Three (44, 142, 212) entries with ControlDarkDark as the system entry. These
                // differ from the hot-tracked (44, 139, 212) only in the green channel.
                applicationMenu2010MenuSeparatorForeColor = new Color[5]
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				SystemColors.ControlDarkDark,
				Color.White,
			};

                // Uses (2, 115, 198), (2, 104, 177) and then (52, 52, 52) rather than the (30, 30,
                // 30) of the button tables. roundedFormBorderOuter and roundedFormBorderInner
                // repeat these three values.
                applicationMenu2010NavigationAreaBackGroundGradientLight = new Color[5]
			{
				Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(52,52,52),
                SystemColors.Menu,
				Color.White,
			};

                // The first two slots keep (44, 142, 212), while the third falls to (103, 103,
                // 103). Disabled text in that slot therefore uses a different hue from the other
                // two.
                applicationMenu2010NavigationAreaItemForeColorDisabled = new Color[5]
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(103, 103, 103),
                SystemColors.Menu,
				Color.White,
			};

                // Among the three RGB entries only the middle one differs: (2, 73, 124) sits
                // between two (2, 104, 177) entries.
                applicationMenu2010NavigationAreaItemHotTrackColor = new Color[5]
			{
				Color.FromArgb(2, 104, 177),
				Color.FromArgb(2, 73, 124),
                Color.FromArgb(2, 104, 177),
                SystemColors.Menu,
				Color.White,
			};

                // Same RGB values as the menu separator, but with SystemColors.Menu as the system
                // entry instead of ControlDarkDark.
                applicationMenu2010NavigationAreaItemPressedBackgroundColor = new Color[5]
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				SystemColors.Menu,
				Color.White,
			};

                // Same three (44, 142, 212) entries as the pressed background, with
                // SystemColors.Highlight as the system entry.
                applicationMenu2010NavigationAreaSelectedItemGradientDark = new Color[5]
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				SystemColors.Highlight,
				Color.White,
			};

                #endregion Back Color bar

                #endregion // Application Menu

                #region Buttons and Tools  

                #region Button Checked

                // Uses the (177, 214, 240) triple shared by the checked, selected, open and
                // pressed-highlight tables. The Dark and Light arrays hold equal values, so
                // blending them yields one color.
                buttonCheckedGradientDark = new Color[5]
			{
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                // Equal to buttonCheckedGradientDark in every slot.
                buttonCheckedGradientLight = new Color[5]
			{
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //Button Checked
				
                #region Button HighlightChecked

                // The checked-highlight fill uses the plain hot-track triple (205, 230, 247), so
                // the checked and unchecked highlight tables return the same color in every slot.
                buttonHighlightCheckedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};

                buttonHighlightCheckedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The border holds exactly the fill's five values, so in no slot does the edge
                // differ in color from the fill.
                buttonHighlightCheckedBorderColor = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The inner border matches both the outer border and the fill in every slot.
                buttonHighlightCheckedBorderInner = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                
				#endregion //Button HighlightChecked

                #region Button Highlight

                // The RGB entries match the fill, but the system entry is HighlightText rather
                // than the fill's Highlight. In that slot alone the border and fill differ.
                buttonHighlightBorderColor = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.HighlightText,
				Color.White,
			};
                // Same values as buttonHighlightBorderColor, HighlightText entry included.
                buttonHighlightBorderInner = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.HighlightText,
				Color.White,
			};

                // Same values as buttonHighlightCheckedGradientDark, so the hover fill does not
                // depend on the checked state.
                buttonHighlightGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                buttonHighlightGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                
				#endregion //Button Highlight

                #region Button Pressed

                // Pressed buttons use (147, 192, 224), which is lower in every channel than the
                // hot-track triple (205, 230, 247).
                buttonPressedGradientDark	= new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                buttonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                // Shares the pressed triple but takes SystemColors.WindowFrame as its system
                // entry.
                contextMenuImageBorderColor = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.WindowFrame,
				Color.White,
			};
                #endregion //Button Pressed

                #region Editor Button

                // The active border uses the pressed triple (147, 192, 224) around a (205, 230,
                // 247) fill. Each channel of the border is lower than the fill's.
                editorButtonActiveBorder = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.HighlightText,
				Color.White,
			};
                // The active editor-button fill uses the same hot-track triple as the button
                // highlight tables.
                editorButtonActiveGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                editorButtonActiveGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The pressed editor-button fill equals its own active border in the three RGB
                // slots.
                editorButtonPressedGradientDark = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                editorButtonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                
				#endregion //Editor Button

                #region FloatingTB
                // All three RGB entries are (2, 115, 198), paired with ControlLightLight as the
                // system entry.
                floatingToolbarCaptionText = new Color[5]
			{
				Color.FromArgb(2, 115, 198), 
				Color.FromArgb(2, 115, 198), 
				Color.FromArgb(2, 115, 198),
				SystemColors.ControlLightLight,
				Color.White,
			};
                #endregion //FloatingTB

                #region Scrollbar Tool
                // The border takes the pressed triple with ControlDark, and the fill below takes
                // the hot-track triple.
                galleryPreviewButtonHotTrackedBorderColor = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.ControlDark,
				Color.White,
			};
                
				// Same values as the other hot-tracked fills, such as the pager and popup-gallery
				// tables.
				galleryPreviewButtonHotTrackedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};

                galleryPreviewButtonHotTrackedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};

                // The pressed border keeps the hot-tracked border's values. In every slot it
                // equals the pressed fill except the system entry, which is ControlDark instead of
                // Highlight.
                galleryPreviewButtonPressedBorderColor = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.ControlDark,
				Color.White,
			};

                // The pressed fill uses (147, 192, 224), matching the pressed border's RGB
                // entries.
                galleryPreviewButtonPressedGradientDark = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};

                galleryPreviewButtonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //Scrollbar Tool
                #endregion // Buttons and Tools

                #region HighlightNotPressed
                // Equal in every slot to buttonHighlightGradientDark.
                highlightNotPressedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                highlightNotPressedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The task-pane navigation button reuses the same hot-track values as the other
                // not-pressed highlight tables.
                highlightNotPressedTaskPaneNavigationAreaButton = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};

                #endregion //HighlightNotPressed

                #region HighlightPopupMenuItem 
                // Same values as menuItemBackColor further down.
                highlightPopupMenuItem = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //HighlightPopupMenuItem
				
                #region HighlightPressed

                // The pressed highlight uses the checked triple (177, 214, 240), not the (147,
                // 192, 224) of buttonPressedGradientDark.
                highlightPressedGradientDark = new Color[5]
			{
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                highlightPressedGradientLight = new Color[5]
			{
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                // Same checked triple as highlightPressedGradientDark, for the task-pane
                // navigation button.
                highlightPressedTaskPaneNavigationAreaButton = new Color[5]
			{
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240), 
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //HighlightPressed
				
                #region HighlightQuickCustomize

                // The fourth entry is Color.Transparent rather than a SystemColors member. Its
                // alpha is 0, so a fill from that slot adds no visible color.
                highlightQuickCustomizeFloating = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				Color.Transparent,
				Color.White,
			};
                // Same values as highlightQuickCustomizeFloating, including the Transparent entry.
                highlightQuickCustomizeGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				Color.Transparent,
				Color.White,
			};
                highlightQuickCustomizeGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				Color.Transparent,
				Color.White,
			};

                #endregion //HighlightQuickCustomize
				
                #region Scrollbar Tool
                // The scroll-button fill takes the pressed triple with Highlight.
                highlightTaskPaneScrollButton = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                // The border uses (44, 142, 212) with HighlightText, each channel but blue lower
                // than the fill's.
                highlightTaskPaneScrollButtonBorder = new Color[5]
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				SystemColors.HighlightText,
				Color.White,
			};
                #endregion //Scrollbar Tool
				
                #region MenuItemBackColor
                // Hot-track triple with Highlight, the same values as highlightPopupMenuItem.
                menuItemBackColor = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //MenuItemBackColor
				
                #region Pager tools
                // new[] infers Color[] from its elements and takes its length from the five
                // initializers. Unlike new Color[5], it gets no compile-time check against a sixth
                // entry, so the length here must be kept by hand.
                pagerButtonHotTrackedBorderColor = new[] 
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.ControlDark,
				Color.White,
			};
                // Same values as the gallery-preview hot-tracked fill.
                pagerButtonHotTrackedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                pagerButtonHotTrackedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};


                // The pressed border uses (44, 142, 212), lower in red and green than the
                // hot-tracked border's (147, 192, 224). As with pagerButtonHotTrackedBorderColor,
                // new[] means the five-entry length is not checked by the compiler.
                pagerButtonPressedBorderColor = new[] 
			{
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				Color.FromArgb(44, 142, 212),
				SystemColors.ControlDark,
				Color.White,
			};
                // The pressed pager fill uses the shared pressed triple.
                pagerButtonPressedGradientDark = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                pagerButtonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};

                #endregion //Pager tools	
				
                #region Popupgallery
                // Hot-tracked gallery items use the hot-track triple with Highlight.
                popupGalleryItemHotTrackedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                popupGalleryItemHotTrackedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The hot-tracked selected border takes the pressed triple with HighlightText
                // instead of Highlight.
                popupGalleryItemHotTrackedSelectedBorderColor = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.HighlightText,
				Color.White,
			};
                // Equal to the plain hot-tracked fill, so selection does not change the
                // hot-tracked fill color in any slot.
                popupGalleryItemHotTrackedSelectedGradientDark = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                popupGalleryItemHotTrackedSelectedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				Color.FromArgb(205, 230, 247),
				SystemColors.Highlight,
				Color.White,
			};
                // The pressed gallery fill uses (147, 192, 224).
                popupGalleryItemPressedGradientDark = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                popupGalleryItemPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                // Selected gallery items use the checked triple (177, 214, 240).
                popupGalleryItemSelectedGradientDark = new Color[5]
			{
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                popupGalleryItemSelectedGradientLight = new Color[5]
			{
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                // An open popup menu tool shares the selected-item values in every slot.
                popupMenuToolOpenGradientDark = new Color[5]
			{
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                popupMenuToolOpenGradientLight = new Color[5]
			{
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				Color.FromArgb(177, 214, 240),
				SystemColors.Highlight,
				Color.White,
			};
                #endregion //Popupgallery

                #region QuickCustomizeOpen

                // The open quick-customize tables use the pressed triple with Highlight. Unlike
                // the highlight quick-customize tables, they have no Transparent entry.
                quickCustomizeOpenFloating = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                quickCustomizeOpenGradientDark = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,
			};
                quickCustomizeOpenGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				SystemColors.Highlight,
				Color.White,

			};

                #endregion //QuickCustomizeOpen
				
                #region RibbonCaptionButton
                // The hot-track triple with Color.Transparent as the fourth entry, like the
                // quick-customize highlight tables.
                ribbonCaptionButtonHotTrackedGradientLight = new Color[5]
			{
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247), 
				Color.FromArgb(205, 230, 247),
				Color.Transparent,
				Color.White,
			};
                // The pressed triple with Color.Transparent as the fourth entry.
                ribbonCaptionButtonPressedGradientLight = new Color[5]
			{
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224), 
				Color.FromArgb(147, 192, 224),
				Color.Transparent,
				Color.White,
			};
                #endregion //RibbonCaptionButton

                #region RoundedForm

                // The RGB entries match applicationMenu2010NavigationAreaBackGroundGradientLight,
                // with SystemColors.Control as the system entry.
                roundedFormBorderOuter = new Color[5]
			{
                Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(52,52,52),
                SystemColors.Control,
				Color.White,
			};

                // Differs from the outer border only in its system entry, ControlDark instead of
                // Control.
                roundedFormBorderInner = new Color[5]
			{
                Color.FromArgb(2, 115, 198),
				Color.FromArgb(2, 104, 177),
                Color.FromArgb(52, 52, 52),
                SystemColors.ControlDark,
				Color.White,
			};

                #endregion //RoundedForm
					
                #region SelectedTabFore
                // The first and third entries are (2, 115, 198) and the middle one is (2, 104,
                // 177). The system entry is HighlightText.
                selectedTabForeColor = new Color[5]
			{
				Color.FromArgb(2, 115, 198), 
				Color.FromArgb(2, 104, 177), 
				Color.FromArgb(2, 115, 198),
				SystemColors.HighlightText,
				Color.White,
			};
                #endregion //SelectedTabFore
                #region NavBar
                // From here the last two entries are in the other order: the fourth is Color.White
                // and the fifth a SystemColors member. Reading the fourth slot here returns White,
                // where the tables above return a system color.
                officeNavBarItemSelectedForeColor = new Color[5]
			{
				Color.FromArgb(5, 111, 202),
				Color.FromArgb(5, 111, 202),
				Color.FromArgb(5, 111, 202),
				Color.White,
				SystemColors.ControlText,
			};
                // Same values as the selected fore color, so hot-tracked and selected items share
                // one text color.
                officeNavBarItemHotTrackedForeColor = new Color[5]
			{
				Color.FromArgb(5, 111, 202),
				Color.FromArgb(5, 111, 202),
				Color.FromArgb(5, 111, 202),
				Color.White,
				SystemColors.ControlText,
			};
                // Uses (7, 111, 200), which is close to but not equal to the (5, 111, 202) of the
                // item fore colors.
                officeNavBarPeekBorderColor = new Color[5]
			{
				Color.FromArgb(7, 111, 200),
				Color.FromArgb(7, 111, 200),
				Color.FromArgb(7, 111, 200),
				Color.White,
				SystemColors.ControlText,
			};

                // Uses (205, 229, 248), one step off the (205, 230, 247) hot-track triple in green
                // and blue. The fifth entry is SystemColors.MenuHighlight.
                officeNavBarHotTrackedMenuItemBackColor = new Color[5]
			{
				Color.FromArgb(205, 229, 248),
				Color.FromArgb(205, 229, 248),
				Color.FromArgb(205, 229, 248),
				Color.White,
				SystemColors.MenuHighlight,
			};

                // Holds the same values as officeNavBarHotTrackedMenuItemBackColor, but as a
                // separate array instance.
                officeNavBarHotTrackedMenuItemBackColor2 = new Color[5]
			{
				Color.FromArgb(205, 229, 248),
				Color.FromArgb(205, 229, 248),
				Color.FromArgb(205, 229, 248),
				Color.White,
				SystemColors.MenuHighlight,
			};
                
				#endregion // NavBar
            }
            #endregion // Constructor

        }


        #endregion // Office2013OutlookThemeTable
    }
}
