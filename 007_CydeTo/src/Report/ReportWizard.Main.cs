using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;

namespace CydeTo.Report
{
    /// <summary>
    /// The report centre: the templates of one list (tag) that the user's role may see, the report
    /// library to import from, and the viewer that shows the chosen template with the data handed
    /// in by SetReportData.
    /// </summary>
    public partial class ReportWizard : MdiBaseModule
    {
        private string reportTag;
        private ReportType _reportType;
        private object reportData;
        private List<OrderData> reportLog;
        private List<ReportData> _currentReportSource;
        private ReportData _selectReportData;
        private NavBarItem _lastSelectedBarItem;
        private NavBarItem MouseClickItem;
        private List<CustomerPinPai> _CustomerPinPai;
        private readonly List<NtTreeListNode> _pinpaiRootNodes = new List<NtTreeListNode>();
        private readonly List<TreeListNode> _rootNodes = new List<TreeListNode>();
        private readonly ReportStoreClient clientHelper = new ReportStoreClient();

        public ReportWizard()
        {
            InitializeComponent();
            Load += ReportWizard_Load;
            Shown += ReportWizard_Shown;
        }

        /// <summary>
        /// Hands the module its data and the list it prints from: tag picks the templates
        /// ("order", "pendingOrder" …), type narrows them to drawings or quotes.
        /// </summary>
        public void SetReportData(object data, string tag, bool forceLoad, ReportType type)
        {
            reportData = data;
            reportLog = data as List<OrderData>;
            reportTag = tag;
            _reportType = type;
            gridControl1.DataSource = data;
            LoadReportLib();
            LoadReports(forceLoad);
        }

        /// <summary>
        /// The list's reports, and the workflow steps that an order confirmation moves its orders by.
        /// </summary>
        private async void LoadData(bool forceLoad)
        {
            if (reportTag != null)
                LoadReports(forceLoad);
            await new PendingOrderProcessHelper().LoadData(forceLoad);
        }

        private Task LoadPinPais(bool forceLoad)
        {
            SetPinPaiFristLibrary();
            return Task.FromResult(forceLoad);
        }

        private Task LoadReportVesionData()
        {
            return new ReportDataHelper().LoadReportVesionData(reportTag, null);
        }

        /// <summary>
        /// One link per report of the list, grouped by group name; the first one is shown.
        /// </summary>
        private void InitReportLinks()
        {
            foreach (var link in nbgReports.ItemLinks.ToList())
                navBarControl1.Items.Remove(link.Item);
            nbgReports.ItemLinks.Clear();
            _lastSelectedBarItem = null;
            foreach (var report in _currentReportSource.OrderBy(r => r.group_name ?? "").ThenBy(r => r.order_index))
            {
                var item = AddNavBarItem(nbgReports, null, report);
                if (!string.IsNullOrEmpty(report.group_name))
                    item.Caption = string.Format("[{0}] {1}", report.group_name, report.name);
            }
            if (nbgReports.ItemLinks.Count > 0)
                ReportNavItem_LinkClicked(navBarControl1, new NavBarLinkEventArgs(nbgReports.ItemLinks[0]));
        }

        /// <summary>
        /// A link of the report; the report joins the list's own reports, so that the list, built
        /// again, keeps it.
        /// </summary>
        private NavBarItem AddNavBarItem(NavBarGroup group, Image image, ReportData report)
        {
            if (_currentReportSource != null && !_currentReportSource.Contains(report))
                _currentReportSource.Add(report);
            var item = new NavBarItem(report.name) { Tag = report, SmallImage = image };
            navBarControl1.Items.Add(item);
            group.ItemLinks.Add(item);
            item.LinkClicked += ReportNavItem_LinkClicked;
            item.LinkPressed += (s, e) => MouseClickItem = e.Link.Item;
            return item;
        }

        private void SetSelectedBarItemBackgroundColor(NavBarItem selected)
        {
            foreach (NavBarItemLink link in nbgReports.ItemLinks)
                link.Item.Appearance.BackColor = Color.Empty;
            selected.Appearance.BackColor = Color.LightSkyBlue;
        }

        private void PopulateTreeView(List<ReportStoreData> stores)
        {
            treeList1.DataSource = stores.Select(s => new ReportTreeData { id = s.id, parent_id = -1, Text = Path.GetFileNameWithoutExtension(s.filename), ReportStoreData = s }).ToList();
        }

