// Stand-in for the control library's missing core (Infragistics.Win.UltraWinMaskedEdit), which no
// registry serves. Only what the present editor files use.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum AutoFillDate
    {
        None
    }

    public enum AutoFillTime
    {
        None
    }

    public enum MaskMode
    {
        Raw,
        IncludeLiterals,
        IncludeBoth
    }

    public enum MaskedEditTabNavigation
    {
        NextControl
    }

    public class MaskTypeConverter : StringConverter
    {
    }

    public class MaskUITypeEditor : UITypeEditor
    {
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum PropertyIds
    {
        PromptChar,
        SpinIncrement
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>A section of a masked editor's text.</summary>
    public abstract class SectionBase
    {
    }

    /// <summary>The year section of a date mask.</summary>
    public class YearSection : SectionBase
    {
        public string GetText()
        {
            return string.Empty;
        }
    }
}
