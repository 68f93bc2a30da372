// Stand-in for the control library's missing core (Infragistics.Win.UltraColorPalette), which no
// registry serves. Only what the present palette and colour picker files use.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraColorPalette
{
    public enum PaletteInfoPropertyIds
    {
        AllowAlpha,
        Appearance,
        BorderStyle,
        Color,
        ColorComponents,
        ColorGrabberZoomAreaLocation,
        ColumnWidth,
        ColumnsCollection,
        CustomColors,
        CustomPaletteAppearance,
        LabelAppearance,
        RowHeight,
        RowsCollection,
        ShowColorGrabber,
        ShowCustomColors,
        ShowOptionsButton,
        ShowSecondaryColor,
        ShowSwapButton,
        SpacingAfter,
        SpacingBefore,
        TextBoxAppearance,
        ViewStyle
    }

    public enum ColorPalettePropertyIds
    {
        PaletteInfo
    }


    public enum ColorPaletteViewStyle
    {
        Default,
        Combined
    }

    public enum ColorGrabberZoomAreaLocation
    {
        Default
    }

    public enum ColorComponents
    {
        Default,
        RGB
    }

    [Flags]
    public enum PaletteInfoCategories
    {
        None = 0,
        Appearance = 0x1,
        Appearances = 0x2,
        Behavior = 0x4,
        Data = 0x8,
        ExtraData = 0x10,
        GridData = 0x20,
        Miscellaneous = 0x40,
        Styles = 0x80,
        All = 0xff
    }

    public enum PaletteInfoEventIds
    {
        BeforeCustomColorsChanged,
        AfterCustomColorsChanged
    }

    public enum EventGroups
    {
        AllEvents
    }

    public enum CustomColorsChangeType
    {
        ColorAdded,
        ColorRemoved
    }

    public enum ColorPreviewBoxClickAction
    {
        PrimaryClick,
        SecondaryClick
    }

    public enum ColorPickerEditorStyle
    {
        Default,
        ColorPalette
    }

    [Flags]
    public enum ItemExtentOptions
    {
        Content = 0x1,
        SpacingBefore = 0x2,
        SpacingAfter = 0x4
    }

    /// <summary>A colour the user added to the palette.</summary>
    public class CustomColor
    {
    }

    /// <summary>The palette control.</summary>
    public class UltraColorPalette : UltraControlBase
    {
        public UltraPaletteInfo PaletteInfo { get; set; }

        /// <summary>Converts a palette info for the property grid.</summary>
        public class PaletteInfoConverter : ExpandableObjectConverter
        {
        }
    }
}
