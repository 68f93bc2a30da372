/*
 * Supplies the project's settings class and a lazily created ResourceManager for the assembly's
 * embedded resources, along with a settable culture kept beside it.
 */
namespace VALSALOR.Tools.ProcessMonitoring.My
{
    internal sealed partial class MySettings {
        
        /// <summary>
        /// Parameterless constructor needed by the Default instance, which is built with new
        /// MySettings().
        /// </summary>
        public MySettings() {
        }
    }
}

namespace VALSALOR.Tools.ProcessMonitoring.My.Resources {
		using System.Reflection;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal sealed class Resources {
        
        /// <summary>
        /// Cached after the first read of ResourceManager; null until then.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture set through the Culture property; null until a caller assigns one.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access, and the same instance is returned
                // afterwards.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Resources are looked up under the base name
                    // "VALSALOR.Tools.ProcessMonitoring.Resources" in this assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALSALOR.Tools.ProcessMonitoring.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
				/// <summary>
				/// Plain get and set with no validation; setting it does not touch resourceMan.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
				[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
