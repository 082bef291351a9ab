using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.UiTools;
using DesignCenter;
using DesignCenter.GlassTools;
using DevExpress.XtraEditors;
using Xunit;
using static StartAsAUser;

// The dialogs of the Modules menu that read the master data the start loads, without loading it.
[Collection("main server")]
public class MasterDataTests
{
    // Opens the dialog of the Modules menu and does step in it at each tick until it is closed; the
    // messages shown meanwhile are read and closed.
    private static List<string> Open<T>(MainWindow window, string entry, Action<T> step) where T : Form
    {
        var messages = new List<string>();
        window.Show();
        using (var steps = new Timer { Interval = 100 })
        {
            steps.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
                Application.OpenForms.OfType<T>().ToList().ForEach(step);
            };
            steps.Start();
            ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
        }
        return messages;
    }

    [Fact]
    public void BrandsForBurdenListTheSeriesOfTheProductTypesAndSaveTheCheckedBrands()
    {
        using (var window = StartAsAUser.Start())
        {
            List<string> tree = null;
            var messages = Open<BrandForBurdenDlg>(window, "Brands for burden", dlg =>
            {
                var rows = Field<DataTable>(dlg, "dt")?.Rows.Cast<DataRow>().ToList();
                // Saved: the notice is up.
                if (Application.OpenForms.OfType<XWidgets.XAlertControl>().Any(a => a.Owner == dlg))
                    dlg.Close();
                if (rows == null || tree != null)
                    return;
                tree = rows.Select(r => (int)r["pid"] + " " + r["name"]).ToList();
                rows.First(r => (int)r["id"] == -1)["2"] = 1;
                Field<SimpleButton>(dlg, "sbOK").PerformClick();
            });
            Assert.DoesNotContain(messages, m => m.Contains("失败")); // no failure shown
            // The product types with their series under them.
            Assert.Equal(new[] { "0 平开窗", "0 推拉窗", "1 60系列", "2 70系列", "1 型材库" }, tree);
            Assert.Equal("60系列", Stored<ProductSeriesData>("api/CCProductSeries/Getcc_product_series?brand_id=2").Single().name);
        }
    }

    [Fact]
    public void ANewGlassIsSaved()
    {
        using (var window = StartAsAUser.Start())
        {
            var messages = Open<GlassEditorDlg>(window, "New glass", dlg =>
            {
                var category = Field<ComboBoxEdit>(dlg, "cbCatelog");
                if (category.SelectedItem != null)
                    return;
                category.SelectedIndex = 0;
                Field<TextEdit>(dlg, "tbName").Text = "6mm clear";
                Field<TextEdit>(dlg, "tbSpec").Text = "6";
                Field<SimpleButton>(dlg, "sbOK").PerformClick();
            });
            Assert.DoesNotContain(messages, m => m.Contains("失败")); // no failure shown
            Assert.Contains(Stored<GlassData>("api/CCGlass/Getcc_glass"), g => g.name == "6mm clear" && g.spec == "6");
        }
    }
}
