using System;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DesignCenter.Order
{
    /// <summary>
    /// The design templates; a double-click imports the one chosen.
    /// </summary>
    public class DesignLibraryDlg : XtraForm
    {
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();

        public event Action<DesignData> OnDesignImported;

        public DesignLibraryDlg()
        {
            gridView.GridControl = gridControl;
            gridControl.MainView = gridView;
            gridView.OptionsBehavior.Editable = false;
            gridView.Columns.Add(new GridColumn { FieldName = "name", Caption = "名称", Visible = true });
            gridView.DoubleClick += (s, e) => Import();
            Controls.Add(gridControl);
            ClientSize = new System.Drawing.Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "图库";
            Load += async (s, e) =>
            {
                await new DesignDataHelper().LoadData();
                gridControl.DataSource = DesignDataHelper.Designs;
            };
        }

        /// <summary>
        /// True when the templates are opened to be edited rather than chosen.
        /// </summary>
        public bool EditMode { get; set; }

        public void Import()
        {
            if (gridView.GetFocusedRow() is DesignData design)
                OnDesignImported?.Invoke(design);
        }
    }
}
