/*
 * A wizard page for summary options. One array of per-column summary options feeds two controls,
 * one listing item names and one holding the option editors. The page also exposes an
 * ignore-null-values check box and a wait indicator.
 */
using System.Windows.Controls;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    public partial class ChooseSummaryOptionsPageView : UserControl, IChooseSummaryOptionsPageView {
        public ChooseSummaryOptionsPageView() {
            InitializeComponent();
        }
        public void FillSummaryOptions(ColumnInfoSummaryOptions[] summaryOptions) {
            this.ItemNamesListBox.ItemsSource = summaryOptions;
            this.summaryOptionsItems.ItemsSource = summaryOptions;
        }
        public bool IgnoreNullValues {
            // An indeterminate (null) check box state reads as false.
            get { return ignoreNullValuesEdit.IsChecked ?? false; }
            set { ignoreNullValuesEdit.IsChecked = value; }
        }
        public void ShowWaitIndicator(bool show) {
            waitIndicator.DeferedVisibility = show;
        }
    }
}
