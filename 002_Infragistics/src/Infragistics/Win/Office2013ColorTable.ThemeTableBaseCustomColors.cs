/*
 * Builds one custom color scheme for the Office 2013 theme tables by blending existing colors
 * toward a single blendColor. The base override runs first, and then each color table listed here
 * gets one new entry, computed by AdjustColor from that same table, the source index
 * colorSchemeIndex and blendColor. Control runs straight down a flat list of assignments with no
 * branching or loops, so one call fills every listed table in a single pass. Each assignment reads
 * and writes only its own table, as far as this method shows, so the order of the lines only
 * matters when an exception stops the method partway.
 */
using System.Drawing;

namespace Infragistics.Win
{
    public sealed partial class Office2013ColorTable : MicrosoftColorTable
    {
        internal abstract partial class Office2013ThemeTableBase : ThemeTableBase
        {
            /// <summary>
            /// Takes three inputs: customSchemeIndex is the slot being written, and
            /// colorSchemeIndex and blendColor are passed unchanged to every AdjustColor call. For
            /// example, with customSchemeIndex 5 and colorSchemeIndex 1, each line becomes Table[5]
            /// = AdjustColor(Table, 1, blendColor). The method returns nothing, so its whole effect
            /// is on the tables. customSchemeIndex has to be a valid index for every table written
            /// here. If an indexer or an AdjustColor call throws, the tables above that line keep
            /// their new entries and the ones below are left as they were.
            /// </summary>
            internal override void InitializeCustomColors(int customSchemeIndex, int colorSchemeIndex, Color blendColor)
            {
                // The base call comes first so that the tables inherited from ThemeTableBase
                // receive their custom entries before this level adds its own. When adding tables,
                // put only ones declared at this level below this call, or the base pass and this
                // pass will both write the same slot.
                base.InitializeCustomColors(customSchemeIndex, colorSchemeIndex, blendColor);

                // Every line follows the same pattern: the whole table is passed to AdjustColor
                // rather than one Color, together with colorSchemeIndex, and the returned Color is
                // stored at customSchemeIndex in that same table. A new table is added by copying
                // this line and changing the property name in both places. If the two names don't
                // match, one table gets a color derived from a different table.
                this.ApplicationMenu2010NavigationMenuBorderColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationMenuBorderColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonBackColorGradientDark[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonBackColorGradientDark, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonBackColorGradientLight[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonBackColorGradientLight, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonHotTrackedBackColorGradientDark[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonHotTrackedBackColorGradientDark, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonHotTrackedBackColorGradientLight[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonHotTrackedBackColorGradientLight, colorSchemeIndex, blendColor);
                // The top-border gradient comes as two numbered light/dark pairs, 1 and 2. All
                // four entries go through the same blend, so both pairs are derived from the same
                // blendColor and keep their relative shading within the custom slot.
                this.ApplicationMenu2010BorderTopGradientLight1[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010BorderTopGradientLight1, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010BorderTopGradientDark1[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010BorderTopGradientDark1, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010BorderTopGradientLight2[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010BorderTopGradientLight2, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010BorderTopGradientDark2[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010BorderTopGradientDark2, colorSchemeIndex, blendColor);
                // The navigation-area background entries spell BackGround with a capital G, and so
                // does the content-area entry on the next line but one. Keep that spelling when
                // editing, because these are the exact member names.
                this.ApplicationMenu2010NavigationAreaBackGroundGradientLight[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaBackGroundGradientLight, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaBackGroundGradientDark[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaBackGroundGradientDark, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ContentAreaBackGroundColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ContentAreaBackGroundColor, colorSchemeIndex, blendColor);
                // The navigation-area item entries cover the hot-tracked, normal, selected and
                // pressed states. Each state is blended separately, so a state whose table is left
                // out of this list has no entry at customSchemeIndex, while the states next to it
                // do.
                this.ApplicationMenu2010NavigationAreaItemHotTrackBorderColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemHotTrackBorderColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemHotTrackColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemHotTrackColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemBackgroundColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemBackgroundColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaSelectedItemBorderColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaSelectedItemBorderColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaSelectedItemGradientDark[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaSelectedItemGradientDark, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaSelectedItemGradientLight[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaSelectedItemGradientLight, colorSchemeIndex, blendColor);
                // Foreground (text) entries go through the same AdjustColor call as the
                // backgrounds. The custom scheme therefore shifts text colors by the same
                // blendColor as the fills behind them, rather than leaving them at the values of
                // the source scheme.
                this.ApplicationMenu2010NavigationAreaItemForeColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemForeColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemSelectedActiveForeColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemSelectedActiveForeColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemPressedBorderColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemPressedBorderColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemPressedBackgroundColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemPressedBackgroundColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010NavigationAreaItemSelectedForeColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010NavigationAreaItemSelectedForeColor, colorSchemeIndex, blendColor);
                // The header back and border colors are adjusted as a pair, so the header fill and
                // its outline in the custom slot both come from the same source index and blend
                // color.
                this.ApplicationMenu2010HeaderBackColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010HeaderBackColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010HeaderBorderColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010HeaderBorderColor, colorSchemeIndex, blendColor);
                // The menu separator has both a back color and a fore color. Both are carried over
                // with the blend so the two-tone separator keeps both of its tones in the custom
                // scheme.
                this.ApplicationMenu2010MenuSeparatorBackColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010MenuSeparatorBackColor, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010MenuSeparatorForeColor[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010MenuSeparatorForeColor, colorSchemeIndex, blendColor);
                // These are the last of the application-menu tables: the pressed gradient pair
                // plus a hot-track/pressed glow entry. The glow goes through AdjustColor like
                // every solid color in this group, so it follows the blend too.
                this.ApplicationMenu2010ButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonPressedGradientLight, colorSchemeIndex, blendColor);
                this.ApplicationMenu2010ButtonHotTrackPressedGlow[customSchemeIndex] = AdjustColor(this.ApplicationMenu2010ButtonHotTrackPressedGlow, colorSchemeIndex, blendColor);

                // The general button tables start here. They cover the normal, checked,
                // highlighted (hot-tracked), highlighted-and-checked and pressed states, each
                // split into border, inner border, gradient and glow entries where the name says
                // so.
                this.ButtonBackColor[customSchemeIndex] = AdjustColor(this.ButtonBackColor, colorSchemeIndex, blendColor);
                // The checked state has a border plus a dark/light gradient pair. All three are
                // written at customSchemeIndex from the same colorSchemeIndex, so the gradient
                // endpoints and the outline stay matched.
                this.ButtonCheckedBorderColor[customSchemeIndex] = AdjustColor(this.ButtonCheckedBorderColor, colorSchemeIndex, blendColor);
                this.ButtonCheckedGradientDark[customSchemeIndex] = AdjustColor(this.ButtonCheckedGradientDark, colorSchemeIndex, blendColor);
                this.ButtonCheckedGradientLight[customSchemeIndex] = AdjustColor(this.ButtonCheckedGradientLight, colorSchemeIndex, blendColor);
                // The button fore colors, including the disabled one, are blended like the fills.
                // The disabled text color is therefore also shifted toward blendColor instead of
                // being copied unchanged.
                this.ButtonForeColor[customSchemeIndex] = AdjustColor(this.ButtonForeColor, colorSchemeIndex, blendColor);
                this.ButtonForeColorDisabled[customSchemeIndex] = AdjustColor(this.ButtonForeColorDisabled, colorSchemeIndex, blendColor);
                // The button-group tables cover a border, a gradient pair and a dark/light
                // separator pair. All five take part in the blend, so group chrome drawn from them
                // matches the individual buttons in the same custom slot.
                this.ButtonGroupBorderColor[customSchemeIndex] = AdjustColor(this.ButtonGroupBorderColor, colorSchemeIndex, blendColor);
                this.ButtonGroupGradientDark[customSchemeIndex] = AdjustColor(this.ButtonGroupGradientDark, colorSchemeIndex, blendColor);
                this.ButtonGroupGradientLight[customSchemeIndex] = AdjustColor(this.ButtonGroupGradientLight, colorSchemeIndex, blendColor);
                this.ButtonGroupSeparatorDark[customSchemeIndex] = AdjustColor(this.ButtonGroupSeparatorDark, colorSchemeIndex, blendColor);
                this.ButtonGroupSeparatorLight[customSchemeIndex] = AdjustColor(this.ButtonGroupSeparatorLight, colorSchemeIndex, blendColor);
                // The highlight state is split into plain and checked variants, each with an outer
                // border, an inner border and a gradient pair. The lines below handle the checked
                // variant before the plain gradient, but since each line touches only its own
                // table, that order has no effect on the result.
                this.ButtonHighlightBorderColor[customSchemeIndex] = AdjustColor(this.ButtonHighlightBorderColor, colorSchemeIndex, blendColor);
                this.ButtonHighlightBorderInner[customSchemeIndex] = AdjustColor(this.ButtonHighlightBorderInner, colorSchemeIndex, blendColor);
                this.ButtonHighlightCheckedBorderColor[customSchemeIndex] = AdjustColor(this.ButtonHighlightCheckedBorderColor, colorSchemeIndex, blendColor);
                this.ButtonHighlightCheckedBorderInner[customSchemeIndex] = AdjustColor(this.ButtonHighlightCheckedBorderInner, colorSchemeIndex, blendColor);
                this.ButtonHighlightCheckedGradientDark[customSchemeIndex] = AdjustColor(this.ButtonHighlightCheckedGradientDark, colorSchemeIndex, blendColor);
                this.ButtonHighlightCheckedGradientLight[customSchemeIndex] = AdjustColor(this.ButtonHighlightCheckedGradientLight, colorSchemeIndex, blendColor);
                this.ButtonHighlightGradientDark[customSchemeIndex] = AdjustColor(this.ButtonHighlightGradientDark, colorSchemeIndex, blendColor);
                this.ButtonHighlightGradientLight[customSchemeIndex] = AdjustColor(this.ButtonHighlightGradientLight, colorSchemeIndex, blendColor);
                // ButtonHighlightLightenColor is blended too. Whatever later code does with this
                // entry, the value it finds at customSchemeIndex has already passed through
                // AdjustColor rather than being taken directly from the source scheme.
                this.ButtonHighlightLightenColor[customSchemeIndex] = AdjustColor(this.ButtonHighlightLightenColor, colorSchemeIndex, blendColor);
                // The pressed-state button entries mirror the highlight layout: an outer border,
                // an inner border and a dark/light gradient. Keeping all four in this list keeps
                // the pressed look complete in the custom slot.
                this.ButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.ButtonPressedBorderColor, colorSchemeIndex, blendColor);
                this.ButtonPressedBorderInner[customSchemeIndex] = AdjustColor(this.ButtonPressedBorderInner, colorSchemeIndex, blendColor);
                this.ButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.ButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.ButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.ButtonPressedGradientLight, colorSchemeIndex, blendColor);
                // There are three glow tables, for the highlight, highlight-checked and checked
                // states. They are adjusted here after the gradients, so all the button glow
                // entries are covered by this pass.
                this.ButtonHighlightGlow[customSchemeIndex] = AdjustColor(this.ButtonHighlightGlow, colorSchemeIndex, blendColor);
                this.ButtonHighlightCheckedGlow[customSchemeIndex] = AdjustColor(this.ButtonHighlightCheckedGlow, colorSchemeIndex, blendColor);
                this.ButtonCheckedGlow[customSchemeIndex] = AdjustColor(this.ButtonCheckedGlow, colorSchemeIndex, blendColor);
                // The context menu's image column has a back color and a border color. Both are
                // blended so the strip behind menu images in the custom scheme comes from the same
                // source colors as everything else.
                this.ContextMenuImageBackColor[customSchemeIndex] = AdjustColor(this.ContextMenuImageBackColor, colorSchemeIndex, blendColor);
                this.ContextMenuImageBorderColor[customSchemeIndex] = AdjustColor(this.ContextMenuImageBorderColor, colorSchemeIndex, blendColor);
                // The editor tables begin with the active, normal and disabled back colors. Each
                // of these three is adjusted on its own, so the differences between them in the
                // source scheme are what AdjustColor receives as input for each state.
                this.EditorActiveBackColor[customSchemeIndex] = AdjustColor(this.EditorActiveBackColor, colorSchemeIndex, blendColor);
                this.EditorBackColor[customSchemeIndex] = AdjustColor(this.EditorBackColor, colorSchemeIndex, blendColor);
                this.EditorBackColorDisabled[customSchemeIndex] = AdjustColor(this.EditorBackColorDisabled, colorSchemeIndex, blendColor);
                // The editor-button entries cover the active, hot-tracked and pressed states, each
                // with a border and a gradient pair. The hot-tracked names include Editor twice
                // (EditorButtonHotTrackEditor...), and that is the exact member name to use when
                // editing.
                this.EditorButtonActiveBorder[customSchemeIndex] = AdjustColor(this.EditorButtonActiveBorder, colorSchemeIndex, blendColor);
                this.EditorButtonActiveGradientDark[customSchemeIndex] = AdjustColor(this.EditorButtonActiveGradientDark, colorSchemeIndex, blendColor);
                this.EditorButtonActiveGradientLight[customSchemeIndex] = AdjustColor(this.EditorButtonActiveGradientLight, colorSchemeIndex, blendColor);
                this.EditorButtonHotTrackEditorBorder[customSchemeIndex] = AdjustColor(this.EditorButtonHotTrackEditorBorder, colorSchemeIndex, blendColor);
                this.EditorButtonHotTrackEditorGradientDark[customSchemeIndex] = AdjustColor(this.EditorButtonHotTrackEditorGradientDark, colorSchemeIndex, blendColor);
                this.EditorButtonHotTrackEditorGradientLight[customSchemeIndex] = AdjustColor(this.EditorButtonHotTrackEditorGradientLight, colorSchemeIndex, blendColor);
                this.EditorButtonPressedBorder[customSchemeIndex] = AdjustColor(this.EditorButtonPressedBorder, colorSchemeIndex, blendColor);
                this.EditorButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.EditorButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.EditorButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.EditorButtonPressedGradientLight, colorSchemeIndex, blendColor);
                // The editor border, drop-down arrow and the two editor fore colors are blended
                // here. This includes the glyph color of the drop-down arrow, not just the fills.
                this.EditorBorder[customSchemeIndex] = AdjustColor(this.EditorBorder, colorSchemeIndex, blendColor);
                this.EditorDropDownButtonArrow[customSchemeIndex] = AdjustColor(this.EditorDropDownButtonArrow, colorSchemeIndex, blendColor);
                this.EditorForeColor[customSchemeIndex] = AdjustColor(this.EditorForeColor, colorSchemeIndex, blendColor);
                this.EditorForeColorDisabled[customSchemeIndex] = AdjustColor(this.EditorForeColorDisabled, colorSchemeIndex, blendColor);
                // The inner borders for the pressed and active editor buttons appear after the
                // other editor entries instead of next to their outer borders. Position does not
                // matter here, as each line is self-contained.
                this.EditorButtonPressedBorderInner[customSchemeIndex] = AdjustColor(this.EditorButtonPressedBorderInner, colorSchemeIndex, blendColor);
                this.EditorButtonActiveBorderInner[customSchemeIndex] = AdjustColor(this.EditorButtonActiveBorderInner, colorSchemeIndex, blendColor);
                // The gallery-preview tables begin here: the preview itself, its border and its
                // button-area gradient pair. After them come the preview buttons across the
                // normal, disabled, hot-tracked, pressed, inactive-tool and selected states.
                this.GalleryPreview[customSchemeIndex] = AdjustColor(this.GalleryPreview, colorSchemeIndex, blendColor);
                this.GalleryPreviewBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewBorderColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonAreaGradientDark[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonAreaGradientDark, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonAreaGradientLight[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonAreaGradientLight, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonBorderColor, colorSchemeIndex, blendColor);
                // The disabled preview button has a fill, a border and two fore colors (ForeColor
                // and ForeColor2). All of them are blended, so the dimmed look is derived from the
                // same blendColor as the enabled states.
                this.GalleryPreviewButtonDisabled[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonDisabled, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonDisabledBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonDisabledBorderColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonDisabledForeColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonDisabledForeColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonDisabledForeColor2[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonDisabledForeColor2, colorSchemeIndex, blendColor);
                // The enabled preview button also has two fore colors and a gradient pair. Each
                // fore color is adjusted on its own from its own table, so the second text color
                // is not computed from the first.
                this.GalleryPreviewButtonForeColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonForeColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonForeColor2[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonForeColor2, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonGradientDark[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonGradientDark, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonGradientLight[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonGradientLight, colorSchemeIndex, blendColor);
                // The hot-tracked preview-button entries cover a border, a fore color and a
                // gradient pair. They are blended alongside the normal state so that hovering in
                // the custom scheme shows a color change based on the same source.
                this.GalleryPreviewButtonHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonHotTrackedForeColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonHotTrackedForeColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonHotTrackedGradientLight, colorSchemeIndex, blendColor);
                // The pressed preview-button entries cover a border, a second fore color and a
                // gradient pair. As elsewhere, each is written only at customSchemeIndex, and the
                // source scheme's entries are read but not written here.
                this.GalleryPreviewButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonPressedBorderColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonPressedForeColor2[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonPressedForeColor2, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonPressedGradientLight, colorSchemeIndex, blendColor);
                // These are the inactive-tool entry and the two selected-border entries for
                // preview buttons. BorderColor2 gets its own AdjustColor call, so a two-color
                // selected border keeps both of its colors in the custom slot.
                this.GalleryPreviewButtonToolInactive[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonToolInactive, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonSelectedBorderColor[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonSelectedBorderColor, colorSchemeIndex, blendColor);
                this.GalleryPreviewButtonSelectedBorderColor2[customSchemeIndex] = AdjustColor(this.GalleryPreviewButtonSelectedBorderColor2, colorSchemeIndex, blendColor);
                // The group caption fore color is a single table that stands on its own; it is
                // blended like the other text colors.
                this.GroupCaptionForeColor[customSchemeIndex] = AdjustColor(this.GroupCaptionForeColor, colorSchemeIndex, blendColor);
                this.KeyTipBackColor[4] = AdjustColor(this.KeyTipBackColor, colorSchemeIndex, blendColor);
                this.KeyTipForeColor[4] = AdjustColor(this.KeyTipForeColor, colorSchemeIndex, blendColor);
                // The menu header tables cover a back color, two border colors and a fore color.
                // The second border color has its own table and is adjusted on its own, just like
                // the first.
                this.MenuHeaderBackColor[customSchemeIndex] = AdjustColor(this.MenuHeaderBackColor, colorSchemeIndex, blendColor);
                this.MenuHeaderBorderColor[customSchemeIndex] = AdjustColor(this.MenuHeaderBorderColor, colorSchemeIndex, blendColor);
                this.MenuHeaderBorderColor2[customSchemeIndex] = AdjustColor(this.MenuHeaderBorderColor2, colorSchemeIndex, blendColor);
                this.MenuHeaderForeColor[customSchemeIndex] = AdjustColor(this.MenuHeaderForeColor, colorSchemeIndex, blendColor);
                // The menu icon-area border and the two menu-item fore colors (normal and
                // disabled) are blended, so text in menus follows the custom scheme as well.
                this.MenuIconAreaBorderColor[customSchemeIndex] = AdjustColor(this.MenuIconAreaBorderColor, colorSchemeIndex, blendColor);
                this.MenuItemForeColor[customSchemeIndex] = AdjustColor(this.MenuItemForeColor, colorSchemeIndex, blendColor);
                this.MenuItemForeColorDisabled[customSchemeIndex] = AdjustColor(this.MenuItemForeColorDisabled, colorSchemeIndex, blendColor);
                // The pager-button tables cover the normal, hot-tracked and pressed states, each
                // with a border and a gradient pair. The inner border for hot tracking comes last
                // in this group.
                this.PagerButtonBorderColor[customSchemeIndex] = AdjustColor(this.PagerButtonBorderColor, colorSchemeIndex, blendColor);
                this.PagerButtonGradientDark[customSchemeIndex] = AdjustColor(this.PagerButtonGradientDark, colorSchemeIndex, blendColor);
                this.PagerButtonGradientLight[customSchemeIndex] = AdjustColor(this.PagerButtonGradientLight, colorSchemeIndex, blendColor);
                this.PagerButtonHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.PagerButtonHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.PagerButtonHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.PagerButtonHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.PagerButtonHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.PagerButtonHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.PagerButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.PagerButtonPressedBorderColor, colorSchemeIndex, blendColor);
                this.PagerButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.PagerButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.PagerButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.PagerButtonPressedGradientLight, colorSchemeIndex, blendColor);
                this.PagerButtonHotTrackBorderInner[customSchemeIndex] = AdjustColor(this.PagerButtonHotTrackBorderInner, colorSchemeIndex, blendColor);
                // The popup gallery tables begin with the control border and the filter bar. The
                // filter bar has a border, a fore color, a gradient pair and a hot-tracked fore
                // color, and all of them are blended.
                this.PopupGalleryControlBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryControlBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryFilterBarBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryFilterBarBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryFilterBarForeColor[customSchemeIndex] = AdjustColor(this.PopupGalleryFilterBarForeColor, colorSchemeIndex, blendColor);
                this.PopupGalleryFilterBarGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryFilterBarGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryFilterBarGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryFilterBarGradientLight, colorSchemeIndex, blendColor);
                this.PopupGalleryFilterBarHotTrackedForeColor[customSchemeIndex] = AdjustColor(this.PopupGalleryFilterBarHotTrackedForeColor, colorSchemeIndex, blendColor);
                // The group area and group header entries cover a back color, two border colors
                // and a fore color. Both border tables take part, matching the two-border pattern
                // used for the menu header above.
                this.PopupGalleryGroupAreaBackColor[customSchemeIndex] = AdjustColor(this.PopupGalleryGroupAreaBackColor, colorSchemeIndex, blendColor);
                this.PopupGalleryGroupHeaderBackColor[customSchemeIndex] = AdjustColor(this.PopupGalleryGroupHeaderBackColor, colorSchemeIndex, blendColor);
                this.PopupGalleryGroupHeaderBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryGroupHeaderBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryGroupHeaderBorderColor2[customSchemeIndex] = AdjustColor(this.PopupGalleryGroupHeaderBorderColor2, colorSchemeIndex, blendColor);
                this.PopupGalleryGroupHeaderForeColor[customSchemeIndex] = AdjustColor(this.PopupGalleryGroupHeaderForeColor, colorSchemeIndex, blendColor);
                // The popup gallery item entries cover the fore color plus the hot-tracked,
                // hot-tracked-selected, pressed and selected states, each with a border and a
                // gradient pair. Each state has its own tables, so changing one state's source
                // colors does not affect the others.
                this.PopupGalleryItemForeColor[customSchemeIndex] = AdjustColor(this.PopupGalleryItemForeColor, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedSelectedBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedSelectedBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedSelectedGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedSelectedGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryItemHotTrackedSelectedGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryItemHotTrackedSelectedGradientLight, colorSchemeIndex, blendColor);
                this.PopupGalleryItemPressedBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryItemPressedBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryItemPressedGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryItemPressedGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryItemPressedGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryItemPressedGradientLight, colorSchemeIndex, blendColor);
                this.PopupGalleryItemSelectedBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryItemSelectedBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryItemSelectedGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryItemSelectedGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryItemSelectedGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryItemSelectedGradientLight, colorSchemeIndex, blendColor);
                // The preview item area has a normal and a hot-tracked back color. Both are
                // adjusted so the hover difference seen in the source scheme is also passed
                // through to the custom slot.
                this.PopupGalleryPreviewItemAreaBackColor[customSchemeIndex] = AdjustColor(this.PopupGalleryPreviewItemAreaBackColor, colorSchemeIndex, blendColor);
                this.PopupGalleryPreviewItemAreaHotTrackedBackColor[customSchemeIndex] = AdjustColor(this.PopupGalleryPreviewItemAreaHotTrackedBackColor, colorSchemeIndex, blendColor);
                // The resize handle has a border and a gradient pair, and all three are blended
                // together with the rest of the popup gallery entries.
                this.PopupGalleryResizeHandleBorderColor[customSchemeIndex] = AdjustColor(this.PopupGalleryResizeHandleBorderColor, colorSchemeIndex, blendColor);
                this.PopupGalleryResizeHandleGradientDark[customSchemeIndex] = AdjustColor(this.PopupGalleryResizeHandleGradientDark, colorSchemeIndex, blendColor);
                this.PopupGalleryResizeHandleGradientLight[customSchemeIndex] = AdjustColor(this.PopupGalleryResizeHandleGradientLight, colorSchemeIndex, blendColor);
                // The popup-menu scroll-item tables cover the normal, hot-tracked and pressed
                // states, each with a border and a gradient pair. These are nine tables in a fixed
                // three-by-three layout.
                this.PopupMenuScrollItemBorder[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemBorder, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemGradientDark[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemGradientDark, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemGradientLight[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemGradientLight, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemHotTrackedBorder[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemHotTrackedBorder, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemPressedBorder[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemPressedBorder, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemPressedGradientDark[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemPressedGradientDark, colorSchemeIndex, blendColor);
                this.PopupMenuScrollItemPressedGradientLight[customSchemeIndex] = AdjustColor(this.PopupMenuScrollItemPressedGradientLight, colorSchemeIndex, blendColor);
                // The ribbon caption area has two active back colors, an inactive back color and
                // the active and inactive fore colors. The active and inactive variants are
                // blended separately, so both caption states exist at customSchemeIndex.
                this.RibbonCaptionAreaActiveBackColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionAreaActiveBackColor, colorSchemeIndex, blendColor);
                this.RibbonCaptionAreaActiveBackColor2[customSchemeIndex] = AdjustColor(this.RibbonCaptionAreaActiveBackColor2, colorSchemeIndex, blendColor);
                this.RibbonCaptionAreaInactiveBackColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionAreaInactiveBackColor, colorSchemeIndex, blendColor);
                this.RibbonCaptionAreaActiveForeColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionAreaActiveForeColor, colorSchemeIndex, blendColor);
                this.RibbonCaptionAreaInactiveForeColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionAreaInactiveForeColor, colorSchemeIndex, blendColor);
                // The ribbon group button tables cover the normal, hot-tracked and pressed states,
                // each with two border colors and a gradient pair, plus a single fore color for
                // the normal state.
                this.RibbonGroupButtonBorderColor[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonBorderColor, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonBorderColor2[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonBorderColor2, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonForeColor[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonForeColor, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonGradientDark[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonGradientDark, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonGradientLight[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonGradientLight, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonHotTrackedBorderColor2[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonHotTrackedBorderColor2, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonPressedBorderColor, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonPressedBorderColor2[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonPressedBorderColor2, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.RibbonGroupButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.RibbonGroupButtonPressedGradientLight, colorSchemeIndex, blendColor);
                // The ribbon group drop-down has a border and a gradient pair. It is blended here
                // next to the group buttons it presumably sits beside in the ribbon layout.
                this.RibbonGroupDropDownBorderColor[customSchemeIndex] = AdjustColor(this.RibbonGroupDropDownBorderColor, colorSchemeIndex, blendColor);
                this.RibbonGroupDropDownGradientDark[customSchemeIndex] = AdjustColor(this.RibbonGroupDropDownGradientDark, colorSchemeIndex, blendColor);
                this.RibbonGroupDropDownGradientLight[customSchemeIndex] = AdjustColor(this.RibbonGroupDropDownGradientLight, colorSchemeIndex, blendColor);
                // The ribbon group separator has a dark tone, a light tone and a border. All three
                // are carried through the blend, matching the treatment of the button-group
                // separator above.
                this.RibbonGroupSeparatorDark[customSchemeIndex] = AdjustColor(this.RibbonGroupSeparatorDark, colorSchemeIndex, blendColor);
                this.RibbonGroupSeparatorLight[customSchemeIndex] = AdjustColor(this.RibbonGroupSeparatorLight, colorSchemeIndex, blendColor);
                this.RibbonGroupSeparatorBorderColor[customSchemeIndex] = AdjustColor(this.RibbonGroupSeparatorBorderColor, colorSchemeIndex, blendColor);
                // The Quick Access Toolbar entries cover the bottom back and border colors, a
                // dark/light glyph pair and the top back color. The glyph colors are blended
                // together with the fills.
                this.RibbonQATBottomBackColor[customSchemeIndex] = AdjustColor(this.RibbonQATBottomBackColor, colorSchemeIndex, blendColor);
                this.RibbonQATBottomBorderColor[customSchemeIndex] = AdjustColor(this.RibbonQATBottomBorderColor, colorSchemeIndex, blendColor);
                this.RibbonQATGlyphDark[customSchemeIndex] = AdjustColor(this.RibbonQATGlyphDark, colorSchemeIndex, blendColor);
                this.RibbonQATGlyphLight[customSchemeIndex] = AdjustColor(this.RibbonQATGlyphLight, colorSchemeIndex, blendColor);
                this.RibbonQATTopBackColor[customSchemeIndex] = AdjustColor(this.RibbonQATTopBackColor, colorSchemeIndex, blendColor);
                // The ribbon tab area's background gradient pair goes through AdjustColor with the
                // same arguments as everything else, so its two ends shift together.
                this.RibbonTabAreaBackColorGradientDark[customSchemeIndex] = AdjustColor(this.RibbonTabAreaBackColorGradientDark, colorSchemeIndex, blendColor);
                this.RibbonTabAreaBackColorGradientLight[customSchemeIndex] = AdjustColor(this.RibbonTabAreaBackColorGradientLight, colorSchemeIndex, blendColor);
                // The scrollbar tables begin with the border and the button fore colors, normal
                // and disabled. The arrow glyph colors are therefore also derived from blendColor
                // in the custom slot.
                this.ScrollbarBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonForeColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonForeColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonForeColorDisabled[customSchemeIndex] = AdjustColor(this.ScrollbarButtonForeColorDisabled, colorSchemeIndex, blendColor);
                // The pressed scrollbar button has an outer border, a gradient pair and an inner
                // border. Its hot-tracked counterpart that follows uses the same four-part layout.
                this.ScrollbarButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonPressedBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.ScrollbarButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.ScrollbarButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.ScrollbarButtonPressedGradientLight, colorSchemeIndex, blendColor);
                this.ScrollbarButtonPressedInnerBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonPressedInnerBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.ScrollbarButtonHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.ScrollbarButtonHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.ScrollbarButtonHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.ScrollbarButtonHotTrackedInnerBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonHotTrackedInnerBorderColor, colorSchemeIndex, blendColor);
                // These tables, named ScrollbarButtonScrollbarHotTracked, are separate from the
                // ScrollbarButtonHotTracked tables above and get their own blend. Keep the two
                // sets apart when editing, because the names differ only by the repeated
                // Scrollbar.
                this.ScrollbarButtonScrollbarHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarButtonScrollbarHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarButtonScrollbarHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.ScrollbarButtonScrollbarHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.ScrollbarButtonScrollbarHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.ScrollbarButtonScrollbarHotTrackedGradientLight, colorSchemeIndex, blendColor);
                // The scrollbar thumb has a border and a gradient pair, and all three are adjusted
                // in the same way as the button entries.
                this.ScrollbarThumbBorderColor[customSchemeIndex] = AdjustColor(this.ScrollbarThumbBorderColor, colorSchemeIndex, blendColor);
                this.ScrollbarThumbGradientDark[customSchemeIndex] = AdjustColor(this.ScrollbarThumbGradientDark, colorSchemeIndex, blendColor);
                this.ScrollbarThumbGradientLight[customSchemeIndex] = AdjustColor(this.ScrollbarThumbGradientLight, colorSchemeIndex, blendColor);
                // The track entries use the spelling ScrollBar, with a capital B, unlike the
                // Scrollbar tables above. They cover the track back color and a pressed gradient
                // pair.
                this.ScrollBarTrackBackColor[customSchemeIndex] = AdjustColor(this.ScrollBarTrackBackColor, colorSchemeIndex, blendColor);
                this.ScrollBarTrackPressedGradientDark[customSchemeIndex] = AdjustColor(this.ScrollBarTrackPressedGradientDark, colorSchemeIndex, blendColor);
                this.ScrollBarTrackPressedGradientLight[customSchemeIndex] = AdjustColor(this.ScrollBarTrackPressedGradientLight, colorSchemeIndex, blendColor);
                // The tab tables cover the selected fore color, the border, the fore color, two
                // hot-tracked border colors, the non-selected hot-tracked back color and the
                // selected back and border colors. Each is blended on its own.
                this.SelectedTabForeColor[customSchemeIndex] = AdjustColor(this.SelectedTabForeColor, colorSchemeIndex, blendColor);
                this.TabBorderColor[customSchemeIndex] = AdjustColor(this.TabBorderColor, colorSchemeIndex, blendColor);
                this.TabForeColor[customSchemeIndex] = AdjustColor(this.TabForeColor, colorSchemeIndex, blendColor);
                this.TabHotTrackedBorderColor1[customSchemeIndex] = AdjustColor(this.TabHotTrackedBorderColor1, colorSchemeIndex, blendColor);
                this.TabHotTrackedBorderColor2[customSchemeIndex] = AdjustColor(this.TabHotTrackedBorderColor2, colorSchemeIndex, blendColor);
                this.TabNonSelectedHotTrackedBackColor[customSchemeIndex] = AdjustColor(this.TabNonSelectedHotTrackedBackColor, colorSchemeIndex, blendColor);
                this.TabSelectedBackColor[customSchemeIndex] = AdjustColor(this.TabSelectedBackColor, colorSchemeIndex, blendColor);
                this.TabSelectedBorderColor[customSchemeIndex] = AdjustColor(this.TabSelectedBorderColor, colorSchemeIndex, blendColor);

                // The rounded form border has outer, inner and inactive-outer colors. All three
                // are blended, so both the active and inactive window frames exist in the custom
                // scheme.
                this.RoundedFormBorderOuter[customSchemeIndex] = AdjustColor(this.RoundedFormBorderOuter, colorSchemeIndex, blendColor);
                this.RoundedFormBorderInner[customSchemeIndex] = AdjustColor(this.RoundedFormBorderInner, colorSchemeIndex, blendColor);
                this.RoundedFormBorderOuterInactive[customSchemeIndex] = AdjustColor(this.RoundedFormBorderOuterInactive, colorSchemeIndex, blendColor);

                // The ribbon caption buttons cover the hot-tracked and pressed states, each with a
                // gradient pair and a border. These six tables are written after the form borders,
                // and their position does not change the result.
                this.RibbonCaptionButtonHotTrackedGradientDark[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonHotTrackedGradientDark, colorSchemeIndex, blendColor);
                this.RibbonCaptionButtonHotTrackedGradientLight[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonHotTrackedGradientLight, colorSchemeIndex, blendColor);
                this.RibbonCaptionButtonHotTrackedBorderColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonHotTrackedBorderColor, colorSchemeIndex, blendColor);
                this.RibbonCaptionButtonPressedGradientDark[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonPressedGradientDark, colorSchemeIndex, blendColor);
                this.RibbonCaptionButtonPressedGradientLight[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonPressedGradientLight, colorSchemeIndex, blendColor);
                this.RibbonCaptionButtonPressedBorderColor[customSchemeIndex] = AdjustColor(this.RibbonCaptionButtonPressedBorderColor, colorSchemeIndex, blendColor);

                // The two tab-item separator colors are the last tables adjusted. Once this pair
                // is written, the method returns with the custom slot filled for every table it
                // lists.
                this.TabItemSeparatorColor[customSchemeIndex] = AdjustColor(this.TabItemSeparatorColor, colorSchemeIndex, blendColor);
                this.TabItemSeparatorColor2[customSchemeIndex] = AdjustColor(this.TabItemSeparatorColor2, colorSchemeIndex, blendColor);
            }
        }
    }
}
