// Stand-in for the control library's missing core: namespaces the present editor files import but
// take nothing from. One placeholder type each, so the imports resolve.
namespace Infragistics.Win.Design
{
    // Files that alias System.ComponentModel.Design as "Design" inside Infragistics.Win find this
    // namespace first; the designer base type they name is the framework's.
    public interface IDesigner : System.ComponentModel.Design.IDesigner { }
}
namespace Infragistics.Win.Layout { internal static class LayoutNamespace { } }
namespace Infragistics.Win.Printing { internal static class PrintingNamespace { } }
namespace Infragistics.Win.Editors { internal static class EditorsNamespace { } }
namespace Infragistics.Win.CalcEngine { internal static class CalcEngineNamespace { } }
namespace Infragistics.Win.UltraWinCalcManager { internal static class UltraWinCalcManagerNamespace { } }
namespace Infragistics.Win.AppStyling.Runtime { internal static class RuntimeNamespace { } }
