using System;
using System.Windows.Forms;

namespace DesignCenter.OrderNavigator.CommonControl
{
    /// <summary>
    /// The pager under a list: shows the page and the page count, and raises PageChanged when the
    /// user turns a page.
    /// </summary>
    public class PagingControl : FlowLayoutPanel
    {
        private readonly Label lblPage = new Label { AutoSize = true, Margin = new Padding(6) };
        private int total;

        public event Action PageChanged;

        public PagingControl()
        {
            Height = 30;
            var prev = new Button { Text = "<", Width = 30 };
            var next = new Button { Text = ">", Width = 30 };
            prev.Click += (s, e) => Turn(PageIndex - 1);
            next.Click += (s, e) => Turn(PageIndex + 1);
            Controls.AddRange(new Control[] { prev, lblPage, next });
            SetPageControl(0, 0);
        }

        public int PageIndex { get; set; }

        public int PageSize { get; set; } = 50;

        public int PageCount => Math.Max(1, (total + PageSize - 1) / PageSize);

        /// <summary>
        /// Shows the page (from 0) of the rows' total.
        /// </summary>
        public void SetPageControl(int pageIndex, int totalRows)
        {
            PageIndex = pageIndex;
            total = totalRows;
            lblPage.Text = string.Format("{0} / {1} ({2})", pageIndex + 1, PageCount, totalRows);
        }

        private void Turn(int pageIndex)
        {
            if (pageIndex < 0 || pageIndex >= PageCount)
                return;
            PageIndex = pageIndex;
            PageChanged?.Invoke();
        }
    }
}
