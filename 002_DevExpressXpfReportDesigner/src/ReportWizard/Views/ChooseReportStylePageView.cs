/*
 * Backs the wizard page for choosing one of five report styles through radio buttons and shows a
 * font preview for the checked style. The ReportStyleId property maps between style ids and
 * buttons through a dictionary filled in the constructor. The Checked handler reads that property
 * to pick which preview data to show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Windows.Markup;
using System.Collections.Generic;
using DevExpress.Xpf.Editors;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
	public partial class ChooseReportStylePageView : UserControl, IChooseReportStylePageView {
		/// <summary>
		/// Holds one radio button per style id; the getter and setter of ReportStyleId depend on it
		/// being filled.
		/// </summary>
		readonly Dictionary<ReportStyleId, RadioButton> styleButtons;
		public ReportStyleId ReportStyleId {
			get {
				// Scans the buttons and returns the key of the first checked one; if none is
				// checked it throws instead of returning a default.
				foreach(KeyValuePair<ReportStyleId, RadioButton> button in styleButtons)
					if(button.Value.IsChecked == true)
						return button.Key;
				throw new Exception("Unexpected behavior: none of the style is selected.");
				}
			// Indexing throws KeyNotFoundException for an id that is not among the five added in
			// the constructor.
			set { styleButtons[value].IsChecked = true; }
			}
		public ChooseReportStylePageView() {
			InitializeComponent();
			// Filled only after InitializeComponent, since the button fields are assigned there.
			styleButtons = new Dictionary<ReportStyleId, RadioButton>();
			styleButtons.Add(ReportStyleId.Bold, boldStyleButton);
			styleButtons.Add(ReportStyleId.Casual, casualStyleButton);
			styleButtons.Add(ReportStyleId.Compact, compactStyleButton);
			styleButtons.Add(ReportStyleId.Corporate, corporateStyleButton);
			styleButtons.Add(ReportStyleId.Formal, formalStyleButton);
			}
		/// <summary>
		/// Each case builds preview data from three font settings, each given as family, size,
		/// style, weight and brush. For example, Corporate uses 20-point bold italic Times New
		/// Roman, then 11-point bold italic Times New Roman, then 8-point regular Arial.
		/// </summary>
		void StyleRadioButton_Checked(object sender, RoutedEventArgs e) {
			switch(ReportStyleId) {
				case ReportStyleId.Bold:
					// Color.FromArgb takes alpha, red, green and blue bytes, and every brush here
					// has alpha 0xFF, so all are fully opaque.
					reportStylePresenter.Content = new ReportStylePreviewData("Times New Roman", 20, FontStyles.Normal, FontWeights.Bold, new SolidColorBrush(Color.FromArgb(0xFF, 0x80, 0x00, 0x00)),
						"Arial", 10, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x80, 0x00, 0x00)),
						"Times New Roman", 10, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)));
					break;
				case ReportStyleId.Casual:
					reportStylePresenter.Content = new ReportStylePreviewData("Tahoma", 24, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x80, 0x80)),
						"Arial", 10, FontStyles.Normal, FontWeights.Bold, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)),
						"Arial", 10, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)));
					break;
				case ReportStyleId.Compact:
					reportStylePresenter.Content = new ReportStylePreviewData("Times New Roman", 21, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)),
						"Times New Roman", 10, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)),
						"Arial", 9, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)));
					break;
				case ReportStyleId.Corporate:
					reportStylePresenter.Content = new ReportStylePreviewData("Times New Roman", 20, FontStyles.Italic, FontWeights.Bold, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x80)),
						"Times New Roman", 11, FontStyles.Italic, FontWeights.Bold, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x80)),
						"Arial", 8, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)));
					break;
				case ReportStyleId.Formal:
					reportStylePresenter.Content = new ReportStylePreviewData("Times New Roman", 24, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)),
						"Times New Roman", 10, FontStyles.Normal, FontWeights.Bold, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)),
						"Times New Roman", 18, FontStyles.Normal, FontWeights.Normal, new SolidColorBrush(Color.FromArgb(0xFF, 0x00, 0x00, 0x00)));
					break;
				default:
					throw new ArgumentNullException();
				}
			}
		}
	}
