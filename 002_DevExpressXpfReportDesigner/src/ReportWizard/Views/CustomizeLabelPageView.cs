/*
 * A wizard page for label layout. It fills the paper-size list from PaperKindViewInfo items and
 * exposes label width, height, horizontal and vertical pitch, side and top margins, and the
 * selected paper kind as properties backed by editor controls. The view keeps no values of its
 * own, so each read reflects the editor's current content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    public partial class CustomizeLabelPageView : UserControl, ICustomizeLabelPageView {
        public CustomizeLabelPageView() {
            InitializeComponent();
        }
        public void FillPageSizeList(IEnumerable<PaperKindViewInfo> paperKinds) {
            // Only replaces the list items; the selected entry is set separately through
            // SelectedPaperKindId.
            paperKindList.ItemsSource = paperKinds;
        }
        
        /// <summary>
        /// The getter converts the editor value to float, while the setter
        /// stores the float as given. The other size and pitch properties follow the same pattern.
        /// </summary>
        public float Height {
            get { return Convert.ToSingle(heightEdit.EditValue); }
            set { heightEdit.EditValue = value; }
        }
        public float HorizontalPitch {
            get { return Convert.ToSingle(horizontalPitchEdit.EditValue); }
            set { horizontalPitchEdit.EditValue = value; }
        }
        public int SelectedPaperKindId {
            get { return (int)paperKindList.EditValue; }
            set { paperKindList.EditValue = value; }
        }
        public int SideMargin {
            // Unlike the float properties, this uses a direct (int) unboxing cast rather than
            // Convert, so the editor must hold a boxed int. The same holds for TopMargin and
            // SelectedPaperKindId.
            get { return (int)sideMarginEdit.EditValue; }
            set { sideMarginEdit.EditValue = value; }
        }
        public int TopMargin {
            get { return (int)topMarginEdit.EditValue; }
            set { topMarginEdit.EditValue = value; }
        }
        public float VerticalPitch {
            get { return Convert.ToSingle(verticalPitchEdit.EditValue); }
            set { verticalPitchEdit.EditValue = value; }
        }
        public float Width {
            get { return Convert.ToSingle(widthEdit.EditValue); }
            set { widthEdit.EditValue = value; }
        }
    }
}
