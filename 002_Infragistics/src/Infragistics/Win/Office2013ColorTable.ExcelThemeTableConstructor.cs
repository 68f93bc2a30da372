/*
 * Fills the nested Excel theme table's color data. A static constructor assigns each static
 * Color[] field its own five-entry array and does nothing else. The runtime runs that constructor
 * once, before the nested type's static members are first used. Readers index these arrays
 * directly, so a value's position in its array is its contract. In most arrays the first three
 * entries are fixed RGB values, the fourth is a system color or Transparent, and the fifth is
 * White. The last five arrays swap the fourth and fifth kinds.
 */
namespace Infragistics.Win
{
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Shared;
    using Infragistics.Win.Resources;
    using Infragistics.Services;

    /// <summary>
    /// Summary description for Office2013ColorTable.
    /// </summary>
    public sealed partial class Office2013ColorTable : MicrosoftColorTable
    {

        #region Nested Color Tables

        /// <summary>
        /// Office2013 exel theme table
        /// </summary>
        internal partial class Office2013ExcelThemeTable : Office2013ColorTable.Office2013ThemeTableBase
        {

            #region Constructor

            /// <summary>
            /// The type initializer fills every array in one pass before any static member can be
            /// read, so readers never see a null field. If any FromArgb call here threw, for
            /// example on a component above 255, the type would become unusable and each later
            /// access would raise TypeInitializationException. Arrays with the same contents are
            /// still created separately by each new, so writing into one never changes another.
            /// </summary>
            static Office2013ExcelThemeTable()
            {

                // AddRemoveHighlight
                Office2013ExcelThemeTable.addRemoveHighlight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Five opaque entries. FromArgb with three arguments sets alpha to 255. Entries 0
                // to 2 are the same light green, 211,240,224. Entry 3 is SystemColors.Highlight,
                // which takes its RGB from the user's system palette when read. Because the array
                // is declared as Color[5], adding or removing an entry won't build until the size
                // changes too.
                ; // AddRemoveHighlight

                // AddRemoveOpenHighlight
                Office2013ExcelThemeTable.addRemoveOpenHighlight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Holds the same contents as addRemoveHighlight but as a separate array, so the
                // two can be changed independently.
                ; // AddRemoveOpenHighlight

                // ApplicationMenu2010ButtonBackColorGradientDark
                Office2013ExcelThemeTable.applicationMenu2010ButtonBackColorGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Unlike the highlight arrays, entries 0 to 2 differ from each other here:
                // 35,116,71, then 12,100,51, then the gray 52,52,52. Entry 3 tracks
                // SystemColors.Control.
                ; // ApplicationMenu2010ButtonBackColorGradientDark

                // ApplicationMenu2010ButtonBackColorGradientLight
                Office2013ExcelThemeTable.applicationMenu2010ButtonBackColorGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Matches its Dark counterpart entry for entry. If one is edited and the other is
                // not, the two will no longer agree.
                ; // ApplicationMenu2010ButtonBackColorGradientLight

                // ApplicationMenu2010ButtonHotTrackedBackColorGradientDark
                Office2013ExcelThemeTable.applicationMenu2010ButtonHotTrackedBackColorGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Uses the mid green 68,149,104 in entries 0 to 2 with SystemColors.Control at
                // entry 3. It is shared in content, though not by reference, with its Light twin.
                ; // ApplicationMenu2010ButtonHotTrackedBackColorGradientDark

                // ApplicationMenu2010ButtonHotTrackedBackColorGradientLight
                Office2013ExcelThemeTable.applicationMenu2010ButtonHotTrackedBackColorGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Same values as the hot-tracked Dark array above. Each is a distinct instance.
                ; // ApplicationMenu2010ButtonHotTrackedBackColorGradientLight

                // ApplicationMenu2010ButtonPressedGradientDark
                Office2013ExcelThemeTable.applicationMenu2010ButtonPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // The pressed pair reuses the three-way split of the button back color arrays:
                // 35,116,71, 12,100,51 and 52,52,52, then Control and White.
                ; // ApplicationMenu2010ButtonPressedGradientDark

                // ApplicationMenu2010ButtonPressedGradientLight
                Office2013ExcelThemeTable.applicationMenu2010ButtonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Duplicates the pressed Dark array value for value.
                ; // ApplicationMenu2010ButtonPressedGradientLight

                // ApplicationMenu2010MenuSeparatorForeColor
                Office2013ExcelThemeTable.applicationMenu2010MenuSeparatorForeColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.ControlDarkDark,

                    System.Drawing.Color.White,

                }

