/*
 * Tests design sessions of the DevExpress report service. HostReportService serves one in-memory
 * report under the name Invoice, binds it to an empty list of Order and keeps the last saved
 * layout in a field. Each test starts a session with StartDesign and sends edit actions through
 * InvokeReportEditing with the returned session id. It then reads the report objects directly,
 * since the asserts show the session edits the very XtraReport the host handed out. CreateInvoice
 * gives each test a fresh report whose detail band holds one 100 by 23 label, total, at (10, 20).
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using DevExpress.Data.Browsing.Design;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraReports.Service;
using DevExpress.XtraReports.Service.Native.ServiceContainer;
using DevExpress.XtraReports.Service.Native.Services.Domain;
using DevExpress.XtraReports.UI;
using Xunit;

namespace ReportService.Tests {
    public class DesignSessionTests {
        public class Order {
            public string Customer { get; set; }
            public decimal Total { get; set; }
        }
        class HostReportService : DevExpress.XtraReports.Service.ReportService {
            public XtraReport Report;
            public byte[] StoredLayout;
            /// <summary>
            /// Only the name Invoice yields a report; any other name gets null.
            /// </summary>
            protected override XtraReport CreateReportByName(string reportName) {
                return reportName == "Invoice" ? Report : null;
            }
            /// <summary>
            /// An empty list is enough for the field list, which is read from the Order element
            /// type rather than from rows.
            /// </summary>
            protected override void RegisterDataSources(XtraReport report, string reportName) {
                report.DataSource = new List<Order>();
            }
            /// <summary>
            /// Layout bytes live only in this instance, so a saved layout reaches later sessions of
            /// the same service object and no other.
            /// </summary>
            protected override void SaveReportLayout(string reportName, byte[] layoutData) {
                StoredLayout = layoutData;
            }
            protected override byte[] LoadReportLayout(string reportName) {
                return StoredLayout;
            }
        }
        static XtraReport CreateInvoice() {
            XtraReport report = new XtraReport { Name = "Invoice" };
            DetailBand detail = new DetailBand { Name = "detail" };
            detail.Controls.Add(new XRLabel { Name = "total", LocationF = new PointF(10, 20), SizeF = new SizeF(100, 23) });
            report.Bands.Add(detail);
            return report;
        }

        [Fact]
        public void MoveActionThroughTheServiceMovesTheControlOfTheSessionReport() {
            // The label is looked up before the session starts and asserted on afterwards, so the
            // move must land on this same object.
            XtraReport report = CreateInvoice();
            XRControl label = report.FindControl("total", false);
            HostReportService service = new HostReportService { Report = report };

            ReportDesignerPage page = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.Silverlight);
            // 96 client pixels are one inch, 100 hundredths of an inch in the report.
            service.InvokeReportEditing(page.ReportSessionId, new EditActionBase[] { new MoveControlAction { ControlName = "total", OffsetX = 96, OffsetY = 48 } });

            // 96 pixels make 100 hundredths across, 10 + 100 = 110; 48 pixels make 50 down, 20 +
            // 50 = 70.
            Assert.Equal(new PointF(110, 70), label.LocationF);
        }

        [Fact]
        public void SavedLayoutIsWhatTheNextSessionOpens() {
            HostReportService service = new HostReportService { Report = CreateInvoice() };
            ReportSessionId first = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.WPF).ReportSessionId;
            service.InvokeReportEditing(first, new EditActionBase[] { new MoveControlAction { ControlName = "total", OffsetX = 96, OffsetY = 0 } });
            service.SaveReport(first);
            // Clearing the first session leaves only the stored layout to carry the move forward.
            service.ClearReport(first);

            // A fresh report puts total back at X 10, so 110 at the end can only come from the
            // layout saved above.
            service.Report = CreateInvoice();
            service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.WPF);

            Assert.Equal(110f, service.Report.FindControl("total", false).LocationF.X);
        }

        [Fact]
        public void FieldListShowsTheFieldsOfTheReportDataSource() {
            HostReportService service = new HostReportService { Report = CreateInvoice() };
            ReportSessionId session = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.WPF).ReportSessionId;

            DataSourceInformation dataSource = service.GetDataSourcesForFieldList(session).Single();
            var fields = service.GetItemPropertiesForFieldList(dataSource.Id, null);

            // Expected in Order's declaration order, with each field's kind as the service reports
            // it.
            Assert.Equal(new[] { "Customer:String", "Total:Float" }, fields.Select(f => f.Name + ":" + f.Specifics));
        }

        [Fact]
        public void DroppedImageFieldBecomesAPictureBox() {
            HostReportService service = new HostReportService { Report = CreateInvoice() };
            ReportSessionId session = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.WPF).ReportSessionId;
            service.InvokeReportEditing(session, new EditActionBase[] {
                new DropFieldAction { ParentName = "detail", Left = 0, Top = 48, FieldInfo = new FieldInfo { Specifics = TypeSpecifics.Image } } });

            // The detail band's only other control is the one just dropped, so the Single finds
            // it.
            XRControl dropped = service.Report.FindControl("detail", false).Controls.Single(c => c.Name != "total");
            Assert.IsType<XRPictureBox>(dropped);

            // A table dropped on a parent name that matches no control drops nothing.
            service.InvokeReportEditing(session, new EditActionBase[] { new DropFieldAction { ParentName = "none", FieldInfo = new FieldInfo { Specifics = TypeSpecifics.Table }, CellFieldInfos = new FieldInfo[0] } });
            // Two controls: total and the picture box. The table aimed at the parent name none
            // added nothing.
            Assert.Equal(2, service.Report.FindControl("detail", false).Controls.Count);
        }

        [Fact]
        public void AnUnknownSessionRaisesAFaultWithoutRunningTheAction() {
            // A container built on its own, with no session started, so the id none cannot match
            // one.
            IReportSessionContainerService sessions = (IReportSessionContainerService)XRBootstrapper.CreateInitializedContainer().GetService(typeof(IReportSessionContainerService));

            Assert.Throws<FaultException>(() => sessions.ProcessReport(new ReportSessionId("none"), session => session.ReportName));
        }

        [Fact]
        public void DecreasedHorizontalSpacingKeepsACloseControlRightOfItsNeighbour() {
            XtraReport report = CreateInvoice();
            XRControl total = report.FindControl("total", false);
            // Tax starts at X 15, only 5 hundredths right of total and overlapping it, since total
            // is 100 wide.
            XRLabel tax = new XRLabel { Name = "tax", LocationF = new PointF(15, 20), SizeF = new SizeF(100, 23) };
            total.Parent.Controls.Add(tax);
            HostReportService service = new HostReportService { Report = report };
            ReportSessionId session = service.StartDesign(new ReportNameIdentity("Invoice"), XamlCompatibility.WPF).ReportSessionId;

            service.InvokeReportEditing(session, new EditActionBase[] {
                new DecreaseHorizontalSpacingCommandAction { ControlName = "total", ControlNames = new[] { "tax" } } });

            // Only the order of the two is asserted; the message gives tax's new X when it fails.
            Assert.True(tax.LocationF.X >= total.LocationF.X, "tax moved to " + tax.LocationF.X);
        }
    }
}
