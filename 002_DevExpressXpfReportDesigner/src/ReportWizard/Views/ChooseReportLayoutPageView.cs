/*
 * Backs the wizard page for picking a report layout, page orientation and field-width adjustment,
 * exposing each as a property over the page's controls. The layouts offered depend on
 * IsGroupedReport: grouped reports get five stepped, outline and align-left layouts, and other
 * reports get columnar, tabular and justified.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using DevExpress.Data.XtraReports;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
	/// <summary>
	/// Immutable list entry pairing a ReportLayout value with its preview image and caption text.
	/// </summary>
	public class ReportLayoutListBoxItem {
		public ReportLayout ReportLayout { get; private set; }
		public ImageSource Image { get; private set; }
		public string Text { get; private set; }
		public ReportLayoutListBoxItem(ReportLayout reportLayout, ImageSource image, string text) {
			ReportLayout = reportLayout;
			Image = image;
			Text = text;
			}
		}
	public partial class ChooseReportLayoutPageView : UserControl, IChooseReportLayoutPageView {
		bool isGroupedReport;
		public ChooseReportLayoutPageView() {
			InitializeComponent();
			// Runs after InitializeComponent because it needs reportLayoutListBox; isGroupedReport
			// is still false here, so the three ungrouped layouts are shown first.
			UpdateLayoutListItemSource();
			}
		public bool IsGroupedReport {
			get { return isGroupedReport; }
			// Every assignment, even of an unchanged value, rebuilds the layout list.
			set { isGroupedReport = value; UpdateLayoutListItemSource(); }
			}
		public bool AdjustFieldWidth {
			// IsChecked is a nullable bool, so comparing it with true maps both unchecked and
			// indeterminate to false.
			get { return adjustFieldWidthButton.IsChecked == true; }
			set { adjustFieldWidthButton.IsChecked = value; }
			}
		public ReportLayout ReportLayout {
			// Unboxes EditValue directly, so it expects a ReportLayout value to be selected.
			get { return (ReportLayout)reportLayoutListBox.EditValue; }
			set { reportLayoutListBox.EditValue = value; }
			}
		public bool Portrait {
			get { return portraitButton.IsChecked == true; }
			// False is applied by checking the landscape button rather than clearing the portrait
			// one.
			set { if(value) portraitButton.IsChecked = true; else landscapeButton.IsChecked = true; }
			}
		void UpdateLayoutListItemSource() {
			// Creates new BitmapImage objects on each call, loading each preview from a URI that
			// UriHelper.GetUri builds from the assembly name and an image path.
			reportLayoutListBox.ItemsSource = IsGroupedReport ? new[] {
				new ReportLayoutListBoxItem(ReportLayout.Stepped, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Stepped.png")), "Stepped"),
				new ReportLayoutListBoxItem(ReportLayout.Outline1, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Outline1.png")), "Outline1"),
				new ReportLayoutListBoxItem(ReportLayout.Outline2, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Outline2.png")), "Outline2"),
				new ReportLayoutListBoxItem(ReportLayout.AlignLeft1, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/AlignLeft1.png")), "AlignLeft1"),
				new ReportLayoutListBoxItem(ReportLayout.AlignLeft2, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/AlignLeft2.png")), "AlignLeft2")
			} : new[] {
				new ReportLayoutListBoxItem(ReportLayout.Columnar, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Columnar.png")), "Columnar"),
				new ReportLayoutListBoxItem(ReportLayout.Tabular, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Tabular.png")), "Tabular"),
				new ReportLayoutListBoxItem(ReportLayout.Justified, new BitmapImage(UriHelper.GetUri("DevExpress.Xpf.ReportDesigner",  "Images/Wizard/Justefied.png")), "Justified")
			};
			}
		}
	}
