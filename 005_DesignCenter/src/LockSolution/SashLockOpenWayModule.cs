/*
 * Lets the user pick a product series, hands it to a SashLockOpenWayPanel, and saves the panel's
 * open-way data for that series to the server. A double-click on a panel card opens
 * SashLockSettingDlg for the selected series and that card's open way. Series are loaded only on
 * the module's first show, library series are left out, and setting the lookup's value drives the
 * panel through lueSeries_EditValueChanged.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Canvas.LockSettingTool;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DevExpress.XtraEditors;

namespace DesignCenter.LockSolution
{
    /// <summary>
    /// 系列的开启方式：选一个系列，勾选它用的开启方式并保存；双击一种推拉开启方式设定它的锁点
    /// </summary>
    public class SashLockOpenWayModule : MdiBaseModule
    {
        private GridLookUpEdit lueSeries;
        private SimpleButton sbSave;
        private SashLockOpenWayPanel sashLockOpenWayPanel1;

        public SashLockOpenWayModule()
        {
            InitializeComponent();
            sashLockOpenWayPanel1.SystemMode = true;
            sashLockOpenWayPanel1.SashCardViewDoubleClicked += sashLockOpenWayPanel1_SashCardViewDoubleClicked;
        }

        /// <summary>
        /// Null when nothing is selected; both the save and the double-click handlers check this
        /// before doing anything.
        /// </summary>
        private ProductSeriesData SelectedSeries
        {
            get { return lueSeries.GetSelectedDataRow() as ProductSeriesData; }
        }

        public override async void ShowModule(bool firstShow, object data)
        {
            if (!firstShow) return;
            await new ProductSeriesHelper().LoadData();
            lueSeries.Properties.DataSource = (ProductSeriesHelper.ProductSeries ?? new System.Collections.Generic.List<ProductSeriesData>()).Where(s => !s.is_library).ToList();
            // Selects the first series by id, which fires EditValueChanged and so fills the panel;
            // with no series the value is null and nothing is selected.
            lueSeries.EditValue = ((System.Collections.Generic.List<ProductSeriesData>)lueSeries.Properties.DataSource).Select(s => (int?)s.id).FirstOrDefault();
        }

        private void lueSeries_EditValueChanged(object sender, EventArgs e)
        {
            sashLockOpenWayPanel1.SetProductSeries(SelectedSeries);
        }

        private void sashLockOpenWayPanel1_SashCardViewDoubleClicked(SashLockOpenWayPanel.GroupItem item)
        {
            if (SelectedSeries == null) return;
            using (var dlg = new SashLockSettingDlg(SelectedSeries.id, item.OpenWay))
                dlg.ShowDialog(this);
        }

        /// <summary>
        /// 系列勾选的开启方式替换它原有的
        /// </summary>
        private async void sbSave_Click(object sender, EventArgs e)
        {
            var series = SelectedSeries;
            if (series == null) return;
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    // The panel's whole DataSource is posted with the series id in the query; a
                    // non-success status throws and ends in the failure message below.
                    var response = await client.PostAsJsonAsync("api/CCSashSetting/PostSashSetting?seriesId=" + series.id, sashLockOpenWayPanel1.DataSource);
                    response.EnsureSuccessStatusCode();
                }
                // The shared open-way data is reloaded before the panel is refreshed for the same
                // series.
                await new SashOpenWayHelper().LoadOpenWayData(true);
                sashLockOpenWayPanel1.SetProductSeries(series);
                XtraMessageBox.Show("保存成功", Program.Vendor);
            }
            catch (Exception)
            {
                XtraMessageBox.Show("保存失败", Program.Vendor);
            }
        }

        private void InitializeComponent()
        {
            this.lueSeries = new GridLookUpEdit { Name = "lueSeries", Dock = DockStyle.Left, Width = 240 };
            this.sbSave = new SimpleButton { Name = "sbSave", Text = "保存", Dock = DockStyle.Left };
            this.sashLockOpenWayPanel1 = new SashLockOpenWayPanel { Name = "sashLockOpenWayPanel1", Dock = DockStyle.Fill };
            this.lueSeries.Properties.DisplayMember = "name";
            this.lueSeries.Properties.ValueMember = "id";
            this.lueSeries.EditValueChanged += new EventHandler(this.lueSeries_EditValueChanged);
            this.sbSave.Click += new EventHandler(this.sbSave_Click);
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.AddRange(new Control[] { this.sbSave, this.lueSeries });
            this.Controls.Add(this.sashLockOpenWayPanel1);
            this.Controls.Add(top);
            this.Text = "开启方式";
            this.WindowState = FormWindowState.Maximized;
        }
    }
}
