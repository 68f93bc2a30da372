// Stand-in for the control library's missing core: namespaces outside Infragistics.Win that the
// present editor files import but take nothing from. One placeholder type each.
namespace Infragistics.Versioning { internal static class VersioningNamespace { } }
namespace Infragistics.Overrides { internal static class OverridesNamespace { } }
