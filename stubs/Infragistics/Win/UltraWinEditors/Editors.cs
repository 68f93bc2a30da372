// Stand-in for the control library's missing core: the editor controls that StyleUtils' component
// table names but that are not in the project. Plain classes, nothing calls them.
namespace Infragistics.Win.UltraWinEditors
{
    public class UltraNumericEditor : UltraWinEditorMaskedControlBase { }
    public class UltraCurrencyEditor : UltraWinEditorMaskedControlBase { }
    public class UltraTimeSpanEditor : UltraWinEditorMaskedControlBase { }
    public class UltraTimeZoneEditor : EditorButtonControlBase { }
    public class UltraFontNameEditor : EditorButtonControlBase { }
    public class UltraOptionSet : UltraControlBase { }
    public class UltraTrackBar : UltraControlBase { }
}
