/*
 * A wizard page that lets the user pick between a standard report and a label report. The
 * constructor fills the list box with two items, each pairing a ReportType value with an image and
 * localized text. The ReportType property reads and writes the list box's edit value, cast to
 * ReportType.
 */
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    public partial class ChooseReportTypePageView : UserControl, IChooseReportTypePageView {
        public ReportType ReportType {
            get { return (ReportType)reportTypeListBox.EditValue; }
            set { reportTypeListBox.EditValue = value; }
        }
        public ChooseReportTypePageView() {
            InitializeComponent();
            // Both entries load the same image resource, so only their ReportType value and
            // localized caption tell them apart.
            reportTypeListBox.ItemsSource = new[] {
                new ReportTypeListBoxItem(ReportType.Standard, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner", "Images/Wizard/_ReportType.PNG")), ReportDesignerLocalizer.GetString(ReportDesignerStringId.ReportWizard_ReportTypeStandard)),
                new ReportTypeListBoxItem(ReportType.Label,    new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner", "Images/Wizard/_ReportType.PNG")), ReportDesignerLocalizer.GetString(ReportDesignerStringId.ReportWizard_ReportTypeLabel))
            };
        }
    }

    /// <summary>
    /// One list entry: the report type it selects, its image and its caption, all fixed when it is
    /// constructed.
    /// </summary>
    public class ReportTypeListBoxItem {
        public ReportType ReportType { get; private set; }
        public System.Windows.Media.ImageSource Image { get; private set; }
        public string Text { get; private set; }

        public ReportTypeListBoxItem(ReportType reportType, System.Windows.Media.ImageSource image, string text) {
            this.ReportType = reportType;
            this.Image = image;
            this.Text = text;
        }
    }
}
