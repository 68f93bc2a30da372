// Stand-in for the control library's missing core (Infragistics.Win enumerations), which no
// registry serves. Only the values the present editor files use, plus those the combo needs.
using System;

namespace Infragistics.Win
{
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Inset,
        Raised
    }

    [Flags]
    public enum AppearancePropFlags : long
    {
        Empty = 0,
        BackColor = 0x1L,
        BackColorDisabled = 0x2L,
        BorderAlpha = 0x4L,
        BorderColor = 0x8L,
        BorderColor2 = 0x10L,
        BorderColor3DBase = 0x20L,
        Cursor = 0x40L,
        FontBold = 0x80L,
        FontItalic = 0x100L,
        FontName = 0x200L,
        FontSize = 0x400L,
        FontStrikeout = 0x800L,
        FontUnderline = 0x1000L,
        ForeColor = 0x2000L,
        ForeColorDisabled = 0x4000L,
        Image = 0x8000L,
        ImageBackground = 0x10000L,
        ImageHAlign = 0x20000L,
        ImageVAlign = 0x40000L,
        TextHAlign = 0x80000L,
        TextVAlign = 0x100000L
    }

    public enum AppearancePropIds
    {
        BackColor,
        ForeColor,
        FontData,
        Image
    }

    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum UIElementButtonStyle
    {
        Default,
        Button,
        Button3D,
        Office2003ToolbarButton,
        OfficeXPToolbarButton,
        VisualStudio2005Button
    }

    public enum ButtonDisplayStyle
    {
        Always,
        Never
    }

    public enum EmbeddableElementDisplayStyle
    {
        Default,
        Standard,
        Office2000,
        WindowsVista
    }

    public enum ButtonAlignment
    {
        Left,
        Right
    }

    public enum GlyphStyle
    {
        Default,
        Standard,
        Office2007
    }

    public enum DropDownStyle
    {
        Default,
        DropDown,
        DropDownList
    }

    public enum DropDownListAlignment
    {
        Left,
        Right
    }

    public enum AutoSuggestFilterMode
    {
        Default,
        StartsWith
    }

    public enum ValueListSortStyle
    {
        None,
        Ascending,
        Descending,
        AscendingByValue,
        DescendingByValue
    }

    public enum EmbeddableEditorArea
    {
        Default,
        Custom
    }

    public enum EditCheckStyle
    {
        Check,
        Button
    }

    public enum DropDownResizeHandleStyle
    {
        Default
    }

    public enum ConversionDirection
    {
        EditorToOwner,
        OwnerToEditor,
        EditorToDisplay,
        DisplayToEditor
    }

    public enum GlyphType
    {
        CheckBox,
        Element
    }

    public enum ScaleImage
    {
        OnlyWhenNeeded
    }

    public enum CheckStyle
    {
        None,
        CheckBox
    }

    public enum EditorWithComboValueSource
    {
        SelectedItem,
        CheckedItems
    }

    public enum ItemCheckArea
    {
        CheckBox,
        Item
    }

    public enum AutoCompleteMode
    {
        Default,
        None,
        Append,
        Suggest,
        SuggestAppend
    }

    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }

    /// <summary>
    /// This stub's VAlign has only Default, Top and Middle, unlike the library's VAlign, which also
    /// has Bottom.
    /// </summary>
    public enum VAlign
    {
        Default,
        Top,
        Middle
    }
}
