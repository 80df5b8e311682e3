//------------------------------------------------------------------------------
// The add-in's resources (Resources.resx), in the designer's form.
//------------------------------------------------------------------------------

namespace LegalWorksWordPlugIn.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("LegalWorksWordPlugIn.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap folder {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap LegalWorksLogoText {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("LegalWorksLogoText", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap wait {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wait", resourceCulture)));
            }
        }
    }
}
