using System;
using System.Collections.Generic;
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
                // Two items taken by the items grid's new item row; the first is deleted again.
                var items = Field<DevExpress.XtraGrid.GridControl>(dlg, "gcAuxProfile");
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(dlg, "gvAuxProfile");
                foreach (var name in new[] { "Spare", "Spacer" })
                {
                    items.Controls.OfType<Button>().Single().PerformClick();
                    view.SetRowCellValue(view.FocusedRowHandle, view.Columns.ColumnByFieldName("name"), name);
                }
                view.FocusedRowHandle = 0;
                dlg.GetType().GetMethod("deleteGlassItemBut_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
                Field<SimpleButton>(dlg, "sbOK").PerformClick();
            });
            Assert.DoesNotContain(messages, m => m.Contains("失败")); // no failure shown
            var glass = Stored<GlassData>("api/CCGlass/Getcc_glass").Single(g => g.name == "6mm clear" && g.spec == "6");
            Assert.Equal("Spacer", glass.cc_glass_items.Single().name);
        }
    }
}
