// Stand-in for the control library's missing core (Infragistics.Win.UltraWinEditors: property ids,
// style role, string lookup), which no registry serves. Only what the present editor files call.
using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
    public enum PropertyID
    {
        AcceptsReturn,
        AcceptsTab,
        Appearance,
        AutoCompleteIgnoreDiacritics,
        AutoCompleteMode,
        AutoSize,
        AutoSuggestFilterMode,
        BorderStyle,
        ButtonAppearance,
        ButtonStyle,
        Buttons,
        CheckAlign,
        CheckState,
        Checked,
        CheckedAppearance,
        CheckedListSettings,
        CheckedValue,
        ClipMode,
        DataFilter,
        DataMember,
        DataMode,
        DataSource,
        DateTime,
        DisplayMember,
        DisplayMode,
        DisplayStyle,
        DropDownButtonAlignment,
        DropDownButtonDisplayStyle,
        DropDownCalendarAlignment,
        DropDownListAlignment,
        DropDownListWidth,
        DropDownResizeHandleStyle,
        DropDownStyle,
        DroppedDown,
        FormatProvider,
        FormatString,
        GlyphInfo,
        GlyphStyle,
        HasMRUList,
        HotTrackingAppearance,
        ImageTransparentColor,
        IndeterminateAppearance,
        InvalidTextBehavior,
        ItemAppearance,
        KeyboardSearchInterval,
        LimitToList,
        MRUList,
        MaskInput,
        MaxDate,
        MaxDropDownItems,
        MaxMRUItems,
        MinDate,
        Multiline,
        NullText,
        NullTextAppearance,
        Nullable,
        PasswordChar,
        Scrollbars,
        SelectedIndex,
        SelectedItem,
        ShowCustomButtons,
        ShowMemoryButtons,
        SortStyle,
        SpellChecker,
        SpinButtonAlignment,
        SpinButtonDisplayStyle,
        Style,
        SyncWithCurrencyManager,
        Text,
        ThreeState,
        UseMnemonics,
        Value,
        ValueList,
        ValueMember,
        WordWrap
    }

    public enum UltraPictureBoxPropertyIds
    {
        Appearance,
        AutoSize,
        BorderShadowColor,
        BorderShadowDepth,
        BorderStyle,
        DefaultImage,
        DrawBorderShadow,
        Image,
        ImageTransparentColor,
        MaintainAspectRatio,
        Padding,
        ScaleImage
    }

    public enum InvalidTextBehavior
    {
        RetainInvalidText,
        RevertToLastValidValue,
        RevertToTodaysDate
    }

    /// <summary>The style role of an editor control.</summary>
    internal class WinEditorsControlRole : ComponentRole
    {
        internal WinEditorsControlRole(UltraControlBase control, StyleUtils.ComponentType componentType)
        {
            ComponentType = componentType;
        }

        internal StyleUtils.ComponentType ComponentType { get; private set; }
    }

    // The library's string tables are not here, so a lookup hands back the resource name.

    internal static class LocalizedStrings
    {
        internal static string GetString(string name)
        {
            return name;
        }
    }

    internal static class Resources
    {
        internal static string GetString(string name)
        {
            return name;
        }
    }

    internal static class Utilities
    {
        internal static bool IsControlOnActiveForm(System.Windows.Forms.Control control)
        {
            System.Windows.Forms.Form form = control.FindForm();
            return form != null && form == System.Windows.Forms.Form.ActiveForm;
        }

        /// <summary>
        /// Role and resolution order are ignored in this stub, so no app style takes part. Only the
        /// appearance's own back color can replace the given one.
        /// </summary>
        internal static System.Drawing.Color ResolveControlBackColor(UIRole role, ResolutionOrderInfo resolutionOrder, AppearanceBase appearance, System.Drawing.Color backColor)
        {
            if (appearance != null && appearance.BackColor != System.Drawing.Color.Empty)
            {
                return appearance.BackColor;
            }
            return backColor;
        }

        /// <summary>Whether the element is drawn hot: the mouse is over it.</summary>
        internal static bool DrawAsActive(EmbeddableUIElementBase element, UIElementButtonStyle buttonStyle)
        {
            return element.IsMouseOverElement;
        }
    }
}
