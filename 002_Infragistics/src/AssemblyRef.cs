/// <summary>
/// Holds compile-time string constants for a resource base name, assembly names, product text and
/// build configuration; the class has no state, and its empty public constructor only allows it to
/// be instantiated.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Win.UltraWinEditors.strings";
    internal const string AssemblyPrefix = "Infragistics4";
    /// <summary>
    /// Full assembly identity string with name, version, culture and public key token, in the form
    /// a type or designer reference needs in order to load that assembly.
    /// </summary>
    public const string WinDesign = "Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
    public const string SupportDialogs = "Infragistics4.Win.SupportDialogs.v16.2, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
    internal const string AssemblyName = "Infragistics4.Win.UltraWinEditors.v16.2";
    internal const string AssemblyProduct = "Infragistics4.Win.UltraWinEditors";
    internal const string AssemblyDescriptionBase = "Infragistics UltraWinEditors class library";
    internal const string Configuration = "Release";
    internal const string ProductTitleSuffix = "";

    public AssemblyRef()
    {
    }
}
