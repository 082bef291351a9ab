// Stand-in for the report class (its document builder is a renderer, not rebuilt): only the members that the parts call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.UI {
    public partial class XtraReport : Band {
        PrintingSystemBase printingSystem;
        public XtraReport() {
            ReportUnit = ReportUnit.HundredthsOfAnInch;
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.Letter;
            Watermark = new Watermark();
        }
        public static void EnsureStaticConstructor() { }
        public XRControlCollection Bands { get { return Controls; } }
        public ReportUnit ReportUnit { get; set; }
        public Margins Margins { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool Landscape { get; set; }
        public Watermark Watermark { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public PrintingSystemBase PrintingSystem {
            get {
                if(printingSystem == null) {
                    printingSystem = new PrintingSystemBase();
                    printingSystem.ReplaceService<INamedDataSourceContainer>(new NamedDataSourceContainer());
                }
                return printingSystem;
            }
        }
        public void CreateLayoutViewDocument() { }
        /// <summary>
        /// The renderer is not rebuilt: the document gets one blank page.
        /// </summary>
        public void CreateDocument() {
            PrintingSystem.Document.PageCount = 1;
        }
        /// <summary>
        /// The layout is written as XML of the control tree: each control's class, name, text and bounds.
        /// </summary>
        public void SaveLayoutToXml(Stream stream) {
            XElement root = new XElement("Report", new XAttribute("Name", Name ?? string.Empty), new XAttribute("Landscape", Landscape), new XAttribute("PaperKind", PaperKind));
            foreach(XRControl band in Bands) root.Add(SaveControl(band));
            root.Save(stream);
        }
        public void LoadLayoutFromXml(Stream stream) {
            XElement root = XElement.Load(stream);
            Name = (string)root.Attribute("Name");
            Landscape = (bool)root.Attribute("Landscape");
            PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), (string)root.Attribute("PaperKind"));
            foreach(XRControl band in new List<XRControl>(Bands)) band.Dispose();
            foreach(XElement element in root.Elements()) Bands.Add(LoadControl(element));
        }
        static XElement SaveControl(XRControl control) {
            RectangleF b = control.BoundsF;
            XElement element = new XElement("Control", new XAttribute("Type", control.GetType().AssemblyQualifiedName), new XAttribute("Name", control.Name ?? string.Empty),
                new XAttribute("Text", control.Text ?? string.Empty), new XAttribute("Bounds", string.Join(";", new[] { b.X, b.Y, b.Width, b.Height }.Select(x => x.ToString(CultureInfo.InvariantCulture)))));
            foreach(XRControl child in control.Controls) element.Add(SaveControl(child));
            return element;
        }
        static XRControl LoadControl(XElement element) {
            XRControl control = (XRControl)Activator.CreateInstance(Type.GetType((string)element.Attribute("Type"), true));
            control.Name = (string)element.Attribute("Name");
            control.Text = (string)element.Attribute("Text");
            float[] b = ((string)element.Attribute("Bounds")).Split(';').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            control.BoundsF = new RectangleF(b[0], b[1], b[2], b[3]);
            foreach(XElement child in element.Elements()) control.Controls.Add(LoadControl(child));
            return control;
        }
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where it stops building a document that is
        /// still being generated; here CreateDocument finishes at once, so there is never anything
        /// to stop.
        /// </summary>
        public void StopPageBuilding() { }
    }
}
