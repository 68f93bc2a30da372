// Stand-in for the control library's missing core (Infragistics.Win drawing, data binding and
// general helpers), which no registry serves. Only what the present editor files call.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    public enum TextRenderingMode
    {
        Default,
        GDI,
        GDIPlus
    }

    public enum UIElementInputType
    {
        MouseClick
    }

    public enum UIElementButtonState
    {
        Indeterminate
    }

    public enum CheckEditorPropertyIds
    {
        Appearance
    }

    public enum UltraControlPropIds
    {
        FlatMode
    }

    /// <summary>The widths of an element's borders.</summary>
    public struct UIElementBorderWidths
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>Measures text and borders.</summary>
    public static class DrawUtility
    {
        public static bool UseGDIPlusTextRendering
        {
            get { return false; }
        }

        public static SizeF MeasureString(Graphics graphics, string text, Font font)
        {
            return TextRenderer.MeasureText(graphics, text, font);
        }

        /// <summary>
        /// In this stub, owner and ownerContext are ignored, and text is always measured with GDI
        /// through TextRenderer, so the result does not depend on the owner.
        /// </summary>
        public static SizeF MeasureString(Graphics graphics, string text, Font font, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            return MeasureString(graphics, text, font);
        }

        /// <summary>
        /// In this stub, sides and element are ignored. All four sides get the same width (0 for
        /// None, 1 for Solid, 2 for any other style), even when sides names fewer than four.
        /// </summary>
        public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides, UIElement element)
        {
            int width = borderStyle == UIElementBorderStyle.None ? 0 : (borderStyle == UIElementBorderStyle.Solid ? 1 : 2);
            UIElementBorderWidths widths = new UIElementBorderWidths();
            widths.Left = widths.Top = widths.Right = widths.Bottom = width;
            return widths;
        }

        /// <summary>
        /// In this stub, both arguments are ignored, so every button style and state gets a width
        /// of 2 on each side.
        /// </summary>
        public static UIElementBorderWidths CalculateButtonBorderWidths(UIElementButtonStyle buttonStyle, UIElementButtonState buttonState)
        {
            UIElementBorderWidths widths = new UIElementBorderWidths();
            widths.Left = widths.Top = widths.Right = widths.Bottom = 2;
            return widths;
        }
    }

    /// <summary>Data binding helpers.</summary>
    public static class DataBindingUtils
    {
        /// <summary>The member name without a leading data member path ("Table.Name" gives "Name").</summary>
        public static string StripMember(string member)
        {
            int index = member.LastIndexOf('.');
            return index < 0 ? member : member.Substring(index + 1);
        }

        public static CurrencyManager GetCurrencyManager(BindingContext bindingContext, object dataSource, string dataMember)
        {
            if (bindingContext == null || dataSource == null)
            {
                return null;
            }
            return bindingContext[dataSource, dataMember ?? string.Empty] as CurrencyManager;
        }
    }

    /// <summary>General helpers.</summary>
    public static class Utilities
    {
        public static void VerifyEnumIsValid(Enum value, string propertyName)
        {
            if (!Enum.IsDefined(value.GetType(), value))
            {
                throw new InvalidEnumArgumentException(propertyName, Convert.ToInt32(value), value.GetType());
            }
        }
    }
}

namespace Infragistics.Win.Touch
{
    public interface ITouchProvider
    {
    }

    /// <summary>Touch metrics are never enabled in the stand-in.</summary>
    public static class TouchProviderManager
    {
        public static bool AreTouchMetricsEnabled(Control control)
        {
            return false;
        }
    }

    public static class TouchUtilities
    {
        public static Size GetTouchElementSize()
        {
            return new Size(32, 32);
        }
    }
}

namespace Infragistics.Win.UIAutomation
{
    public enum AutomationPatternIds
    {
        Value
    }

    public enum AutomationPropertyIds
    {
        NamePropertyId,
        TogglePatternToggleStatePropertyId
    }

    public static class Utilities
    {
        /// <summary>The toggle state automation reports for a check state (off, on, indeterminate).</summary>
        public static object ConvertCheckStateToToggleState(CheckState checkState)
        {
            return checkState == CheckState.Checked ? 1 : (checkState == CheckState.Unchecked ? 0 : 2);
        }
    }
}
