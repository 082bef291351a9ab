/*
 * SetData records the tag and puts it in the title, then fetches the mall's products and binds
 * their items to a single grid.
 */
using System;
using System.Windows.Forms;
using CydeTo.MainFrame;
using CydeTo.Services.CcCenterService;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace CydeTo.Report
{
    /// <summary>
    /// The report mall: the report products the CC centre offers, for the list (tag) it was opened
    /// from.
    /// </summary>
    public class MallReportMain : MdiBaseModule
    {
        private readonly GridControl gcProducts = new GridControl { Dock = DockStyle.Fill };
        private string reportTag;

        public MallReportMain()
        {
            Text = "报表商城";
            gcProducts.MainView = new GridView();
            Controls.Add(gcProducts);
        }

        /// <summary>
        /// The method is async void, so the title changes at once and the grid fills when the reply
        /// comes; a failure shows its message and leaves the grid as it was.
        /// </summary>
        public async void SetData(string tag)
        {
            reportTag = tag;
            Text = string.Format("报表商城 - {0}", tag);
            try
            {
                var products = await CcCenterMallReportService.GetProduct();
                // A null reply clears the grid instead of failing.
                gcProducts.DataSource = products != null ? products.items : null;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
