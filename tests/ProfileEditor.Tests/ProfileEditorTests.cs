/*
 * Drives the profile image editor dialog against a running main server without a test message
 * loop: Pump runs Application.DoEvents until a condition holds or 30 s pass, and Field reads
 * private fields by reflection. The first test writes a DXF drawing, imports it, sets its centre
 * with a canvas click and saves, then checks the stored record and drawing over plain HttpClient
 * calls. It also reopens the profile after deleting the local file, so the drawing must come back
 * from the server. The other two tests save existing profiles again and check the item lists kept
 * on the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using CydeTo.Extensions;
using DesignCenter.ProfileTools;
using netDxf;
using netDxf.Entities;
using Newtonsoft.Json.Linq;
using Xunit;

[Collection("main server")]
public class ProfileEditorTests
{
    [Fact]
    public void ImportsADxfProfileAndSavesItWithItsDrawingOnTheMainServer()
    {
        // A closed outline: a 60 wide bottom line from (100, 100), two 40 high sides, and a half
        // circle of radius 30 about (130, 140) that joins the side tops at (160, 140) and (100,
        // 140).
        var drawing = new DxfDocument();
        drawing.AddEntity(new Line(new Vector3(100, 100, 0), new Vector3(160, 100, 0)));
        drawing.AddEntity(new Line(new Vector3(160, 100, 0), new Vector3(160, 140, 0)));
        drawing.AddEntity(new Line(new Vector3(100, 140, 0), new Vector3(100, 100, 0)));
        drawing.AddEntity(new Arc { Center = new Vector3(130, 140, 0), Radius = 30, StartAngle = 0, EndAngle = 180 });
        // A fixed name in the temp folder, overwritten on every run.
        string file = Path.Combine(Path.GetTempPath(), "profile-import.dxf");
        drawing.Save(file);

        string message = null;
        // A Windows Forms timer, so its ticks run only while Pump is handling messages.
        var closeMessages = new Timer { Interval = 200 };
        closeMessages.Tick += (s, e) =>
        {
            // The forms are copied into a list first, because closing one changes
            // Application.OpenForms during the loop.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is ProfileImageEditorDlg)).ToList())
            {
                // A message box's text comes from its private msgbox_text field when it has one,
                // otherwise from the form caption; the last form closed sets the message.
                message = (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string) ?? box.Text;
                box.Close();
            }
        };
        closeMessages.Start();
        using (var dialog = new ProfileImageEditorDlg(null, 7))
        {
            dialog.Show();
            // The bar type lookup has to finish loading before an import and save can use it.
            Pump(() => Field<DevExpress.XtraEditors.TreeListLookUpEdit>(dialog, "tlleBartype").Properties.DataSource != null);
            dialog.ImportCad(file);
            Field<ToolStripButton>(dialog, "toolStripButton2").PerformClick();
            var canvas = Field<Canvas.CanvasCtrl>(dialog, "m_canvas");
            // The point (130, 100) is the midpoint of the bottom line, which the click sets as the
            // profile's centre.
            var center = canvas.ToScreen(new Canvas.UnitPoint(130, 100));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(center.X), (int)Math.Round(center.Y), 0) });
            Field<TextBox>(dialog, "tbCode").Text = "P60";
            Field<TextBox>(dialog, "tbName").Text = "60 frame";
            Field<DevExpress.XtraEditors.TextEdit>(dialog, "teBigFace").Text = "60";
            Field<DevExpress.XtraEditors.SimpleButton>(dialog, "sbOK").PerformClick();
            // Stops waiting when the save succeeds or when a message box was caught and closed.
            Pump(() => dialog.DialogResult == DialogResult.OK || message != null);
            // The caught message text becomes the failure text.
            Assert.True(message == null, message);
        }
        closeMessages.Stop();

        using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18781/") })
        {
            // Single requires exactly one profile stored under code P60.
            var saved = (JObject)JArray.Parse(client.GetStringAsync("api/CCProfile/Getcc_profile?code=P60").Result).Single();
            Assert.Equal("60 frame", (string)saved["name"]);
            Assert.Equal(7, (int)saved["series_id"]);
            var url = (string)saved["content"];
            Assert.EndsWith("profileCad/P60.dxf", url);
            var stored = DxfDocument.Load(new MemoryStream(client.GetByteArrayAsync(url).Result));
            // The drawing is kept with the centre that was set at its origin.
            Assert.Equal(3 + 36, stored.Lines.Count());
            // Relative to the centre (130, 100), the bottom line's start (100, 100) lies at (−30,
            // 0), matched here within 2 units.
            Assert.Contains(stored.Lines, l => Math.Abs(l.StartPoint.X + 30) < 2 && Math.Abs(l.StartPoint.Y) < 2);

            // Opened again, the profile brings its drawing back from the object store.
            var profile = saved.ToObject<ProfileData>();
            // With the local copy gone, the reopened dialog has to load the drawing from the
            // server.
            File.Delete(profile.GetCadFile(ProfileImageEditorModel.CadFolder));
            using (var dialog = new ProfileImageEditorDlg(profile, null))
            {
                dialog.Show();
                var layer = Field<Canvas.IModel>(dialog, "_model").ActiveLayer;
                Pump(() => layer.Objects.OfType<Profile>().Any());
                // The 39 segments match the 3 + 36 lines of the stored drawing.
                Assert.Equal(39, layer.Objects.OfType<Profile>().Single().Segments.Count);
                Assert.Equal("P60", Field<TextBox>(dialog, "tbCode").Text);
            }
        }
    }

    [Fact]
    public void SavingAProfileAgainKeepsOneCopyOfEachItem()
    {
        using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18781/") })
        {
            var profile = JObject.Parse(client.GetStringAsync("api/CCProfile/Getcc_profile/1").Result).ToObject<ProfileData>();
            using (var dialog = new ProfileImageEditorDlg(profile, null))
            {
                dialog.Show();
                Pump(() => Field<DevExpress.XtraEditors.TreeListLookUpEdit>(dialog, "tlleBartype").Properties.DataSource != null);
                Field<DevExpress.XtraEditors.TextEdit>(dialog, "teBigFace").Text = "60";
                Field<DevExpress.XtraEditors.SimpleButton>(dialog, "sbOK").PerformClick();
                Pump(() => dialog.DialogResult == DialogResult.OK);
            }
            var saved = JObject.Parse(client.GetStringAsync("api/CCProfile/Getcc_profile/1").Result);
            // Saving the profile again must leave a single S1 item, not a second copy of it.
            Assert.Equal(new[] { "S1" }, saved["cc_profile_item"].Select(i => (string)i["code"]));
        }
    }

    [Fact]
    public void ABarChosenByItsNameInANewAuxiliaryRowIsSavedWithItsCode()
    {
        using (var client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18781/") })
        {
            var profile = JObject.Parse(client.GetStringAsync("api/CCProfile/Getcc_profile/2").Result).ToObject<ProfileData>();
            // Passing the profile's own series lets the auxiliary bars be offered for that series.
            using (var dialog = new ProfileImageEditorDlg(profile, profile.series_id))
            {
                dialog.Show();
                Pump(() => Field<DevExpress.XtraEditors.TreeListLookUpEdit>(dialog, "tlleBartype").Properties.DataSource != null);
                Field<DevExpress.XtraTab.XtraTabControl>(dialog, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(dialog, "pageAux");
                Field<DevExpress.XtraEditors.SimpleButton>(dialog, "sbAuxAdd").PerformClick();
                var table = Field<DevExpress.XtraGrid.GridControl>(dialog, "gcAuxProfile").Controls.OfType<DataGridView>().Single();
                var cell = table.Rows[0].Cells[0];
                table.CurrentCell = cell;
                // A point 5 pixels inside the cell's top left corner, so the press lands within
                // the cell.
                var at = table.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Location + new System.Drawing.Size(5, 5);
                var press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                // A right click on the focused cell opens no editor; a left click drops down the bars by their names.
                press.Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
                Assert.False(table.IsCurrentCellInEditMode);
                press.Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                var names = (ComboBox)table.EditingControl;
                Assert.Equal(new object[] { "60 frame bar", "45 sash bar" }, names.Items.Cast<object>());
                names.SelectedItem = "45 sash bar";
                table.EndEdit();
                // Choosing by name fills the bound item's code with that bar's code.
                Assert.Equal("B45", ((ProfileItemData)table.Rows[0].DataBoundItem).code);
                Field<DevExpress.XtraEditors.TextEdit>(dialog, "teBigFace").Text = "45";
                Field<DevExpress.XtraEditors.SimpleButton>(dialog, "sbOK").PerformClick();
                Pump(() => dialog.DialogResult == DialogResult.OK);
            }
            var item = JObject.Parse(client.GetStringAsync("api/CCProfile/Getcc_profile/2").Result)["cc_profile_item"].Single();
            // Type key, bar id, code and cost of the saved auxiliary item are compared together as
            // one sequence.
            Assert.Equal(new object[] { ProfileItemData.AuxKey, 2, "B45", 14.0 }, new object[] { (int)item["type_key"], (int)item["ccbarId"], (string)item["code"], (double)item["cost"] });
        }
    }

    private static T Field<T>(object owner, string name)
    {
        // GetField returns null for an unknown name, which then throws here instead of returning a
        // value.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    private static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        // DoEvents lets dialogs, timers and asynchronous loads run on this thread while the
        // condition is polled.
        while (!done() && watch.Elapsed < TimeSpan.FromSeconds(30))
            Application.DoEvents();
        Assert.True(done());
    }
}
