/*
 * Walks the path a user takes to send a contract for WeChat confirmation: open the contract list
 * from the main menu, double-click the HT-001 row, then press the contract's confirm button. It
 * checks the requests that the shared server fixture recorded. The xUnit "main server" collection
 * gives every class in it the same MainServerFixture, and tests in that collection do not run at
 * the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DesignCenter.Order;
using DesignCenter.OrderNavigator.CommonControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

// A contract's confirmation by WeChat, from the contract that the start's Modules menu lists.
[Collection("main server")]
public class ContractConfirmationTests
{
    private readonly MainServerFixture server;

    public ContractConfirmationTests(MainServerFixture server)
    {
        this.server = server;
    }

    [Fact]
    public void AContractIsSentToWeChatSignedAndTheSendIsLogged()
    {
        using (var window = StartAsAUser.Start())
        {
            window.Show();
            ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Contracts").PerformClick();
            var list = window.MdiChildren.SelectMany(f => f.Controls.OfType<OrderGroupListControl>()).Single();
            var rows = StartAsAUser.Field<GridView>(list, "gvMain");
            StartAsAUser.Pump(() => rows.RowCount > 0);
            rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(h => (string)rows.GetRowCellValue(h, "GroupCode") == "HT-001");
            var grid = StartAsAUser.Field<GridControl>(list, "gc_Main").Controls.OfType<DataGridView>().Single();
            // OnDoubleClick is protected, so reflection calls it on the grid's inner DataGridView,
            // which opens the contract of the focused row.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
            var contract = window.MdiChildren.OfType<OrderGroupDlg>().Single();
            // The button is pressed only after the dialog's group has loaded at least one order.
            StartAsAUser.Pump(() => contract.CurrentGroup?.Orders?.Count > 0);

            // The button as the contract's tool bars show it.
            StartAsAUser.ClickToolBarItem(contract, "微信确认");
            StartAsAUser.Pump(() => server.Received("statsLogger").Any(r => r.Body.Contains("\"send_wechat_confirm\"")));

            // The log follows the WeChat service's answer to the contract's signed request.
            var sent = server.Received("wechat").Single();
            Assert.Equal("POST /api/cc/template-message-confirm-order", sent.ToString());
            // The body must begin with the open contract group's id and a timestamp and must carry
            // a sign field; the sign's value is not checked.
            Assert.StartsWith("fog_id=" + contract.CurrentGroup.id + "&timestamp=", sent.Body);
            Assert.Contains("&sign=", sent.Body);
        }
    }
}
