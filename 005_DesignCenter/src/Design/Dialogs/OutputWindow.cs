/*
 * Shows the computed profile, hardware and glass rows in three tabs when the form loads, with rows
 * added by hand appended to the first two. A cell edit, possible only with EditMode, marks the
 * window edited and raises the matching list-changed event with that tab's list. Continuing raises
 * OnContinueSave with true when nothing was edited and false once anything was. Going back closes
 * with Cancel and raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Output
{
    /// <summary>
    /// The bill of materials of the frames on the canvas, shown for a check before an order is
    /// saved: its profiles, hardware and glass, with the rows added by hand. Continuing the save
    /// raises OnContinueSave, telling whether the lists must be built again (they must not once
    /// they were edited here).
    /// </summary>
    public class OutputWindow : XtraForm
    {
        public enum ViewType
        {
            Check,
        }

        private readonly List<Frame> _frames;
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private bool _edited;

        /// <summary>
        /// EditMode, the mapper and the hand-made lists are read when the pages are built on load,
        /// so they must be set before the form is shown.
        /// </summary>
        public bool EditMode { get; set; }
        public OrderOutitemMapper OutitemMapper { get; set; }
        public OrderInfoControlData orderInfo { get; set; }
        public List<OutitemAddonData> _outitemAddonListByArtificial;
        public List<OutitemBomData> _outitemBomListByArtificial;

        public event Action<List<OutitemBomData>> OnBomListChanged;
        public event Action<List<OutitemAddonData>> OnAddonListChanged;
        public event Action<List<OutitemGlassData>> OnGlassListChanged;
        public event Action<bool> OnContinueSave;

        public OutputWindow(List<Frame> frames, double area, ViewType viewType)
        {
            _frames = frames;
            // The area shows with at most two decimals, so 3.5 shows as 3.5 and 4 as 4.
            Text = string.Format("材料清单检查（{0} 樘，面积 {1:0.##}）", frames.Count, area);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 600);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "返回修改", DialogResult = DialogResult.Cancel, AutoSize = true };
            var save = new Button { Text = "继续保存", DialogResult = DialogResult.OK, AutoSize = true };
            save.Click += (s, e) => OnContinueSave?.Invoke(!_edited);
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(save);
            Controls.Add(_tabs);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a mapper, a new OrderOutitemMapper is used, and Join copes with any of its
            // lists being null.
            var mapper = OutitemMapper ?? new OrderOutitemMapper();
            // The lambdas read the events only when a cell changes, so handlers added after
            // loading are still called.
            AddPage("型材", Join(mapper.OutitemBomList, _outitemBomListByArtificial), list => OnBomListChanged?.Invoke(list));
            AddPage("五金", Join(mapper.OutitemAddonList, _outitemAddonListByArtificial), list => OnAddonListChanged?.Invoke(list));
            AddPage("玻璃", Join(mapper.OutitemGlassList, null), list => OnGlassListChanged?.Invoke(list));
        }

        private static List<T> Join<T>(List<T> computed, List<T> byHand)
        {
            // Computed rows come first, followed by the hand rows that Contains does not find
            // among them: computed [a, b] with hand rows [b, c] gives [a, b, c]. A null computed
            // list keeps all hand rows, and two nulls give an empty list. The result is a new
            // list, so the events hand on this joined list, not the mapper's list.
            return (computed ?? new List<T>()).Concat((byHand ?? new List<T>()).Where(p => computed == null || !computed.Contains(p))).ToList();
        }

        private void AddPage<T>(string caption, List<T> rows, Action<List<T>> changed)
        {
            // Rows can't be added here, so edits change only the cell values of existing row
            // objects, which are shared with the source lists.
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = !EditMode, AllowUserToAddRows = false, DataSource = new BindingSource { DataSource = rows } };
            grid.CellValueChanged += (s, e) =>
            {
                _edited = true;
                changed(rows);
            };
            var page = new TabPage(caption);
            page.Controls.Add(grid);
            _tabs.TabPages.Add(page);
        }
    }
}
