/*
 * Code-behind for a line control editor whose view model is its DataContext; ViewModel is null
 * when DataContext holds another type.
 */
using System.Windows.Controls;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public partial class LineControlEditor : UserControl {
        public LineControlEditorViewModel ViewModel {
            get { return DataContext as LineControlEditorViewModel; }
            set { DataContext = value; }
        }
        public LineControlEditor() {
            InitializeComponent();
        }
    }
}
