using System.Drawing;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.UI;
using Xunit;

namespace ReportService.Tests {
    public class DesignSessionTests {
        class HostReportService : DevExpress.XtraReports.Service.ReportService {
            public XtraReport Report;
            protected override XtraReport CreateReportByName(string reportName) {
                return reportName == "Invoice" ? Report : null;
            }
        }

        [Fact]
        public void MoveActionThroughTheServiceMovesTheControlOfTheSessionReport() {
            XtraReport report = new XtraReport { Name = "Invoice" };
            DetailBand detail = new DetailBand { Name = "detail" };
            XRLabel label = new XRLabel { Name = "total", LocationF = new PointF(10, 20), SizeF = new SizeF(100, 23) };
            detail.Controls.Add(label);
            report.Bands.Add(detail);
            HostReportService service = new HostReportService { Report = report };

            ReportDesignerPage page = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.Silverlight);
            // 96 client pixels are one inch, 100 hundredths of an inch in the report.
            service.InvokeReportEditing(page.ReportSessionId, new EditActionBase[] { new MoveControlAction { ControlName = "total", OffsetX = 96, OffsetY = 48 } });

            Assert.Equal(new PointF(110, 70), label.LocationF);
        }

        [Fact]
        public void BuiltDocumentIsPrintedThroughTheService() {
            HostReportService service = new HostReportService { Report = new XtraReport { Name = "Invoice" } };

            DocumentId documentId = service.StartBuild(new ReportNameIdentity("Invoice"), new ReportBuildArgs());
            Assert.Equal(TaskStatus.Complete, service.GetBuildStatus(documentId).Status);
            PrintId printId = service.StartPrint(documentId, PageCompatibility.WPF);

            Assert.Equal(TaskStatus.Complete, service.GetPrintStatus(printId).Status);
            Assert.NotNull(service.GetPrintDocument(printId));
        }
    }
}
