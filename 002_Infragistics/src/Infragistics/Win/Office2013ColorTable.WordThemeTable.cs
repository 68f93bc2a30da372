/*
 * Builds the Word-themed palette for the Office 2013 color table. The static constructor of the
 * nested Office2013WordThemeTable class first defines a set of local Color values, then gives each
 * static color field it fills a new five-element Color array made from those locals. In most
 * arrays the first three slots hold fixed RGB theme colours, the fourth holds a SystemColors value
 * or Color.Transparent, and the fifth holds Color.White. The five officeNavBar arrays at the end
 * swap this, putting White fourth and a SystemColors value fifth. Many arrays share the same
 * locals, so editing one local recolours every array that lists it, even though each array is a
 * separate object.
 */
#region Using directives

using System.Security.Permissions;

using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;
using System.Drawing;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.Helpers;
using Infragistics.Win.UltraWinTabControl;

#endregion Using directives

namespace Infragistics.Win
{
    /// <summary>
    /// Office2013ColorTable
    /// </summary>
    public sealed partial class Office2013ColorTable : MicrosoftColorTable
    {
        #region Inner and private classes

        #region Office2013WordThemeTable
        internal partial class Office2013WordThemeTable : Office2013ThemeTableBase
        {
            #region Constructor

            /// <summary>
            /// The runtime runs this constructor once, before the first access to a static member
            /// of Office2013WordThemeTable or the first instance of it, so the fields are filled
            /// before this class uses them. An exception thrown here would surface as
            /// TypeInitializationException and leave the type unusable for the rest of the process,
            /// so every statement in it must be unable to fail.
            /// </summary>
            static Office2013WordThemeTable()
            {
                #region Color definitions

                // The three-argument overload sets alpha to 255, so c1 holds the same ARGB value
                // as c1a on the next line. Several arrays list them as c1, c1a, c1, which stores
                // one colour three times. Changing only one of the two makes those arrays show two
                // colours.
                Color c1 = Color.FromArgb(213, 225, 242);
                Color c1a = Color.FromArgb(255, 213, 225, 242);

                Color c2f = Color.FromArgb(0x2d, 0x58, 0x9b);
                Color c2f2 = Color.FromArgb(0x1B, 0x48, 0x8B);
                // Hex channel literals: c2f3 is 0x33 in every channel (51, 51, 51), and c2e1 is
                // one step above at 52, 52, 52. They fill the third slot of the application-menu
                // and form-border arrays, after c2f and c2f2 in the first two slots.
                Color c2f3 = Color.FromArgb(0x33, 0x33, 0x33);
                Color c2e1 = Color.FromArgb(0x34, 0x34, 0x34);

                // The SystemColors locals are read once, when this constructor runs. Outside the
                // officeNavBar arrays they appear only in the fourth slot, never among the first
                // three theme slots.
                Color c2e = SystemColors.Control;
                // 0x3e, 0x6d, 0xb5 is 62, 109, 181, one unit below c29 (63, 110, 181) in red and
                // green. c2ee fills the hot-tracked application-menu button arrays, while c29
                // fills the selected and pressed navigation-area arrays.
                Color c2ee = Color.FromArgb(0x3e, 0x6d, 0xb5);
                Color c2m = SystemColors.Menu;

                // c6dd is 0x61 per channel (97, 97, 97) and appears only in the third slot of the
                // disabled navigation-area foreground. c6ddd, c7d, c8d and c12d come from
                // SystemColors and appear only as fourth-slot values.
                Color c6dd = Color.FromArgb(0x61, 0x61, 0x61);
                Color c6ddd = SystemColors.ControlDarkDark;
                Color c7d = SystemColors.ControlDark;
                Color c8d = SystemColors.HighlightText;
                // c9d is Color.White. It is the fifth entry of every array except the five
                // officeNavBar arrays, where it moves to the fourth slot.
                Color c9d = Color.White;
                Color c12d = SystemColors.Highlight;

                // c15 (163, 189, 227) has the same ARGB value as c30a below. It differs from c18a
                // (164, 189, 227) by one red unit and from c30 (164, 190, 227) by one unit in red
                // and green. Editing c15 changes none of those three, so the near-duplicates drift
                // apart unless they are all edited together.
                Color c15 = Color.FromArgb(163, 189, 227);

                // c16 and c16a feed only the officeNavBar foreground and peek-border arrays. Those
                // arrays follow the swapped slot layout.
                Color c16 = Color.FromArgb(45, 89, 152);
                Color c16a = Color.FromArgb(25, 67, 133);

                // c18a fills the context-menu image border and the task-pane scroll button. c18c
                // (WindowFrame) is used only as the fourth slot of the context-menu image border.
                Color c18a = Color.FromArgb(164, 189, 227);
                Color c18c = SystemColors.WindowFrame;

                // c19a (19, 51, 97) is the darkest theme value here. It appears only once, in the
                // middle slot of the navigation-area hot-track colour.
                Color c19a = Color.FromArgb(19, 51, 97);

                // c21 appears only in the disabled navigation-area foreground, and c22 (103, 103,
                // 103) only in the third slot of the menu separator.
                Color c21 = Color.FromArgb(61, 108, 178);
                Color c22 = Color.FromArgb(103, 103, 103);

                // 0x48, 0x47, 0x9E is 72, 71, 158. c28, c28c and c28e are used only by
                // floatingToolbarCaptionText.
                Color c28 = Color.FromArgb(0x48, 0x47, 0x9E);
                Color c28c = SystemColors.ControlLightLight;
                Color c28e = Color.FromArgb(85, 87, 171);

                // 0x3f, 0x6e, 0xb5 is 63, 110, 181. c29e (58, 105, 175) is lower in every channel
                // and is used only in the first slot of the menu separator.
                Color c29 = Color.FromArgb(0x3f, 0x6e, 0xb5);
                Color c29e = Color.FromArgb(58, 105, 175);

                // c30 and c30a appear only in the hot-tracked gallery preview border. The explicit
                // 255 alpha makes c30a equal in value to c15.
                Color c30 = Color.FromArgb(255, 164, 190, 227);
                Color c30a = Color.FromArgb(255, 163, 189, 227);

                // c35 (194, 213, 242) fills the checked-button, pressed-highlight, popup-gallery
                // selected and popup-menu open arrays, so changing it recolours all of them
                // together.
                Color c35 = Color.FromArgb(194, 213, 242);

                // c73calm (208, 224, 240) is used only by the two hot-tracked nav bar menu-item
                // back colour arrays.
                Color c73calm = Color.FromArgb(208, 224, 240);
                #endregion Color definitions

                #region WinColors

                // Each assignment replaces the static field with a new array. Color is a struct,
                // so each entry is copied by value, and reassigning a local after this line would
                // not reach arrays already built. This array and addRemoveOpenHighlight get equal
                // contents in separate arrays, so writing into one leaves the other unchanged.
                addRemoveHighlight = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // Same entries as addRemoveHighlight. The theme slots hold c1's value three times
                // because c1a equals c1, and the fourth slot is Highlight.
                addRemoveOpenHighlight = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // The theme slots step through c2f, c2f2 and the 51-gray c2f3, with Control
                // fourth. Every Dark/Light pair assigned in this constructor gets identical
                // contents, so the Light array below repeats these five entries.
                applicationMenu2010ButtonBackColorGradientDark = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2f3,
                                            c2e,
                                            c9d,
                                        };

