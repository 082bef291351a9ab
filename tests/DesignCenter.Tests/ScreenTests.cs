using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.ProductManagement;
using DesignCenter.SystemConfiguration;
using DevExpress.XtraEditors;
using Xunit;

[Collection("main server")]
public class ScreenTests
{
    public ScreenTests()
    {
        // The screens' awaits go on without a message loop here.
        System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    internal static async Task SignIn()
    {
        if (CydeTo.Program.CurrentUserEntity == null)
            CydeTo.Program.CurrentUserEntity = await UserEntity.Load("admin");
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    internal static void Click(object owner, string handler)
    {
        owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
    }

    [Fact]
    public async Task PrivilegeActionSetDlgSavesARolesRights()
    {
        await SignIn();
        using (var dlg = new PrivilegeActionSetDlg())
        {
            Field<ComboBoxEdit>(dlg, "rg_role").Text = "经销商";
            await dlg.SetData(await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>("api/Role/GetPrivilegeActionByRole?rolename=经销商"));
            Field<System.Windows.Forms.CheckedListBox>(dlg, "clbc_order").SetItemChecked(0, true);
            await dlg.SaveRolePrivilege();
        }
        var rights = await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>("api/Role/GetPrivilegeActionByRole?rolename=经销商");
        Assert.Contains(rights, p => p.Name == "cc订单列表--->添加订单");
        Assert.Contains(rights, p => p.Name == "报表设计");
    }

    [Fact]
    public async Task AddFogOrderFormatDlgBuildsAFormat()
    {
        await SignIn();
        await new OrderFormatDataHelper().LoadData();
        var created = new TaskCompletionSource<OrderFormatData>();
        using (var dlg = new AddFogOrderFormatDlg())
        {
            dlg.OnCreateFormatCompleted += (format, table) => created.SetResult(format);
            Field<TextEdit>(dlg, "textEditName").Text = "Glass";
            Click(dlg, "sbAdd_Click");
            Click(dlg, "sbAdd_Click");
            var rows = (DataTable)Field<DevExpress.XtraGrid.GridControl>(dlg, "gridControl1").DataSource;
            rows.Rows[0]["Value"] = "Clear";
            rows.Rows[0]["Price"] = "10";
            rows.Rows[1]["Value"] = "Tinted";
            rows.Rows[1]["Price"] = "20";
            Click(dlg, "sbSave_Click");
            Assert.Same(created.Task, await Task.WhenAny(created.Task, Task.Delay(10000)));
        }
        var stored = (await MyHttpClient.GetAsyncData2<List<OrderFormatData>>("api/OrderForm/Getorder_format")).Last();
        Assert.Equal("Glass", stored.name);
        Assert.Equal("Clear;Tinted", stored.combox_list);
        Assert.Equal("10;20", stored.price_list);
    }
}