                // Entry 3 is SystemColors.ControlDarkDark here, the only use of that system color
                // in this table. Entries 0 to 2 are 68,149,104.
                ; // ApplicationMenu2010MenuSeparatorForeColor

                // ApplicationMenu2010NavigationAreaBackGroundGradientLight
                Office2013ExcelThemeTable.applicationMenu2010NavigationAreaBackGroundGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Menu,

                    System.Drawing.Color.White,

                }

                ; // ApplicationMenu2010NavigationAreaBackGroundGradientLight

                // ApplicationMenu2010NavigationAreaItemForeColorDisabled
                Office2013ExcelThemeTable.applicationMenu2010NavigationAreaItemForeColorDisabled = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(63,110,181),

                    System.Drawing.SystemColors.Menu,

                    System.Drawing.Color.White,

                }

                // Entry 2 breaks the pattern of this group. It is 63,110,181, while entries 0 and
                // 1 stay at 68,149,104. Entry 3 is SystemColors.Menu.
                ; // ApplicationMenu2010NavigationAreaItemForeColorDisabled

                // ApplicationMenu2010NavigationAreaItemHotTrackColor
                Office2013ExcelThemeTable.applicationMenu2010NavigationAreaItemHotTrackColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(9,70,37),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.SystemColors.Menu,