                // This is a separate array with the same entries as the Dark one above, so the two
                // fields can be edited apart.
                applicationMenu2010ButtonBackColorGradientLight = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2f3,
                                            c2e,
                                            c9d,
                                        };

                // c2ee fills all three theme slots, so each slot of the hot-tracked button shows
                // the same colour. The fourth slot stays Control, as in the back-colour arrays
                // above.
                applicationMenu2010ButtonHotTrackedBackColorGradientDark = new Color[]
                                        {
                                            c2ee,
                                            c2ee,
                                            c2ee,
                                            c2e,
                                            c9d,
                                        };

                applicationMenu2010ButtonHotTrackedBackColorGradientLight = new Color[]
                                        {
                                            c2ee,
                                            c2ee,
                                            c2ee,
                                            c2e,
                                            c9d,
                                        };

                // The pressed arrays hold the same five entries as the back-colour arrays at the
                // top of this group. Among the application-menu button arrays, only the
                // hot-tracked pair differs.
                applicationMenu2010ButtonPressedGradientDark = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2f3,
                                            c2e,
                                            c9d,
                                        };

                applicationMenu2010ButtonPressedGradientLight = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2f3,
                                            c2e,
                                            c9d,
                                        };

                // Only a Light variant of the navigation-area background is assigned. Its third
                // slot uses c2e1 (52 gray) instead of c2f3, and its fourth slot is Menu rather
                // than Control.
                applicationMenu2010NavigationAreaBackGroundGradientLight = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2e1,
                                            c2m,
                                            c9d,
                                        };

                // The disabled foreground lists c21 (61, 108, 178) twice, then the 97-gray c6dd,
                // with Menu fourth. The third slot is therefore a gray, not a blue-channel-heavy
                // value like the first two.
                applicationMenu2010NavigationAreaItemForeColorDisabled = new Color[]
                                        {
                                            c21,
                                            c21,
                                            c6dd,
                                            c2m,
                                            c9d,
                                        };

                // Like selectedTabForeColor further down, this array puts one colour (c2f2) in the
                // first and third slots around a different second colour, here the dark c19a.
                applicationMenu2010NavigationAreaItemHotTrackColor = new Color[]
                                        {
                                            c2f2,
                                            c19a,
                                            c2f2,
                                            c2m,
                                            c9d,
                                        };

                // The selected and pressed navigation-area items share c29 in every theme slot.
                // They differ only in the fourth slot: Highlight for selected, Menu for pressed.
                applicationMenu2010NavigationAreaSelectedItemGradientDark = new Color[]
                                        {
                                            c29,
                                            c29,
                                            c29,
                                            c12d,
                                            c9d,
                                        };

                applicationMenu2010NavigationAreaItemPressedBackgroundColor = new Color[]
                                        {
                                            c29,
                                            c29,
                                            c29,
                                            c2m,
                                            c9d,
                                        };

                // The separator is the only array that uses c29e and the only one with
                // ControlDarkDark fourth. Its three theme slots all differ: 58, 105, 175, then 63,
                // 110, 181, then the 103-gray c22.
                applicationMenu2010MenuSeparatorForeColor = new Color[]
                                        {
                                            c29e,
                                            c29,
                                            c22,
                                            c6ddd,
                                            c9d,
                                        };

                // The checked arrays put c35 in every theme slot with Highlight fourth. The
                // highlightPressed, popupGalleryItemSelected and popupMenuToolOpen arrays further
                // down repeat these entries exactly.
                buttonCheckedGradientDark = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                buttonCheckedGradientLight = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                // The two unchecked highlight-border arrays carry HighlightText fourth. The
                // checked border arrays after them carry Highlight, and all four use c1 for the
                // theme slots.
                buttonHighlightBorderColor = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c8d,
                                            c9d,
                                        };

                buttonHighlightBorderInner = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c8d,
                                            c9d,
                                        };

                buttonHighlightCheckedBorderColor = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                buttonHighlightCheckedBorderInner = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // The checked highlight gradients hold c1 three times with Highlight fourth, the
                // same values as menuItemBackColor and the highlightNotPressed arrays.
                buttonHighlightCheckedGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                buttonHighlightCheckedGradientLight = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // These put c1a in the middle slot. Because c1a equals c1, the stored colours
                // match the checked highlight gradients above entry for entry.
                buttonHighlightGradientDark = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                buttonHighlightGradientLight = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // The pressed buttons use c15 (163, 189, 227), lower in every channel than c1
                // (213, 225, 242), with Highlight fourth. The editor, gallery preview, pager and
                // popup-gallery pressed gradients and the quick-customize open arrays reuse this
                // exact layout.
                buttonPressedGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                buttonPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                // This is the only array with WindowFrame in the fourth slot. Its theme colour
                // c18a is one red unit above c15.
                contextMenuImageBorderColor = new Color[]
                                        {
                                            c18a,
                                            c18a,
                                            c18a,
                                            c18c,
                                            c9d,
                                        };

                // The active editor-button border uses c15 with HighlightText fourth, the same
                // entries as popupGalleryItemHotTrackedSelectedBorderColor. The active gradients
                // below instead use the lighter c1a with Highlight.
                editorButtonActiveBorder = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c8d,
                                            c9d,
                                        };

                editorButtonActiveGradientDark = new Color[]
                                        {
                                            c1a,
                                            c1a,
                                            c1a,
                                            c12d,
                                            c9d,
                                        };

                editorButtonActiveGradientLight = new Color[]
                                        {
                                            c1a,
                                            c1a,
                                            c1a,
                                            c12d,
                                            c9d,
                                        };

                editorButtonPressedGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                editorButtonPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                // The floating toolbar caption text is the only array built from the c28 family:
                // c28e (85, 87, 171) first, c28 twice, then ControlLightLight fourth.
                floatingToolbarCaptionText = new Color[]
                                        {
                                            c28e,
                                            c28,
                                            c28,
                                            c28c,
                                            c9d,
                                        };

                // The hot-tracked gallery preview border puts c30 (164, 190, 227) first and c30a
                // second and third, with ControlDark fourth, the same fourth slot as the pressed
                // border below.
                galleryPreviewButtonHotTrackedBorderColor = new Color[]
                                        {
                                            c30,
                                            c30a,
                                            c30a,
                                            c7d,
                                            c9d,
                                        };

                galleryPreviewButtonHotTrackedGradientDark = new Color[]
                                        {
                                            c1a,
                                            c1a,
                                            c1a,
                                            c12d,
                                            c9d,
                                        };

                galleryPreviewButtonHotTrackedGradientLight = new Color[]
                                        {
                                            c1a,
                                            c1a,
                                            c1a,
                                            c12d,
                                            c9d,
                                        };

                // The pressed gallery preview border keeps ControlDark fourth, like the
                // hot-tracked border, but uses c15 in all theme slots. Its values therefore equal
                // the last four entries of the hot-tracked border's layout, apart from the first
                // slot.
                galleryPreviewButtonPressedBorderColor = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c7d,
                                            c9d,
                                        };

                galleryPreviewButtonPressedGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                galleryPreviewButtonPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                // The highlightNotPressed arrays, the task-pane navigation-area button,
                // highlightPopupMenuItem and menuItemBackColor all hold c1 three times with
                // Highlight fourth. Changing c1 alters every one of them.
                highlightNotPressedGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                highlightNotPressedGradientLight = new Color[]
                                         {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                highlightNotPressedTaskPaneNavigationAreaButton = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };


                highlightPopupMenuItem = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                highlightPressedGradientDark = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                highlightPressedGradientLight = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                // The pressed task-pane navigation-area button follows the c35 checked pattern,
                // not the c15 pressed pattern used by the buttons and pagers.
                highlightPressedTaskPaneNavigationAreaButton = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                // The quick-customize highlights put Color.Transparent fourth in place of a system
                // colour. The floating variant lists c1, c1a, c1 while Dark and Light list c1
                // three times, so all three store the same values.
                highlightQuickCustomizeFloating = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            Color.Transparent,
                                            c9d,
                                        };

                highlightQuickCustomizeGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            Color.Transparent,
                                            c9d,
                                        };

                highlightQuickCustomizeGradientLight = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            Color.Transparent,
                                            c9d,
                                        };

                // The task-pane scroll button fill uses c18a with Highlight fourth. Its border
                // array below uses the deeper c29 with HighlightText fourth.
                highlightTaskPaneScrollButton = new Color[]
                                        {
                                            c18a,
                                            c18a,
                                            c18a,
                                            c12d,
                                            c9d,
                                        };

                highlightTaskPaneScrollButtonBorder = new Color[]
                                        {
                                            c29,
                                            c29,
                                            c29,
                                            c8d,
                                            c9d,
                                        };

                menuItemBackColor = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // The pager hot-track border is c15 with ControlDark fourth, while the pressed
                // border further down uses c29 in the theme slots. Both hot-tracked pager
                // gradients hold c1 with Highlight.
                pagerButtonHotTrackedBorderColor = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c7d,
                                            c9d,
                                        };

                pagerButtonHotTrackedGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                pagerButtonHotTrackedGradientLight = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                pagerButtonPressedBorderColor = new Color[]
                                        {
                                            c29,
                                            c29,
                                            c29,
                                            c7d,
                                            c9d,
                                        };

                pagerButtonPressedGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                pagerButtonPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                // The popup gallery hot-tracked gradients and hot-tracked selected gradients below
                // all hold the same c1, Highlight layout. Only the border array between them
                // differs.
                popupGalleryItemHotTrackedGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                popupGalleryItemHotTrackedGradientLight = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // This array carries HighlightText fourth, where the gradient arrays on either
                // side carry Highlight.
                popupGalleryItemHotTrackedSelectedBorderColor = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c8d,
                                            c9d,
                                        };

                popupGalleryItemHotTrackedSelectedGradientDark = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                popupGalleryItemHotTrackedSelectedGradientLight = new Color[]
                                        {
                                            c1,
                                            c1,
                                            c1,
                                            c12d,
                                            c9d,
                                        };

                // The pressed popup gallery items use the c15 pressed layout. The selected items
                // that follow use the c35 checked layout.
                popupGalleryItemPressedGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                popupGalleryItemPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                popupGalleryItemSelectedGradientDark = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                popupGalleryItemSelectedGradientLight = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                popupMenuToolOpenGradientDark = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                popupMenuToolOpenGradientLight = new Color[]
                                        {
                                            c35,
                                            c35,
                                            c35,
                                            c12d,
                                            c9d,
                                        };

                // The floating, Dark and Light quick-customize open arrays are all equal: c15
                // three times with Highlight fourth. Unlike the quick-customize highlight arrays,
                // they do not use Transparent.
                quickCustomizeOpenFloating = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                quickCustomizeOpenGradientDark = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                quickCustomizeOpenGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            c12d,
                                            c9d,
                                        };

                // Only Light variants of the ribbon caption button arrays are assigned, both with
                // Transparent fourth. The hot-tracked one matches highlightQuickCustomizeFloating
                // entry for entry, and the pressed one uses c15.
                ribbonCaptionButtonHotTrackedGradientLight = new Color[]
                                        {
                                            c1,
                                            c1a,
                                            c1,
                                            Color.Transparent,
                                            c9d,
                                        };

                ribbonCaptionButtonPressedGradientLight = new Color[]
                                        {
                                            c15,
                                            c15,
                                            c15,
                                            Color.Transparent,
                                            c9d,
                                        };

                // The outer rounded-form border repeats the application-menu button back-colour
                // entries exactly. The inner border below differs only in its fourth slot,
                // ControlDark instead of Control.
                roundedFormBorderOuter = new Color[]
                                        {
                                            c2f,
                                            c2f2,
                                            c2f3,
                                            c2e,
                                            c9d,
                                        };

                roundedFormBorderInner = new Color[]
                                        {
                                            c2f, //"45, 88, 155"
                                            c2f2, // "27, 72, 139"
                                            c2f3,
                                            c7d,
                                            c9d
                                        };

                // The selected tab foreground returns to c2f in the third slot rather than using
                // c2f3, and carries HighlightText fourth.
                selectedTabForeColor = new Color[]
                                        {
                                            c2f, //"45, 88, 155"
                                            c2f2, // "27, 72, 139"
                                            c2f, //"45, 88, 155"
                                            c8d,
                                            c9d,
                                        };

                // From here on the slot layout changes: White sits fourth and a SystemColors value
                // fifth (ControlText here, MenuHighlight for the menu-item back colours). Code
                // that picks entries by position gets a different kind of colour from these arrays
                // than from the ones above. The selected and hot-tracked foreground arrays get
                // equal contents.
                officeNavBarItemSelectedForeColor = new Color[]
                                        {
                                            c16,
                                            c16,
                                            c16,
                                            c9d,
                                            SystemColors.ControlText,
                                        };

                officeNavBarItemHotTrackedForeColor = new Color[]
                                        {
                                            c16,
                                            c16,
                                            c16,
                                            c9d,
                                            SystemColors.ControlText,
                                        };

                // The peek border uses c16a (25, 67, 133), lower in every channel than c16 (45,
                // 89, 152) used by the two foreground arrays above.
                officeNavBarPeekBorderColor = new Color[]
                                        {
                                            c16a,
                                            c16a,
                                            c16a,
                                            c9d,
                                            SystemColors.ControlText,
                                        };

                // Both hot-tracked menu-item back colour fields get c73calm in the three theme
                // slots, White fourth and MenuHighlight fifth, as two separate arrays with equal
                // contents.
                officeNavBarHotTrackedMenuItemBackColor = new Color[]
                                        {
                                            c73calm,
                                            c73calm,
                                            c73calm,
                                            c9d,
                                            SystemColors.MenuHighlight,
                                        };

                // This is a separate array, so it can be edited without touching
                // officeNavBarHotTrackedMenuItemBackColor.
                officeNavBarHotTrackedMenuItemBackColor2 = new Color[]
                                        {
                                            c73calm,
                                            c73calm,
                                            c73calm,
                                            c9d,
                                            SystemColors.MenuHighlight,
                                        };

                #endregion WinColors
            }

            #endregion Constructor
        }
        #endregion Office2013WordThemeTable

        #endregion Inner and private classes
    }
}
