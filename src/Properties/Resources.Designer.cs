namespace C2SoftUpdateClientLib.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("C2SoftUpdateClientLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The update check was aborted by the user..
        /// </summary>
        internal static string IDS_UPDATE_ABORTED_BY_USER {
            get {
                return ResourceManager.GetString("IDS_UPDATE_ABORTED_BY_USER");
            }
        }
        
        internal static System.Drawing.Bitmap UpdateNotificationTopBackground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("UpdateNotificationTopBackground")));
            }
        }
        
        internal static System.Drawing.Bitmap UpdateNotificationBottomBackground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("UpdateNotificationBottomBackground")));
            }
        }
    }
}
