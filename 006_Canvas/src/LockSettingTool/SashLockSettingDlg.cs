/*
 * Edits lock-point settings for one series and sliding open way. A one-object DataModel holds a
 * SashSetting drawn on the canvas, settings are fetched from the server at start-up, and saving
 * posts whatever the setting currently reports. The clone button passes the same settings, the
 * first leaf type and a chosen target open way to CloneToDlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Canvas.LockSettingTool.Dto;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace Canvas.LockSettingTool
{
    /// <summary>
    /// 一种推拉开启方式在一个系列里的锁点设定：画布上点中锁点改它的五金，保存，复制到别的系列的一种开启方式
    /// </summary>
    public class SashLockSettingDlg : XtraForm, ICanvasOwner
    {
        private readonly int _seriesId;
        private readonly string _openWay;
        private readonly SashSetting _setting = new SashSetting { SashSettingMode = SashSettingMode.Usage, Color = System.Drawing.Color.Black, Width = 1 };
        private SashSettingCanvas canvas;
        private ComboBoxEdit cbCloneOpenWay;
        private SimpleButton sbSave;
        private SimpleButton sbClone;
        private SimpleButton sbClose;

        public SashLockSettingDlg(int seriesId, string openWay)
        {
            _seriesId = seriesId;
            _openWay = openWay;
            // The model must hold the setting before InitializeComponent builds the canvas on it.
            // The canvas must exist before SetSashOpenWay's repaint callback can run.
            var model = new DataModel();
            model.AddObject(model.ActiveLayer, _setting);
            InitializeComponent(model);
            _setting.SetSashOpenWay(openWay, () => canvas.DoInvalidate(true));
            // 复制的目标：扇数相同的开启方式
            var leafCount = openWay.Split('_')[0];
            // The leaf count is the text before the first '_', so only open ways sharing that
            // prefix are offered.
            var openWays = new[] { SashOpenWayHelper.OneLeaf, SashOpenWayHelper.TwoLeaf, SashOpenWayHelper.ThreeLeaf, SashOpenWayHelper.FourLeaf,
                SashOpenWayHelper.FiveLeaf, SashOpenWayHelper.SixLeaf, SashOpenWayHelper.SevenLeaf, SashOpenWayHelper.EightLeaf }.SelectMany(w => w);
            cbCloneOpenWay.Properties.Items.AddRange(openWays.Where(p => p.Split('_')[0] == leafCount).ToArray());
            cbCloneOpenWay.EditValue = openWay;
            // Not awaited: the constructor returns and the form can show before the settings
            // arrive.
            LoadSettings();
        }

        public void SetPositionInfo(UnitPoint unitpos)
        {
        }

        public void SetSnapInfo(ISnapPoint snap)
        {
        }

        private async void LoadSettings()
        {
            // 各系列的锁具：复制到别的系列时加上它缺的
            await DataLoaderFactory.Instance.GetLoader<CCLockSolutionItem>().Load();
            var settings = await MyHttpClient.GetAsyncData2<List<CCLockSolutionSettingData>>(string.Format("api/CCLockSolutionSetting/Getcc_lock_solution_setting?series_id={0}&openway={1}", _seriesId, _openWay));
            // A null response is treated as no saved settings.
            _setting.SashLockModels.SetLockSolutionModule(settings ?? new List<CCLockSolutionSettingData>());
            canvas.DoInvalidate(true);
        }

        private List<CCLockSolutionSettingData> Settings
        {
            // Rebuilt from the lock models on every read, so save and clone send the current
            // edits.
            get { return _setting.SashLockModels.GetLockSolutionSettings(_openWay, _seriesId); }
        }

        private async void sbSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient())
                {
                    // Any exception, including a non-success status raised by
                    // EnsureSuccessStatusCode, ends in the failure message.
                    var response = await client.PostAsJsonAsync(string.Format("api/CCLockSolutionSetting/PostLockSolutionSetting?seriesId={0}&openWay={1}", _seriesId, _openWay), Settings);
                    response.EnsureSuccessStatusCode();
                }
                XtraMessageBox.Show("保存成功", Program.Vendor);
            }
            catch (Exception)
            {
                XtraMessageBox.Show("保存失败", Program.Vendor);
            }
        }

        private void sbClone_Click(object sender, EventArgs e)
        {
            // With no lock models, the leaf type passed is its type's default.
            using (var dlg = new CloneToDlg(Settings, _setting.SashLockModels.Select(m => m.LeafType).FirstOrDefault(), cbCloneOpenWay.Text))
                dlg.ShowDialog(this);
        }

        private void InitializeComponent(IModel model)
        {
            this.canvas = new SashSettingCanvas(this, model) { Dock = DockStyle.Fill, Name = "canvas" };
            this.cbCloneOpenWay = new ComboBoxEdit { Name = "cbCloneOpenWay", Dock = DockStyle.Right, Width = 260 };
            this.sbSave = new SimpleButton { Name = "sbSave", Text = "保存", Dock = DockStyle.Left };
            this.sbClone = new SimpleButton { Name = "sbClone", Text = "复制到", Dock = DockStyle.Right };
            this.sbClose = new SimpleButton { Name = "sbClose", Text = "关闭", Dock = DockStyle.Left, DialogResult = DialogResult.Cancel };
            this.sbSave.Click += new EventHandler(this.sbSave_Click);
            this.sbClone.Click += new EventHandler(this.sbClone_Click);
            // 锁点图画在原点四周
            this.Shown += (s, e) => this.canvas.SetCenter(new UnitPoint(0, 0));
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            bottom.Controls.AddRange(new Control[] { this.sbClose, this.sbSave, this.sbClone, this.cbCloneOpenWay });
            this.Controls.Add(this.canvas);
            this.Controls.Add(bottom);
            this.CancelButton = this.sbClose;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "锁点设置 " + _openWay;
        }
    }
}