        /// <summary>
        /// The chosen report, downloaded first when the server holds a newer template.
        /// </summary>
        private void ShowDataWidthVesion(ReportData report)
        {
            if (report == null)
                return;
            downloadListReport(report);
        }

        /// <summary>
        /// Shows the report in the viewer with the module's data; a designable report is read from
        /// its local template.
        /// </summary>
        private void ShowReport(ReportData report)
        {
            if (report == null)
                return;
            var xtraReport = report.is_designable && File.Exists(report.LocalUrl) ? XtraReport.FromFile(report.LocalUrl, true) : new XtraReport();
            xtraReport.Name = report.name;
            xtraReport.DataSource = reportData;
            xtraReport.CreateDocument();
            documentViewer.DocumentSource = xtraReport;
            Text = string.Format("{0} - {1}", CydeTo.Localization.CommonWords.Report, report.name);
        }

        private void bsReport_UpdateCompleted(ReportData report)
        {
            ShowReport(report);
        }

        /// <summary>
        /// Adds to urlList the sub-report templates that the template names (ReportSourceUrl) and that
        /// are missing beside it, or all of them when forced.
        /// </summary>
        private void UpdateSubreport(string fileFullName, List<string> urlList, string dir, bool force)
        {
            var baseUrl = _selectReportData != null && !string.IsNullOrEmpty(_selectReportData.file_url) ? _selectReportData.file_url.Substring(0, _selectReportData.file_url.LastIndexOf('/') + 1) : "";
            foreach (Match match in Regex.Matches(File.ReadAllText(fileFullName), "ReportSourceUrl=\"([^\"]+)\""))
            {
                var name = Path.GetFileName(match.Groups[1].Value);
                if (force || !File.Exists(Path.Combine(dir, name)))
                    urlList.Add(baseUrl + name);
            }
        }

        private ReportType GetCurrentReportType()
        {
            var name = _selectReportData != null ? _selectReportData.name ?? "" : "";
            if (name.Contains("图纸"))
                return ReportType.DrawingBill;
            if (name.Contains("报价"))
                return ReportType.QuoteBill;
            return _reportType;
        }

        /// <summary>
        /// The whole document as one picture, its pages one under another.
        /// </summary>
        private Image GetReportPreviewImage(XtraReport report)
        {
            var pages = Enumerable.Range(0, Math.Max(1, report.Pages.Count)).Select(i => ExportPage(report, i)).ToList();
            var image = new Bitmap(pages.Max(p => p.Width), pages.Sum(p => p.Height));
            using (var g = Graphics.FromImage(image))
            {
                int y = 0;
                foreach (var page in pages)
                {
                    g.DrawImage(page, 0, y, page.Width, page.Height);
                    y += page.Height;
                }
            }
            return image;
        }

        /// <summary>
        /// Each order with the picture of its own page: the n-th order has the n-th page.
        /// </summary>
        private List<KeyValuePair<CCOrderData, Image>> GetPreviewImages(XtraReport report, List<CCOrderData> orders)
        {
            return orders.Select((o, i) => new KeyValuePair<CCOrderData, Image>(o, ExportPage(report, i))).ToList();
        }

        private static Image ExportPage(XtraReport report, int pageIndex)
        {
            using (var stream = new MemoryStream())
            {
                report.ExportToImage(stream, new ImageExportOptions { Format = ImageFormat.Png, PageRange = (pageIndex + 1).ToString() });
                stream.Position = 0;
                return new Bitmap(Image.FromStream(stream));
            }
        }

        private static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH)
        {
            var b = new Bitmap(newW, newH);
            using (var g = Graphics.FromImage(b))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return b;
        }

        /// <summary>
        /// A brand of the menu becomes the program's brand; the report is shown again with it.
        /// </summary>
        private void barbuttonitem_Click(object sender, ItemClickEventArgs e)
        {
            var brand = e.Item.Tag as CustomerPinPai;
            if (brand == null)
                return;
            Program.Brand = brand.image;
            Program.Brand_Name = brand.name;
            ShowReport(_selectReportData);
        }

        /// <summary>
        /// Loads the report library before its tree is filled.
        /// </summary>
        private class ReportStoreClient
        {
            public Task LoadData(bool forceLoad, NavBarGroup group)
            {
                return new ReportStoreHelper().LoadData(forceLoad);
            }
        }
    }
}
