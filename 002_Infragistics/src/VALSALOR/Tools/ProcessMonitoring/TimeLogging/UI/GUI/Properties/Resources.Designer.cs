namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Icon JFProcessTimeLogger {
            get {
                object obj = ResourceManager.GetObject("JFProcessTimeLogger", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_green {
            get {
                object obj = ResourceManager.GetObject("trafficLight_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_off {
            get {
                object obj = ResourceManager.GetObject("trafficLight_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_red {
            get {
                object obj = ResourceManager.GetObject("trafficLight_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_red_yellow {
            get {
                object obj = ResourceManager.GetObject("trafficLight_red_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_triple_blue {
            get {
                object obj = ResourceManager.GetObject("trafficLight_triple_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_yellow {
            get {
                object obj = ResourceManager.GetObject("trafficLight_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLight_yellow_green {
            get {
                object obj = ResourceManager.GetObject("trafficLight_yellow_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_green {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_off {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_red {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_red_yellow {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_red_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_triple_blue {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_triple_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_yellow {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap trafficLightH_yellow_green {
            get {
                object obj = ResourceManager.GetObject("trafficLightH_yellow_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
