// Stand-in for the UI Automation provider types (the framework's UIAutomationProvider and
// UIAutomationTypes assemblies) that the present editor files name. Mono has no such assemblies,
// and a control whose base class names them in a virtual method cannot load there; nothing in the
// program asks for automation providers, so these types only carry the names.
namespace System.Windows.Automation.Provider
{
    /// <summary>An element of an automation tree.</summary>
    public interface IRawElementProviderFragment
    {
    }
}

namespace System.Windows.Automation
{
    /// <summary>The kind of an automation element.</summary>
    public class ControlType
    {
    }
}
