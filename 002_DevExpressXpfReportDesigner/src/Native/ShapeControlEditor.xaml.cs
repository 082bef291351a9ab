/*
 * Editor view for shape settings whose DataContext holds a ShapeControlEditorViewModel, while the
 * stretch combo box gets its two boolean choices in code.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Mvvm;
using System.Windows.Markup;
using Windows = System.Windows;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using System.Linq.Expressions;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	/// <summary>
	/// Interaction logic for ShapeControlEditor.xaml
	/// </summary>
	public partial class ShapeControlEditor : UserControl {
		public ShapeControlEditorViewModel ViewModel {
			// Returns null when the DataContext is missing or is not a
			// ShapeControlEditorViewModel.
			get { return this.DataContext as ShapeControlEditorViewModel; }
			set { this.DataContext = value; }
		}
		public ShapeControlEditor() {
			InitializeComponent();
			// The two choices for the stretch setting: off and on.
			this.stretchValueComboBox.ItemsSource = new bool[] { false, true };
		}
	}
}