                    System.Drawing.Color.White,

                }

                // Entries 0 and 2 match at 12,100,51, and entry 1 is the darker 9,70,37. Keep that
                // middle value in mind when comparing against other arrays in this group.
                ; // ApplicationMenu2010NavigationAreaItemHotTrackColor

                // ApplicationMenu2010NavigationAreaItemPressedBackgroundColor
                Office2013ExcelThemeTable.applicationMenu2010NavigationAreaItemPressedBackgroundColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.Menu,

                    System.Drawing.Color.White,

                }

                // Uses the uniform mid green 68,149,104 in entries 0 to 2 with SystemColors.Menu
                // at entry 3.
                ; // ApplicationMenu2010NavigationAreaItemPressedBackgroundColor

                // ApplicationMenu2010NavigationAreaSelectedItemGradientDark
                Office2013ExcelThemeTable.applicationMenu2010NavigationAreaSelectedItemGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Has no Light counterpart in this table. Entries 0 to 2 are 68,149,104 and entry
                // 3 follows SystemColors.Highlight.
                ; // ApplicationMenu2010NavigationAreaSelectedItemGradientDark

                // ButtonCheckedGradientDark
                Office2013ExcelThemeTable.buttonCheckedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The checked pair uses 160,213,183 in entries 0 to 2, between the 211,240,224 of
                // the highlight arrays and the 135,191,161 of the pressed ones.
                ; // ButtonCheckedGradientDark

                // ButtonCheckedGradientLight
                Office2013ExcelThemeTable.buttonCheckedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same contents as the checked Dark array. The pair stays identical only if both
                // are edited together.
                ; // ButtonCheckedGradientLight

                // ButtonHighlightBorderColor
                Office2013ExcelThemeTable.buttonHighlightBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // Entry 3 is SystemColors.HighlightText instead of Highlight. Entries 0 to 2 are
                // the light 211,240,224.
                ; // ButtonHighlightBorderColor

                // ButtonHighlightBorderInner
                Office2013ExcelThemeTable.buttonHighlightBorderInner = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // Identical to buttonHighlightBorderColor, including HighlightText at entry 3, but
                // held in a separate array.
                ; // ButtonHighlightBorderInner

                // ButtonHighlightCheckedBorderColor
                Office2013ExcelThemeTable.buttonHighlightCheckedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same light green as the unchecked border arrays, but entry 3 switches from
                // HighlightText to SystemColors.Highlight.
                ; // ButtonHighlightCheckedBorderColor

                // ButtonHighlightCheckedBorderInner
                Office2013ExcelThemeTable.buttonHighlightCheckedBorderInner = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Mirrors buttonHighlightCheckedBorderColor value for value.
                ; // ButtonHighlightCheckedBorderInner

                // ButtonHighlightCheckedGradientDark
                Office2013ExcelThemeTable.buttonHighlightCheckedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The checked highlight gradients use 211,240,224 in entries 0 to 2, the same as
                // the unchecked highlight gradients below.
                ; // ButtonHighlightCheckedGradientDark

                // ButtonHighlightCheckedGradientLight
                Office2013ExcelThemeTable.buttonHighlightCheckedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Value-identical to the checked highlight Dark array.
                ; // ButtonHighlightCheckedGradientLight

                // ButtonHighlightGradientDark
                Office2013ExcelThemeTable.buttonHighlightGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 follows SystemColors.Highlight. Many
                // arrays in this table share this exact layout.
                ; // ButtonHighlightGradientDark

                // ButtonHighlightGradientLight
                Office2013ExcelThemeTable.buttonHighlightGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Pairs with buttonHighlightGradientDark and has the same five entries.
                ; // ButtonHighlightGradientLight

                // ButtonPressedGradientDark
                Office2013ExcelThemeTable.buttonPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Pressed buttons take the deeper 135,191,161 in entries 0 to 2. Entry 3 is
                // SystemColors.Highlight.
                ; // ButtonPressedGradientDark

                // ButtonPressedGradientLight
                Office2013ExcelThemeTable.buttonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Matches buttonPressedGradientDark entry for entry.
                ; // ButtonPressedGradientLight

                // ContextMenuImageBorderColor
                Office2013ExcelThemeTable.contextMenuImageBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.WindowFrame,

                    System.Drawing.Color.White,

                }

                // Entry 3 is SystemColors.WindowFrame, used nowhere else in this table. Entries 0
                // to 2 are 135,191,161.
                ; // ContextMenuImageBorderColor

                // EditorButtonActiveBorder
                Office2013ExcelThemeTable.editorButtonActiveBorder = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.HighlightText. That
                // is a darker green than the 211,240,224 of the active gradient arrays that
                // follow.
                ; // EditorButtonActiveBorder

                // EditorButtonActiveGradientDark
                Office2013ExcelThemeTable.editorButtonActiveGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The active gradient pair uses 211,240,224 with SystemColors.Highlight, matching
                // the button highlight gradients in value.
                ; // EditorButtonActiveGradientDark

                // EditorButtonActiveGradientLight
                Office2013ExcelThemeTable.editorButtonActiveGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Identical to editorButtonActiveGradientDark.
                ; // EditorButtonActiveGradientLight

                // EditorButtonPressedGradientDark
                Office2013ExcelThemeTable.editorButtonPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The pressed editor pair reuses 135,191,161, the same values as
                // buttonPressedGradientDark.
                ; // EditorButtonPressedGradientDark

                // EditorButtonPressedGradientLight
                Office2013ExcelThemeTable.editorButtonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same five entries as the editor pressed Dark array.
                ; // EditorButtonPressedGradientLight

                // FloatingToolbarCaptionText
                Office2013ExcelThemeTable.floatingToolbarCaptionText = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(77,116,105),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.SystemColors.ControlLightLight,

                    System.Drawing.Color.White,

                }

                // Entry 0 is 77,116,105, which differs from entries 1 and 2, both 12,100,51. Entry
                // 3 is SystemColors.ControlLightLight, used only here.
                ; // FloatingToolbarCaptionText

                // GalleryPreviewButtonHotTrackedBorderColor
                Office2013ExcelThemeTable.galleryPreviewButtonHotTrackedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.ControlDark,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.ControlDark.
                ; // GalleryPreviewButtonHotTrackedBorderColor

                // GalleryPreviewButtonHotTrackedGradientDark
                Office2013ExcelThemeTable.galleryPreviewButtonHotTrackedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is SystemColors.Highlight.
                ; // GalleryPreviewButtonHotTrackedGradientDark

                // GalleryPreviewButtonHotTrackedGradientLight
                Office2013ExcelThemeTable.galleryPreviewButtonHotTrackedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Value-identical to the hot-tracked Dark gallery preview array.
                ; // GalleryPreviewButtonHotTrackedGradientLight

                // GalleryPreviewButtonPressedBorderColor
                Office2013ExcelThemeTable.galleryPreviewButtonPressedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.ControlDark,

                    System.Drawing.Color.White,

                }

                // Identical in value to galleryPreviewButtonHotTrackedBorderColor: 135,191,161
                // with ControlDark. Pressed and hot-tracked borders match here.
                ; // GalleryPreviewButtonPressedBorderColor

                // GalleryPreviewButtonPressedGradientDark
                Office2013ExcelThemeTable.galleryPreviewButtonPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Uses 135,191,161 with SystemColors.Highlight.
                ; // GalleryPreviewButtonPressedGradientDark

                // GalleryPreviewButtonPressedGradientLight
                Office2013ExcelThemeTable.galleryPreviewButtonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same contents as the pressed Dark gallery preview array.
                ; // GalleryPreviewButtonPressedGradientLight

                // HighlightNotPressedGradientDark
                Office2013ExcelThemeTable.highlightNotPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 follows SystemColors.Highlight.
                ; // HighlightNotPressedGradientDark

                // HighlightNotPressedGradientLight
                Office2013ExcelThemeTable.highlightNotPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Matches highlightNotPressedGradientDark.
                ; // HighlightNotPressedGradientLight

                // HighlightNotPressedTaskPaneNavigationAreaButton
                Office2013ExcelThemeTable.highlightNotPressedTaskPaneNavigationAreaButton = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Also matches the not-pressed gradient arrays value for value, yet it is a
                // separate array that can be edited on its own.
                ; // HighlightNotPressedTaskPaneNavigationAreaButton

                // HighlightPopupMenuItem
                Office2013ExcelThemeTable.highlightPopupMenuItem = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is SystemColors.Highlight.
                ; // HighlightPopupMenuItem

                // HighlightPressedGradientDark
                Office2013ExcelThemeTable.highlightPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The pressed highlight pair uses 160,213,183, the same values as the checked
                // button arrays.
                ; // HighlightPressedGradientDark

                // HighlightPressedGradientLight
                Office2013ExcelThemeTable.highlightPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Identical to highlightPressedGradientDark.
                ; // HighlightPressedGradientLight

                // HighlightPressedTaskPaneNavigationAreaButton
                Office2013ExcelThemeTable.highlightPressedTaskPaneNavigationAreaButton = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same values as the pressed highlight gradients: 160,213,183 with Highlight.
                ; // HighlightPressedTaskPaneNavigationAreaButton

                // HighlightQuickCustomizeFloating
                Office2013ExcelThemeTable.highlightQuickCustomizeFloating = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.Transparent,

                    System.Drawing.Color.White,

                }

                // Entry 3 is Color.Transparent, whose alpha is 0, instead of a system color.
                // Entries 0 to 2 are fully opaque 211,240,224.
                ; // HighlightQuickCustomizeFloating

                // HighlightQuickCustomizeGradientDark
                Office2013ExcelThemeTable.highlightQuickCustomizeGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.Transparent,

                    System.Drawing.Color.White,

                }

                // Same layout as the floating array: light green in entries 0 to 2, Transparent at
                // entry 3 and White at entry 4.
                ; // HighlightQuickCustomizeGradientDark

                // HighlightQuickCustomizeGradientLight
                Office2013ExcelThemeTable.highlightQuickCustomizeGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.Transparent,

                    System.Drawing.Color.White,

                }

                // Identical to highlightQuickCustomizeGradientDark.
                ; // HighlightQuickCustomizeGradientLight

                // HighlightTaskPaneScrollButton
                Office2013ExcelThemeTable.highlightTaskPaneScrollButton = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.Highlight.
                ; // HighlightTaskPaneScrollButton

                // HighlightTaskPaneScrollButtonBorder
                Office2013ExcelThemeTable.highlightTaskPaneScrollButtonBorder = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // The border is the mid green 68,149,104, darker than the 135,191,161 fill above
                // it. Entry 3 is SystemColors.HighlightText.
                ; // HighlightTaskPaneScrollButtonBorder

                // MenuItemBackColor
                Office2013ExcelThemeTable.menuItemBackColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is SystemColors.Highlight.
                ; // MenuItemBackColor

                // PagerButtonHotTrackedBorderColor
                Office2013ExcelThemeTable.pagerButtonHotTrackedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.ControlDark,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.ControlDark.
                ; // PagerButtonHotTrackedBorderColor

                // PagerButtonHotTrackedGradientDark
                Office2013ExcelThemeTable.pagerButtonHotTrackedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is SystemColors.Highlight.
                ; // PagerButtonHotTrackedGradientDark

                // PagerButtonHotTrackedGradientLight
                Office2013ExcelThemeTable.pagerButtonHotTrackedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Matches pagerButtonHotTrackedGradientDark.
                ; // PagerButtonHotTrackedGradientLight

                // PagerButtonPressedBorderColor
                Office2013ExcelThemeTable.pagerButtonPressedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.Color.FromArgb(68,149,104),

                    System.Drawing.SystemColors.ControlDark,

                    System.Drawing.Color.White,

                }

                // Unlike the gallery preview pressed border, this uses 68,149,104 in entries 0 to
                // 2, not 135,191,161. Entry 3 is still ControlDark.
                ; // PagerButtonPressedBorderColor

                // PagerButtonPressedGradientDark
                Office2013ExcelThemeTable.pagerButtonPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.Highlight.
                ; // PagerButtonPressedGradientDark

                // PagerButtonPressedGradientLight
                Office2013ExcelThemeTable.pagerButtonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same five entries as pagerButtonPressedGradientDark.
                ; // PagerButtonPressedGradientLight

                // PopupGalleryItemHotTrackedGradientDark
                Office2013ExcelThemeTable.popupGalleryItemHotTrackedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is SystemColors.Highlight.
                ; // PopupGalleryItemHotTrackedGradientDark

                // PopupGalleryItemHotTrackedGradientLight
                Office2013ExcelThemeTable.popupGalleryItemHotTrackedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Identical to the hot-tracked Dark popup gallery array.
                ; // PopupGalleryItemHotTrackedGradientLight

                // PopupGalleryItemHotTrackedSelectedBorderColor
                Office2013ExcelThemeTable.popupGalleryItemHotTrackedSelectedBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.HighlightText.
                ; // PopupGalleryItemHotTrackedSelectedBorderColor

                // PopupGalleryItemHotTrackedSelectedGradientDark
                Office2013ExcelThemeTable.popupGalleryItemHotTrackedSelectedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Hot-tracked selected items share the 211,240,224 fill of plain hot-tracked
                // items, so the two pairs hold equal values.
                ; // PopupGalleryItemHotTrackedSelectedGradientDark

                // PopupGalleryItemHotTrackedSelectedGradientLight
                Office2013ExcelThemeTable.popupGalleryItemHotTrackedSelectedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Matches popupGalleryItemHotTrackedSelectedGradientDark.
                ; // PopupGalleryItemHotTrackedSelectedGradientLight

                // PopupGalleryItemPressedGradientDark
                Office2013ExcelThemeTable.popupGalleryItemPressedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.Highlight.
                ; // PopupGalleryItemPressedGradientDark

                // PopupGalleryItemPressedGradientLight
                Office2013ExcelThemeTable.popupGalleryItemPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same contents as the pressed Dark popup gallery array.
                ; // PopupGalleryItemPressedGradientLight

                // PopupGalleryItemSelectedGradientDark
                Office2013ExcelThemeTable.popupGalleryItemSelectedGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // The selected pair uses 160,213,183, set apart from both the hot-tracked
                // 211,240,224 and the pressed 135,191,161.
                ; // PopupGalleryItemSelectedGradientDark

                // PopupGalleryItemSelectedGradientLight
                Office2013ExcelThemeTable.popupGalleryItemSelectedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Identical to popupGalleryItemSelectedGradientDark.
                ; // PopupGalleryItemSelectedGradientLight

                // PopupMenuToolOpenGradientDark
                Office2013ExcelThemeTable.popupMenuToolOpenGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 160,213,183 and entry 3 is SystemColors.Highlight.
                ; // PopupMenuToolOpenGradientDark

                // PopupMenuToolOpenGradientLight
                Office2013ExcelThemeTable.popupMenuToolOpenGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.Color.FromArgb(160,213,183),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Same values as popupMenuToolOpenGradientDark.
                ; // PopupMenuToolOpenGradientLight

                // QuickCustomizeOpenFloating
                Office2013ExcelThemeTable.quickCustomizeOpenFloating = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Unlike the highlight quick customize arrays, entry 3 here is
                // SystemColors.Highlight rather than Transparent. Entries 0 to 2 are 135,191,161.
                ; // QuickCustomizeOpenFloating

                // QuickCustomizeOpenGradientDark
                Office2013ExcelThemeTable.quickCustomizeOpenGradientDark = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 135,191,161 and entry 3 is SystemColors.Highlight.
                ; // QuickCustomizeOpenGradientDark

                // QuickCustomizeOpenGradientLight
                Office2013ExcelThemeTable.quickCustomizeOpenGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.SystemColors.Highlight,

                    System.Drawing.Color.White,

                }

                // Matches quickCustomizeOpenGradientDark.
                ; // QuickCustomizeOpenGradientLight

                // RibbonCaptionButtonHotTrackedGradientLight
                Office2013ExcelThemeTable.ribbonCaptionButtonHotTrackedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.FromArgb(211,240,224),

                    System.Drawing.Color.Transparent,

                    System.Drawing.Color.White,

                }

                // Entries 0 to 2 are 211,240,224 and entry 3 is Color.Transparent, so any value
                // read from that slot has alpha 0.
                ; // RibbonCaptionButtonHotTrackedGradientLight

                // RibbonCaptionButtonPressedGradientLight
                Office2013ExcelThemeTable.ribbonCaptionButtonPressedGradientLight = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.FromArgb(135,191,161),

                    System.Drawing.Color.Transparent,

                    System.Drawing.Color.White,

                }

                // Pairs the pressed green 135,191,161 with a Transparent entry 3. There is no Dark
                // counterpart in this table.
                ; // RibbonCaptionButtonPressedGradientLight

                // RoundedFormBorderOuter
                Office2013ExcelThemeTable.roundedFormBorderOuter = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.Control,

                    System.Drawing.Color.White,

                }

                // Shares the 35,116,71 / 12,100,51 / 52,52,52 run with the application menu button
                // arrays. Entry 3 is SystemColors.Control.
                ; // RoundedFormBorderOuter

                // RoundedFormBorderInner
                Office2013ExcelThemeTable.roundedFormBorderInner = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(52,52,52),

                    System.Drawing.SystemColors.ControlDark,

                    System.Drawing.Color.White,

                }

                // Same first three entries as the outer border. Only entry 3 differs:
                // SystemColors.ControlDark instead of Control.
                ; // RoundedFormBorderInner

                // SelectedTabForeColor
                Office2013ExcelThemeTable.selectedTabForeColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.Color.FromArgb(12,100,51),

                    System.Drawing.Color.FromArgb(35,116,71),

                    System.Drawing.SystemColors.HighlightText,

                    System.Drawing.Color.White,

                }

                // Entries 0 and 2 are both 35,116,71 and entry 1 is 12,100,51. Entry 3 is
                // SystemColors.HighlightText.
                ; // SelectedTabForeColor

                // OfficeNavBarItemSelectedForeColor
                Office2013ExcelThemeTable.officeNavBarItemSelectedForeColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.White,

                    System.Drawing.SystemColors.ControlText,

                }

                // The order flips here: entry 3 is White and entry 4 is SystemColors.ControlText,
                // the reverse of the arrays above. Entries 0 to 2 are 35,117,68, which is one
                // green step away from 35,116,71.
                ; // OfficeNavBarItemSelectedForeColor

                // OfficeNavBarItemHotTrackedForeColor
                Office2013ExcelThemeTable.officeNavBarItemHotTrackedForeColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.FromArgb(35,117,68),

                    System.Drawing.Color.White,

                    System.Drawing.SystemColors.ControlText,

                }

                // Identical to officeNavBarItemSelectedForeColor, with the same swapped White and
                // ControlText order.
                ; // OfficeNavBarItemHotTrackedForeColor

                // OfficeNavBarPeekBorderColor
                Office2013ExcelThemeTable.officeNavBarPeekBorderColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(10,97,50),

                    System.Drawing.Color.FromArgb(10,97,50),

                    System.Drawing.Color.FromArgb(10,97,50),

                    System.Drawing.Color.White,

                    System.Drawing.SystemColors.ControlText,

                }

                // Entries 0 to 2 are 10,97,50, then White, then SystemColors.ControlText,
                // following the swapped order of this group.
                ; // OfficeNavBarPeekBorderColor

                // OfficeNavBarHotTrackedMenuItemBackColor
                Office2013ExcelThemeTable.officeNavBarHotTrackedMenuItemBackColor = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.White,

                    System.Drawing.SystemColors.MenuHighlight,

                }

                // Entries 0 to 2 are 208,240,224, close to but not equal to 211,240,224. Entry 3
                // is White and entry 4 is SystemColors.MenuHighlight.
                ; // OfficeNavBarHotTrackedMenuItemBackColor

                // OfficeNavBarHotTrackedMenuItemBackColor2
                Office2013ExcelThemeTable.officeNavBarHotTrackedMenuItemBackColor2 = new System.Drawing.Color[5]

                {

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.FromArgb(208,240,224),

                    System.Drawing.Color.White,

                    System.Drawing.SystemColors.MenuHighlight,

                }

                // Value-identical to officeNavBarHotTrackedMenuItemBackColor, with MenuHighlight
                // at entry 4. This last assignment finishes the type initializer, after which
                // every field above is set.
                ; // OfficeNavBarHotTrackedMenuItemBackColor2

            }
        
            #endregion // Constructor

        }
    
        #endregion // Nested Color Tables

    }
}
