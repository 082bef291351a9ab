// Stands in for DevExpress (DevExpress.XtraReports.UI, DevExpress.XtraPrinting, DevExpress.XtraPrinting.Preview):
// the report engine and its viewer are renderers; these are plain stand-ins with the members the code calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class Page { }

    /// <summary>The pages a document holds.</summary>
    public class PageList : List<Page> { }

    public class PrintingSystemBase : Component
    {
        public PageList Pages { get; } = new PageList();
    }

    public class PrintingSystem : PrintingSystemBase { }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report; this stand-in builds no document, so it has no pages.</summary>
    public partial class XtraReport : Component
    {
        public XtraPrinting.PrintingSystemBase PrintingSystem { get; } = new XtraPrinting.PrintingSystem();
        public XtraPrinting.PageList Pages => PrintingSystem.Pages;
        public string Name { get; set; }
        public object DataSource { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Shows a document source; this stand-in shows an empty page area.</summary>
    public class DocumentViewer : Control
    {
        public DocumentViewer() { BackColor = SystemColors.AppWorkspace; }
        public object DocumentSource { get; set; }
    }
}
