/*
 * Edits an order's profile rows and hardware rows in two grids on separate tabs, each grid bound
 * to its own copy of the list given. Once a grid has bound, its color text column is swapped for a
 * drop-down of the order's colours plus the colours already in those rows. OK raises
 * EditItemCompleted with snapshots of both lists, including rows added or deleted in the grids,
 * and Cancel closes without raising it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    /// <summary>
    /// The hand-made split of an order whose solution is still on trial: its profile and
    /// hardware rows are edited in two lists, the colours of the order offered for each row.
    /// Confirming hands both lists on through EditItemCompleted.
    /// </summary>
    public class OutitemBomManual : XtraForm
    {
        public event Action<Tuple<List<OutitemBomData>, List<OutitemAddonData>>> EditItemCompleted;

        public OutitemBomManual(List<OutitemBomData> boms, List<OutitemAddonData> addons, List<string> colors)
        {
            Text = "人工拆单";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(960, 560);
            // The new lists keep added and deleted rows out of the caller's lists. The row objects
            // are shared, though, so a cell edit changes the caller's row at once, even if the
            // dialog is then cancelled.
            var bomList = new BindingSource { DataSource = new List<OutitemBomData>(boms) };
            var addonList = new BindingSource { DataSource = new List<OutitemAddonData>(addons) };
            var tabs = new TabControl { Dock = DockStyle.Fill };
            // Each row's own colour is offered too, because a combo cell whose value is not among
            // its items raises the grid's DataError. The sequence is lazy and is read only when
            // the column is built.
            tabs.TabPages.Add(CreatePage("型材", bomList, colors.Concat(boms.Select(b => b.color))));
            tabs.TabPages.Add(CreatePage("五金", addonList, colors.Concat(addons.Select(a => a.color))));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, AutoSize = true };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, AutoSize = true };
            ok.Click += (s, e) => EditItemCompleted?.Invoke(Tuple.Create(((List<OutitemBomData>)bomList.DataSource).ToList(), ((List<OutitemAddonData>)addonList.DataSource).ToList()));
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(tabs);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        private static TabPage CreatePage(string caption, BindingSource rows, IEnumerable<string> colors)
        {
            var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
            grid.DataBindingComplete += (s, e) =>
            {
                var column = grid.Columns["color"];
                // DataBindingComplete can fire more than once, so a color column that is already a
                // combo is left alone. A row type without a color property gets no combo.
                if (column == null || column is DataGridViewComboBoxColumn) return;
                var combo = new DataGridViewComboBoxColumn { Name = "color", DataPropertyName = "color", HeaderText = column.HeaderText };
                // Empty names are dropped and repeats merged: order colours 白 and 灰 with row
                // colours 灰 and null give the items 白 and 灰.
                combo.Items.AddRange(colors.Where(c => !string.IsNullOrEmpty(c)).Distinct().ToArray());
                // The combo goes in at the old column's index first, which pushes the old column
                // one place right, and then the old one is removed, so the colour column keeps its
                // position.
                grid.Columns.Insert(column.Index, combo);
                grid.Columns.Remove(column);
            };
            grid.DataSource = rows;
            var page = new TabPage(caption);
            page.Controls.Add(grid);
            return page;
        }
    }
}
