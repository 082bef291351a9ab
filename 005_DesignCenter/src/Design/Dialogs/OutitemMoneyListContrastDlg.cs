/*
 * Shows two lists of price rows of any type side by side in read-only grids, the saved ones on the
 * left and the new ones on the right. With onlyView, the only button keeps the saved prices.
 * Otherwise a second button raises OnUserNewMoneyCompleted with the new list and closes with
 * DialogResult.OK. The two subclasses only fix the row type, one to order price rows and one to
 * end-user price rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.QuoteTools
{
    /// <summary>
    /// Shows an order's saved price lines beside the newly compiled ones; choosing the new ones
    /// hands them on through OnUserNewMoneyCompleted, closing keeps the saved ones.
    /// </summary>
    public class MoneyListContrastDlg<T> : XtraForm
    {
        public event Action<List<T>> OnUserNewMoneyCompleted;

        public MoneyListContrastDlg(List<T> oldMoneys, List<T> newMoneys, bool onlyView)
        {
            Text = "报价变化";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 420);
            // There are two equal columns. The first row is only as tall as its labels, and the
            // second takes all remaining height for the grids.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(new Label { Text = "原报价", AutoSize = true }, 0, 0);
            layout.Controls.Add(new Label { Text = "新报价", AutoSize = true }, 1, 0);
            // The grids bind to the lists given rather than to copies; being read-only, they leave
            // those lists unchanged.
            layout.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = oldMoneys }, 0, 1);
            layout.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = newMoneys }, 1, 1);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var keep = new Button { Text = "使用原报价", DialogResult = DialogResult.Cancel, AutoSize = true };
            buttons.Controls.Add(keep);
            if (!onlyView)
            {
                var use = new Button { Text = "使用新报价", DialogResult = DialogResult.OK, AutoSize = true };
                // The very list passed in as newMoneys is handed on, not a copy.
                use.Click += (s, e) => OnUserNewMoneyCompleted?.Invoke(newMoneys);
                buttons.Controls.Add(use);
            }
            Controls.Add(layout);
            Controls.Add(buttons);
            // Escape and closing the window both count as keeping the saved prices, since only the
            // use button raises the event.
            CancelButton = keep;
        }
    }

    public class OutitemMoneyListContrastDlg : MoneyListContrastDlg<OutitemMoneyData>
    {
        public OutitemMoneyListContrastDlg(List<OutitemMoneyData> oldMoneys, List<OutitemMoneyData> newMoneys, bool onlyView)
            : base(oldMoneys, newMoneys, onlyView)
        {
        }
    }

    public class OutitemMoneyEndUserListContrastDlg : MoneyListContrastDlg<OutitemMoneyEndUserData>
    {
        public OutitemMoneyEndUserListContrastDlg(List<OutitemMoneyEndUserData> oldMoneys, List<OutitemMoneyEndUserData> newMoneys, bool onlyView)
            : base(oldMoneys, newMoneys, onlyView)
        {
        }
    }
}
