/*
 * Lets the user edit, in a grid, the handles of one sash lock point, one row per HandlePosition.
 * The constructor first completes the model's Handles list with a blank handle for each missing
 * position, taking the model's Anchor. The grid is then bound straight to that same list, so grid
 * edits change the model in place. On OK, handles without a part in use get their default part,
 * OnSaveComplete receives the same model object, and the form closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Canvas.LockSettingTool
{
    /// <summary>
    /// 一个锁点位的五金：每个位置(室内、室外…)的默认五金和以逗号分隔的备选五金
    /// </summary>
    public class SingleSashAddonSettingDlg : XtraForm
    {
        private readonly SashLockModel _model;
        private readonly List<Handle> _handles;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton sbOK;

        public event Action<SashLockModel> OnSaveComplete;

        public SingleSashAddonSettingDlg(SashLockModel model)
        {
            _model = model;
            // A null list is replaced on the model itself, so the blank handles added below stay
            // with the model after the dialog closes.
            _model.Handles = _model.Handles ?? new List<Handle>();
            // Every position gets a row, so a slot with no handle yet can be filled here.
            foreach (HandlePosition position in Enum.GetValues(typeof(HandlePosition)))
                if (!_model.Handles.Any(h => h.Position == position))
                    _model.Handles.Add(new Handle { Anchor = _model.Anchor, Position = position });
            _handles = _model.Handles;
            InitializeComponent();
            // Binding happens after InitializeComponent has created the grid, and the grid edits
            // the model's own list.
            gridControl1.DataSource = _handles;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            // The part in use starts out as the default part.
            _handles.Where(h => h.DefaultAddonId > 0 && !(h.ActualAddonId > 0)).ToList().ForEach(h => h.ActualAddonId = h.DefaultAddonId);
            // A handle whose ActualAddonId is already above zero keeps its part; subscribers get
            // the edited model.
            OnSaveComplete?.Invoke(_model);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The title reads _model, so this must run after _model is set, as the constructor does; a
        /// LeafIndex of 0 shows as 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.sbOK = new SimpleButton();
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridView1.GridControl = this.gridControl1;
            this.sbOK.Text = "确定";
            this.sbOK.Dock = DockStyle.Bottom;
            this.sbOK.Click += new EventHandler(this.sbOK_Click);
            this.ClientSize = new System.Drawing.Size(480, 240);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.sbOK);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = _model.Anchor.ToString() + " " + (_model.LeafIndex + 1);
        }
    }
}
