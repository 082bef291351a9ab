using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DesignCenter.Finance
{
    /// <summary>
    /// A dialog that lists rows in a grid, with the columns it names, and an OK button under it.
    /// </summary>
    public class GridDlg : XtraForm
    {
        protected readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        protected readonly GridView gridView = new GridView();
        protected readonly SimpleButton sbOK = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom };

        public GridDlg(string caption, bool editable, params string[] columns)
        {
            Text = caption;
            Size = new System.Drawing.Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = editable;
            // Each column is "field:caption".
            foreach (var column in columns)
            {
                var parts = column.Split(':');
                gridView.Columns.Add(new GridColumn { FieldName = parts[0], Caption = parts[1], Visible = true });
            }
            sbOK.Click += (s, e) => OnOK();
            Controls.Add(gridControl);
            Controls.Add(sbOK);
        }

        /// <summary>
        /// The rows listed.
        /// </summary>
        public object DataSource
        {
            get { return gridControl.DataSource; }
            set { gridControl.DataSource = value; }
        }

        /// <summary>
        /// The row chosen.
        /// </summary>
        public object FocusedRow => gridView.GetFocusedRow();

        protected virtual void OnOK()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
