namespace DSWordAddIn2007
{
    public sealed partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Word.Application Application;

        internal ThisAddIn(Microsoft.Office.Tools.Word.ApplicationFactory factory, Microsoft.Office.Interop.Word.Application application)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Application = application;
        }

        internal void OnStartup() { ThisAddIn_Startup(this, System.EventArgs.Empty); }
    }

    internal sealed partial class Globals
    {
        internal static ThisAddIn ThisAddIn;
        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory;

        internal static ThisRibbonCollection Ribbons { get { return new ThisRibbonCollection(Factory.GetRibbonFactory()); } }
    }
}
