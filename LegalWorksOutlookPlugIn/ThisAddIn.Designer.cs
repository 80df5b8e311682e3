//------------------------------------------------------------------------------
// The add-in's generated part: the host application, its ribbons and Globals.
//------------------------------------------------------------------------------

namespace LegalWorksOutlookPlugIn {

    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase {

        internal Microsoft.Office.Interop.Outlook.Application Application;

        protected override void Initialize(object application) {
            this.Application = (Microsoft.Office.Interop.Outlook.Application)application;
            Globals.ThisAddIn = this;
            Globals.Factory = new Microsoft.Office.Tools.Factory();
            this.InternalStartup();
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects() {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new Ribbon1() };
        }
    }

    internal sealed partial class Globals {

        internal static ThisAddIn ThisAddIn;

        internal static Microsoft.Office.Tools.Factory Factory;
    }
}
