/*
 * Loads this resource dictionary once into a static instance and returns its ribbon controller
 * data template by key. The private constructor means no other instance is made.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner {
    public partial class ReportDesignerRibbonControllerResources : ResourceDictionary {
        static readonly ReportDesignerRibbonControllerResources instance = new ReportDesignerRibbonControllerResources();

        public static DataTemplate Template {
            get { return (DataTemplate)instance["reportDesignerRibbonControllerTemplate"]; }
        }

        ReportDesignerRibbonControllerResources() {
            InitializeComponent();
        }
    }
}
