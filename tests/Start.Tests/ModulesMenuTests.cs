/*
 * Drives the program from its start through the first menu of the main window as a user would,
 * then reads back over HTTP what the local server stored. InMenu starts the program, clicks the
 * menu entry and runs a 100 ms timer. On each tick the timer asks the next step whether its dialog
 * is ready, and a ready step's action is posted to the window, so the steps run strictly in order.
 * Step, ChooseFile, Pick and AddAndPick build or perform those steps. Field, Start and Stored come
 * from StartAsAUser through the using static import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DesignCenter;
using Newtonsoft.Json.Linq;
using Xunit;
using static StartAsAUser;

/// <summary>
/// The screens that the main window's Modules menu opens, each tried as a user does from the start.
/// </summary>
[Collection("main server")]
public class ModulesMenuTests
{
    /// <summary>
    /// One client is shared by all tests; the relative paths in the tests resolve against this
    /// local address and port.
    /// </summary>
    private static readonly HttpClient Server = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18781/") };

    /// <summary>
    /// Imports a triangle from a DXF file as a new profile of series 2, checks its stored name,
    /// series and drawing, then opens it twice more from the profile list, once changing it and
    /// once only reopening it.
    /// </summary>
    [Fact]
    public void ANewProfileOfTheChosenSeriesIsImportedFromADxfSavedWithItsNameAndOpenedAgainToBeChanged()
    {
        // The fixed temporary path is overwritten on every run.
        string file = Path.Combine(Path.GetTempPath(), "profile-menu.dxf");
        // The three lines close a triangle with corners (0,0), (60,0) and (60,40), in drawing
        // units.
        var drawing = new netDxf.DxfDocument();
        drawing.AddEntity(new netDxf.Entities.Line(new netDxf.Vector3(0, 0, 0), new netDxf.Vector3(60, 0, 0)));
        drawing.AddEntity(new netDxf.Entities.Line(new netDxf.Vector3(60, 0, 0), new netDxf.Vector3(60, 40, 0)));
        drawing.AddEntity(new netDxf.Entities.Line(new netDxf.Vector3(60, 40, 0), new netDxf.Vector3(0, 0, 0)));
        drawing.Save(file);

        // The steps wait in turn for a series list with rows, the editor once its bar type lookup
        // has data, a file dialog, and then the editor again.
        InMenu("New profile",
            Step<DesignCenter.Finance.GridDlg>(f => Rows(f) > 0, f =>
            {
                // Pick focuses the row whose record has id 2 and presses the list dialog's only
                // SimpleButton.
                Pick<ProductSeriesData>(f, r => r.id == 2);
            }),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => Field<TreeListLookUpEdit>(d, "tlleBartype").Properties.DataSource != null, d =>
            {
                // The assertions below expect lookup value 1 to save the name "60 frame bar".
                Field<SearchLookUpEdit>(d, "lueName").EditValue = 1;
                Field<TextEdit>(d, "teBigFace").Text = "60";
                // The next step, ChooseFile, waits for a form with an Open button, which this
                // click is expected to open.
                Field<ToolStripButton>(d, "tsbCad").PerformClick();
            }),
            ChooseFile(file),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => true, d =>
            {
                // OnMouseDown is protected, so it is invoked by reflection. Unit point (30,0), the
                // middle of the first line, is turned into screen pixels and rounded.
                Field<ToolStripButton>(d, "toolStripButton2").PerformClick();
                var canvas = Field<Canvas.CanvasCtrl>(d, "m_canvas");
                var center = canvas.ToScreen(new Canvas.UnitPoint(30, 0));
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(center.X), (int)Math.Round(center.Y), 0) });
                // After OK the editor is expected to close; InMenu fails if any dialog is still
                // open when its time runs out.
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }));

        // The code B60 is not typed by the test, so the editor must produce it; Single also fails
        // if a profile with that code was stored twice.
        var saved = (JObject)JArray.Parse(Server.GetStringAsync("api/CCProfile/Getcc_profile?code=B60").Result).Single();
        Assert.Equal("60 frame bar", (string)saved["name"]);
        Assert.Equal(2, (int)saved["series_id"]);
        // The record's content field is a server path; the bytes fetched from it are read back as
        // a DXF document.
        var stored = netDxf.DxfDocument.Load(new MemoryStream(Server.GetByteArrayAsync((string)saved["content"]).Result));
        // The line that started at (0,0) is expected near (-30,0), which is where it lands if the
        // clicked point (30,0) becomes the drawing's origin; a tolerance of 1 covers rounding to
        // pixels.
        Assert.Contains(stored.Lines, l => Math.Abs(l.StartPoint.X + 30) < 1 && Math.Abs(l.StartPoint.Y) < 1);

        // Chosen again among the stored profiles, it opens with its fields and its section from the store,
        // and its change and new name are kept on its id.
        File.Delete(CydeTo.Extensions.ProfileCadExtension.GetCadFile(new ProfileData { code = "B60" }, Canvas.MyDrawTools.ProfileImageEditorModel.CadFolder));
        // Captured inside the dialog so the assertion can run after InMenu returns. The CAD file
        // was deleted just before, so the value must come from the store.
        string bigFace = null;
        InMenu("Profiles",
            Step<DesignCenter.Finance.GridDlg>(f => Rows(f) > 0, f =>
            {
                // The id read from the server picks this test's profile even when other profiles
                // are listed.
                Pick<ProfileData>(f, r => r.id == (int)saved["id"]);
            }),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => Field<Canvas.IModel>(d, "_model").ActiveLayer.Objects.OfType<Canvas.MyDrawTools.Profile>().Any(), d =>
            {
                // Read before it is overwritten, to prove the stored big face of 60 was loaded
                // into the field.
                bigFace = Field<TextEdit>(d, "teBigFace").Text;
                Field<TextEdit>(d, "teBigFace").Text = "65";
                // The assertions below expect lookup value 2 to rename the profile "45 sash bar".
                Field<SearchLookUpEdit>(d, "lueName").EditValue = 2;
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }));
        // The profile is fetched again by id, so the change must update the same record rather
        // than add one.
        Assert.Equal("60", bigFace);
        var changed = JObject.Parse(Server.GetStringAsync("api/CCProfile/Getcc_profile/" + saved["id"]).Result);
        Assert.Equal(65, (double)changed["big_face"]);
        Assert.Equal("45 sash bar", (string)changed["name"]);

        // Started again, the program opens the changed profile with its section still.
        File.Delete(CydeTo.Extensions.ProfileCadExtension.GetCadFile(new ProfileData { code = "B60" }, Canvas.MyDrawTools.ProfileImageEditorModel.CadFolder));
        // This pass changes nothing. It only waits for a Profile object on the canvas, which can
        // only come from the store because the CAD file was deleted again, and then closes the
        // editor.
        InMenu("Profiles",
            Step<DesignCenter.Finance.GridDlg>(f => Rows(f) > 0, f => Pick<ProfileData>(f, r => r.id == (int)saved["id"])),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => Field<Canvas.IModel>(d, "_model").ActiveLayer.Objects.OfType<Canvas.MyDrawTools.Profile>().Any(), d => d.Close()));
    }

    /// <summary>
    /// Builds a composite profile from one main and one joined profile chosen by name, checks the
    /// stored items, then reopens it and reads both grids.
    /// </summary>
    [Fact]
    public void ACompositeProfileIsSavedWithItsMainAndJoinedProfilesPickedByNameAndOpenedAgainWithThem()
    {
        InMenu("New profile",
            Step<DesignCenter.Finance.GridDlg>(f => Rows(f) > 0, f => Pick<ProductSeriesData>(f, r => r.id == 1)),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => Field<TreeListLookUpEdit>(d, "tlleBartype").Properties.DataSource != null, d =>
            {
                // tbCode is a plain TextBox, unlike the DevExpress editors around it, so its Text
                // is set directly.
                Field<TextBox>(d, "tbCode").Text = "V5C";
                Field<TextEdit>(d, "teBigFace").Text = "65";
                // The value is set on the inner ComboBox that the ComboBoxEdit holds, by its item
                // text.
                Field<ComboBoxEdit>(d, "cbeBridgeCutType").Controls.OfType<ComboBox>().Single().SelectedItem = "组合料";
                // The component page is selected first so that its groups and grids are shown
                // before rows are added to them.
                Field<DevExpress.XtraTab.XtraTabControl>(d, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(d, "pageCompoment");
                AddAndPick(d, "groupControlMain", "gcComponentMain", "60框");
                AddAndPick(d, "groupControlAux", "gcComponentAux", "80中梃");
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }));

        // Each stored item is joined as type key, linked profile id, code, name and main flag. For
        // example, "51 801 K60 60框 True" is the main item, picked by the name 60框.
        var saved = (JObject)JArray.Parse(Server.GetStringAsync("api/CCProfile/Getcc_profile?code=V5C").Result).Single();
        Assert.Equal(new[] { "51 801 K60 60框 True", "52 102 M80 80中梃 False" },
            saved["cc_profile_item"].Select(i => string.Join(" ", i["type_key"], i["linked_profile_id"], i["code"], i["name"], i["is_main_material"])));

        // Codes are collected inside the dialog and compared after InMenu returns.
        var shown = new List<string>();
        InMenu("Profiles",
            Step<DesignCenter.Finance.GridDlg>(f => Rows(f) > 0, f => Pick<ProfileData>(f, r => r.id == (int)saved["id"])),
            Step<DesignCenter.ProfileTools.ProfileImageEditorDlg>(d => Field<GridView>(d, "gvComponentAux").RowCount > 0, d =>
            {
                // The readiness check waits for the aux grid to have a row, since that grid is the
                // one filled last.
                shown.Add(((ProfileItemData)Field<GridView>(d, "gvComponentMain").GetRow(0)).code);
                shown.Add(((ProfileItemData)Field<GridView>(d, "gvComponentAux").GetRow(0)).code);
                d.Close();
            }));
        Assert.Equal(new[] { "K60", "M80" }, shown);
    }

    /// <summary>
    /// Saves an order format with two values, White and Oak, where Oak has a price of 30 and a
    /// picture, then checks how the lists are stored.
    /// </summary>
    [Fact]
    public void ANewOrderFormatIsSavedWithTwoValuesOneWithAPicture()
    {
        // An empty 8×6 bitmap is saved as a PNG to serve as the uploaded picture.
        string picture = Path.Combine(Path.GetTempPath(), "format-value.png");
        using (var image = new System.Drawing.Bitmap(8, 6))
            image.Save(picture, System.Drawing.Imaging.ImageFormat.Png);

        InMenu("New order format",
            Step<DesignCenter.ProductManagement.AddFogOrderFormatDlg>(d => true, d =>
            {
                Field<TextEdit>(d, "textEditName").Text = "Frame colour";
                // Two clicks add rows 0 and 1, which the next lines fill by their handles.
                Field<SimpleButton>(d, "sbAdd").PerformClick();
                Field<SimpleButton>(d, "sbAdd").PerformClick();
                var values = Field<GridView>(d, "gridView1");
                values.SetRowCellValue(0, values.Columns.ColumnByFieldName("Value"), "White");
                values.SetRowCellValue(1, values.Columns.ColumnByFieldName("Value"), "Oak");
                values.SetRowCellValue(1, values.Columns.ColumnByFieldName("Price"), "30");
                // The grid's cells are reached through the DataGridView inside gridControl1.
                var grid = Field<GridControl>(d, "gridControl1").Controls.OfType<DataGridView>().Single();
                var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "image").Index;
                // The image cell of row 1 is made current, and the protected OnCellMouseClick is
                // invoked on it by reflection. The following ChooseFile step expects this click to
                // open a file dialog.
                grid.CurrentCell = grid.Rows[1].Cells[column];
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, 1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            }),
            ChooseFile(picture),
            Step<DesignCenter.ProductManagement.AddFogOrderFormatDlg>(d => !string.IsNullOrEmpty(Field<GridView>(d, "gridView1").GetDataRow(1)["thumb_url"] as string), d =>
                Field<SimpleButton>(d, "sbSave").PerformClick()));

        // The format is found by its label; Single fails if the label was stored more than once.
        var format = JArray.Parse(Server.GetStringAsync("api/OrderForm/Getorder_format?label=Frame colour").Result).Single();
        // Values are stored joined by ';' in row order.
        Assert.Equal("White;Oak", (string)format["combox_list"]);
        // White has no price, so the list starts with an empty entry: ";30".
        Assert.Equal(";30", (string)format["price_list"]);
        // Pictures are joined by '|'. Entry 0 is empty because White has none, and entry 1 is the
        // server path of Oak's upload.
        var pictures = ((string)format["thumb_url"]).Split('|');
        Assert.Equal("", pictures[0]);
        // The first four bytes of the fetched file must be the PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, Server.GetByteArrayAsync(pictures[1]).Result.Take(4));
    }

    /// <summary>
    /// Adds three values, copies the last two and pastes them, then checks that the stored lists
    /// hold five rows in order.
    /// </summary>
    [Fact]
    public void CopiedOrderFormatValuesArePastedAsNewRowsAndSaved()
    {
        InMenu("New order format",
            Step<DesignCenter.ProductManagement.AddFogOrderFormatDlg>(d => true, d =>
            {
                Field<TextEdit>(d, "textEditName").Text = "Pasted colour";
                var values = Field<GridView>(d, "gridView1");
                // The field order in each line below follows these column names. For example,
                // "Red||10||" gives Value Red and Price 10, and leaves English, Condition and Note
                // empty.
                var names = new[] { "Value", "ValueEnglish", "Price", "Condition", "Note" };
                foreach (var line in new[] { "Red||10||", "Blue|BlueEn|20|W>1000|dark", "Green|GreenEn|30|H<900|light" })
                {
                    // Each added row is the last data row, so DataRowCount - 1 is the row that
                    // gets filled.
                    Field<SimpleButton>(d, "sbAdd").PerformClick();
                    var fields = line.Split('|');
                    for (int i = 0; i < names.Length; i++)
                        values.SetRowCellValue(values.DataRowCount - 1, values.Columns.ColumnByFieldName(names[i]), fields[i]);
                }
                // Blue and Green selected, copied and pasted.
                var grid = Field<GridControl>(d, "gridControl1").Controls.OfType<DataGridView>().Single();
                // Rows 1 and 2, Blue and Green, are the only ones selected before copying.
                grid.ClearSelection();
                grid.Rows[1].Selected = grid.Rows[2].Selected = true;
                Field<SimpleButton>(d, "sbCopy").PerformClick();
                Field<SimpleButton>(d, "sbPaste").PerformClick();
                Field<SimpleButton>(d, "sbSave").PerformClick();
            }));

        // The pasted copies come after the three originals: Red, Blue, Green, Blue, Green.
        var format = JArray.Parse(Server.GetStringAsync("api/OrderForm/Getorder_format?label=Pasted colour").Result).Single();
        Assert.Equal("Red;Blue;Green;Blue;Green", (string)format["combox_list"]);
        // Red has no English value, so each list with an empty first field starts with its
        // separator.
        Assert.Equal(";BlueEn;GreenEn;BlueEn;GreenEn", (string)format["combox_english"]);
        Assert.Equal("10;20;30;20;30", (string)format["price_list"]);
        Assert.Equal("|W>1000|H<900|W>1000|H<900", (string)format["condition_list"]);
        Assert.Equal("|dark|light|dark|light", (string)format["note_list"]);
    }

    /// <summary>
    /// Adds a price line to a design template from the design library, checks the total and the
    /// error text, then reopens the template and changes the line's price.
    /// </summary>
    [Fact]
    public void ATemplatesPriceLinesAreSavedFromTheDesignLibraryAndChangedWhenOpenedAgain()
    {
        // The template is created over HTTP first, so the library lists it; its id is read from
        // the response.
        var template = JObject.Parse(Server.PostAsync("api/CCDesign/Postcc_design", new StringContent("{\"name\":\"Library W\"}", System.Text.Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result);
        string priceError = null;

        InMenu("Design library",
            Step<DesignCenter.Order.DesignLibraryDlg>(d => Rows(d) > 0, d =>
            {
                // The library dialog uses the same Pick as the list dialogs: its only GridControl
                // and its only SimpleButton.
                Pick<DesignData>(d, r => r.id == (int)template["id"]);
            }),
            Step<DesignCenter.Money.OutitemMoneyDlg>(d => true, d =>
            {
                // Adds the row that the next lines fill as row 0.
                Field<SimpleButton>(d, "sbAdd").PerformClick();
                var lines = Field<GridView>(d, "gridView");
                lines.FocusedRowHandle = 0;
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("name"), "Handle");
                // A price that is no number, and a discount typed wrong, are reported on the dialog.
                Field<TextBox>(d, "textBoxDiscount").Text = "abc";
                // Setting NaN as the price is expected to set the label's error text, which is
                // read at once, before a valid price replaces it.
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("price"), double.NaN);
                priceError = Field<Label>(d, "labelInfo").Text;
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("price"), 20);
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("quantity"), 3);
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("discount"), 8);
                // The typed discount of 9 is expected back when the template is opened again.
                Field<TextBox>(d, "textBoxDiscount").Text = "9";
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }),
            Step<DesignCenter.Order.DesignLibraryDlg>(d => Application.OpenForms.OfType<DesignCenter.Money.OutitemMoneyDlg>().Count() == 0, d => d.Close()));

        var saved = JObject.Parse(Server.GetStringAsync("api/CCDesign/Getcc_design/" + template["id"]).Result);
        // 48 equals 20 × 3 × 0.8: the line's discount of 8 is taken as 0.8, as the tip asserted
        // further down shows.
        Assert.Equal(48, (double)saved["money_sum"], 3);
        Assert.Equal("单价输入格式错误,请输入一个数或算式", priceError);
        // Exactly one line is expected to be stored, named Handle.
        Assert.Equal("Handle", (string)saved["DesignMoneyList"].Single()["name"]);

        // Opened again, the lines show with the stored discount, and a line's new price is saved on it.
        string discount = null;
        // On the second pass the dialog is ready only once its grid shows the one stored line.
        InMenu("Design library",
            Step<DesignCenter.Order.DesignLibraryDlg>(d => Rows(d) > 0, d =>
            {
                Pick<DesignData>(d, r => r.id == (int)template["id"]);
            }),
            Step<DesignCenter.Money.OutitemMoneyDlg>(d => Field<GridView>(d, "gridView").RowCount == 1, d =>
            {
                // Read before anything is changed, to show the stored discount was loaded into the
                // box.
                discount = Field<TextBox>(d, "textBoxDiscount").Text;
                var lines = Field<GridView>(d, "gridView");
                lines.FocusedRowHandle = 0;
                // Only the price changes; quantity 3 and discount 8 stay as stored.
                lines.SetRowCellValue(0, lines.Columns.ColumnByFieldName("price"), 25);
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }),
            Step<DesignCenter.Order.DesignLibraryDlg>(d => Application.OpenForms.OfType<DesignCenter.Money.OutitemMoneyDlg>().Count() == 0, d => d.Close()));

        // The line is fetched by its own id, so the new price must be saved on the existing line.
        Assert.Equal("9", discount);
        var line = JObject.Parse(Server.GetStringAsync("api/CCDesignMoney/Getcc_design_money/" + saved["DesignMoneyList"].Single()["id"]).Result);
        Assert.Equal(25, (double)line["price"]);
        // 60 equals 25 × 3 × 0.8, matching the tip text with two decimals.
        Assert.Equal(60, (double)line["money"], 3);
        Assert.Equal("25.00*3.00*0.80折", (string)line["tip"]);
        Assert.Equal(25, (double)JObject.Parse(Server.GetStringAsync("api/CCDesign/Getcc_design/" + template["id"]).Result)["DesignMoneyList"].Single()["price"]);
    }

    /// <summary>
    /// Ticks a brand for the series 70系列 in the brands dialog, presses OK and checks the brand id
    /// stored on the series.
    /// </summary>
    [Fact]
    public void ABrandTickedForASeriesIsWhatOKPostsForIt()
    {
        // The tree's rows: the product types with their series under them.
        Func<Form, TreeView> tree = d => Field<DevExpress.XtraTreeList.TreeList>(d, "treeList1").Controls.OfType<TreeView>().Single();
        // Finds the child node 70系列 under the top node 推拉窗; it is null until the tree has loaded
        // that node.
        Func<Form, TreeNode> series = d => tree(d).Nodes.Cast<TreeNode>().Where(t => t.Text == "推拉窗").SelectMany(t => t.Nodes.Cast<TreeNode>()).SingleOrDefault(n => n.Text == "70系列");
        // The dialog counts as ready only when the node exists and the tree has five columns, so
        // that the click below lands on the last one.
        InMenu("Brands for burden",
            Step<CydeTo.UiTools.BrandForBurdenDlg>(d => series(d) != null && Field<DevExpress.XtraTreeList.TreeList>(d, "treeList1").Columns.Count == 5, d =>
            {
                // A click on the series' row in the last column, the brand North Profiles (id 3), ticks it.
                var row = series(d);
                // OnNodeMouseClick is protected, so it is invoked by reflection. The x is 4 pixels
                // inside the tree's right edge, and the y is 2 pixels into the row.
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree(d), new object[] { new TreeNodeMouseClickEventArgs(row, MouseButtons.Left, 1, tree(d).ClientSize.Width - 4, row.Bounds.Y + 2) });
                // The next step answers the alert shown after OK by pressing its owner's sbCancel.
                Field<SimpleButton>(d, "sbOK").PerformClick();
            }),
            Step<XWidgets.XAlertControl>(a => true, a => Field<SimpleButton>(a.Owner, "sbCancel").PerformClick()));

        // The brand id is compared as a string, so "3" matches whether the JSON holds a number or
        // a string.
        var stored = JArray.Parse(Server.GetStringAsync("api/CCProductSeries/Getcc_product_series").Result);
        Assert.Equal("3", (string)stored.Single(s => (string)s["name"] == "70系列")["brand_id"]);
    }

    /// <summary>
    /// Copies solution 1 from the product series tree and checks that the copy has its profiles
    /// while the source's cached items keep their ids.
    /// </summary>
    [Fact]
    public void ACopiedSolutionTakesTheSourcesProfilesAndLeavesTheSourcesItemsAsTheyWere()
    {
        // 复制方案 from the tree's menu on 60系列's solution (id 1), once the tree is loaded.
        Func<Action> copy = () =>
        {
            // Until the module's tree view is open, the step returns null and the timer asks again
            // on the next tick.
            var view = Application.OpenForms.OfType<MainWindow>().Single().MdiChildren.SelectMany(f => f.Controls.OfType<CydeTo.ProductSeriesTreeView>()).SingleOrDefault();
            var tree = view == null ? null : Field<DevExpress.XtraTreeList.TreeList>(view, "treeList");
            // A null tree or a missing node also returns null, so the click waits until solution 1
            // is in the tree.
            var node = tree?.AllNodes().FirstOrDefault(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.ProfileSolution?.id == 1);
            return node == null ? null : (Action)(() =>
            {
                tree.FocusedNode = node;
                // The bar item's protected OnClick is invoked by reflection with the item
                // captioned 复制方案, after the node has been focused.
                typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<DevExpress.XtraBars.BarManager>(view, "barManager").Items.Cast<DevExpress.XtraBars.BarItem>().Single(i => i.Caption == "复制方案"), new object[] { null });
            });
        };
        // Unlike copy, this uses Single, because it only runs after the module is open.
        Func<bool> copied = () =>
        {
            var view = Application.OpenForms.OfType<MainWindow>().Single().MdiChildren.SelectMany(f => f.Controls.OfType<CydeTo.ProductSeriesTreeView>()).Single();
            var tree = Field<DevExpress.XtraTreeList.TreeList>(view, "treeList");
            return tree.AllNodes().Any(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.ProfileSolution?.solution_name == "复制的方案");
        };
        // The steps are the copy, OK on the message box that follows it, the name in the
        // CopySolution dialog, and a final wait that does nothing once the tree shows the copy.
        InMenu("Product series",
            copy,
            () => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").Select(f => (Action)(() => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK").PerformClick())).FirstOrDefault(),
            Step<CydeTo.CopySolution>(d => true, d =>
            {
                // The name given here is how the copy is found in the tree and on the server.
                Field<TextEdit>(d, "teName").Text = "复制的方案";
                // The dialog's only SimpleButton confirms the copy.
                d.Controls.OfType<SimpleButton>().Single().PerformClick();
            }),
            // Done once the tree, loaded again, shows the copy: no load of it is left to come back after the test.
            () => copied() ? (Action)(() => { }) : null);

        // Single fails if an earlier run left a solution with the same name.
        var made = JArray.Parse(Server.GetStringAsync("api/CCProfileSolution/Getcc_profile_solution").Result).Single(s => (string)s["solution_name"] == "复制的方案");
        // The copy must belong to series 1 and list profiles 1 and 2 in order.
        Assert.Equal(new[] { 1, 1, 2 }, new[] { (int)made["product_series_id"], (int)made["cc_profile_solution_item"][0]["profile_id"], (int)made["cc_profile_solution_item"][1]["profile_id"] });
        // Each of the source's cached items is flattened to its id and solution id, so { 1, 1, 2,
        // 1 } means items 1 and 2 still belong to solution 1.
        Assert.Equal(new int?[] { 1, 1, 2, 1 }, ProfileSolutionHelper.ProfileSolutionDatas.Single(s => s.id == 1).cc_profile_solution_item.SelectMany(i => new[] { i.id, i.profile_solution_id }));
    }

    /// <summary>
    /// Pays contract HT-001 twice from the contract list. In between, order 2 is changed on the
    /// server, and the test checks that the second payment shows what the first one stored.
    /// </summary>
    [Fact]
    public void ASecondPaymentFromTheContractListStartsFromWhatTheFirstStored()
    {
        // 付款 from the list's right-click menu on HT-001, once the list is loaded and no payment is open.
        Func<Action> pay = () =>
        {
            // The list control is looked for in the main window's MDI children and is null until
            // the module is open.
            var list = Application.OpenForms.OfType<MainWindow>().Single().MdiChildren.SelectMany(f => f.Controls.OfType<DesignCenter.OrderNavigator.CommonControl.OrderGroupListControl>()).SingleOrDefault();
            var rows = list == null ? null : Field<GridView>(list, "gvMain");
            // This returns null while the list is missing or empty, or while a payment dialog is
            // open, so the second payment waits for the first to close.
            return rows == null || rows.RowCount == 0 || Application.OpenForms.OfType<DesignCenter.Finance.FinanceDlg>().Any() ? null : (Action)(() =>
            {
                // First fails if HT-001 is not among the rows.
                rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(h => (string)rows.GetRowCellValue(h, "GroupCode") == "HT-001");
                // 付款 is clicked on the grid's context menu, without the menu being shown.
                Field<GridControl>(list, "gc_Main").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "付款").PerformClick();
            });
        };
        // Returns the row handle of the order with this code; Single fails if the code is missing
        // or listed twice.
        Func<Form, string, int> order = (d, code) => Enumerable.Range(0, Rows(d)).Single(h => (string)Grid(d).GetRowCellValue(h, "order_code") == code);
        object money = null, discount = null;
        // The steps are the first payment, a server change once that dialog has closed, and the
        // second payment.
        InMenu("Contracts",
            pay,
            Step<DesignCenter.Finance.FinanceDlg>(d => Rows(d) == 2, d =>
            {
                // Cell values are typed as text, as a user would enter them.
                Grid(d).SetRowCellValue(order(d, "DD-001"), "discount", "9.5");
                Grid(d).SetRowCellValue(order(d, "DD-002"), "money_sum", "1800");
                Grid(d).SetRowCellValue(order(d, "DD-002"), "discount", "9");
                // The payment dialog's only SimpleButton stores the payment.
                d.Controls.OfType<SimpleButton>().Single().PerformClick();
            }),
            // Meanwhile the order's money is changed elsewhere; the list still holds what the payment stored.
            () => Application.OpenForms.OfType<DesignCenter.Finance.FinanceDlg>().Any() ? null : (Action)(() =>
                Server.PutAsync("api/Orders/Putorder/2", new StringContent("{\"id\":2,\"money_sum\":1000,\"discount\":10}", System.Text.Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode()),
            pay,
            Step<DesignCenter.Finance.FinanceDlg>(d => Rows(d) == 2, d =>
            {
                // These are read from the dialog before anything is changed in it.
                money = Grid(d).GetRowCellValue(order(d, "DD-002"), "money_sum");
                discount = Grid(d).GetRowCellValue(order(d, "DD-002"), "discount");
                Grid(d).SetRowCellValue(order(d, "DD-002"), "discount_note", "cash");
                d.Controls.OfType<SimpleButton>().Single().PerformClick();
            }));

        // The second dialog shows 1800 and 9, the values of the first payment, not the 1000 and 10
        // written in between.
        Assert.Equal(new object[] { 1800.0, 9.0 }, new[] { money, discount });
        var stored = JObject.Parse(Server.GetStringAsync("api/Orders/Getorders/2").Result);
        // The order itself keeps the server's 1000 and 10, with money at 1000, and gets the
        // discount note typed in the second payment.
        Assert.Equal(new[] { 1000.0, 10.0, 1000.0 }, new[] { (double)stored["money_sum"], (double)stored["discount"], (double)stored["money"] });
        Assert.Equal("cash", (string)stored["discount_note"]);
        Assert.Equal(3280, (double)JObject.Parse(Server.GetStringAsync("api/FinanceOrderGroup/Getfinance_order_group/1").Result)["money_sum"], 3);
    }

    // The group's 增加 adds a row, whose 名称 cell drops down the profiles by their names; the one named is chosen.
    private static void AddAndPick(Form dialog, string group, string grid, string name)
    {
        // Only the group's FlowLayoutPanel button with the text 增加 is clicked, which adds the row.
        Field<GroupControl>(dialog, group).Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "增加").PerformClick();
        var table = Field<GridControl>(dialog, grid).Controls.OfType<DataGridView>().Single();
        // The first row's first cell, the name column, is made current and put in edit mode so its
        // combo box exists.
        table.CurrentCell = table.Rows[0].Cells[0];
        // The combo box's item is chosen by its text; EndEdit then commits it to the row.
        table.BeginEdit(true);
        ((ComboBox)table.EditingControl).SelectedItem = name;
        table.EndEdit();
    }

    // A step of a dialog that the menu opens: once the dialog is open and ready, what the user does on it.
    private static Func<Action> Step<T>(Func<T, bool> ready, Action<T> act) where T : Form
    {
        // The returned function is called by InMenu's timer on each tick until it yields an
        // action.
        return () =>
        {
            // The last matching form in OpenForms is the most recently opened, so a second editor
            // of the same type is the one found.
            var dialog = Application.OpenForms.OfType<T>().LastOrDefault();
            // A missing, hidden or not yet ready dialog gives null, and the step is tried again on
            // the next tick.
            return dialog == null || !dialog.Visible || !ready(dialog) ? null : (Action)(() => act(dialog));
        };
    }

    // The file dialog takes the file's path as typed, and opens it.
    private static Func<Action> ChooseFile(string path)
    {
        // Step<Form> matches the last open form of any type, here the one with an Open button.
        return Step<Form>(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open"), dialog =>
        {
            // The file name box is the combo box of exactly type ComboBox with DropDown style; the
            // typed path is then opened.
            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        });
    }

    // From the start, the menu entry is clicked and its steps are taken in turn while its dialogs or its module
    // are open; they must all be taken, with no dialog left open, within a minute.
    private static void InMenu(string entry, params Func<Action>[] steps)
    {
        // The using block disposes the main window when the steps have finished or timed out.
        using (var window = StartAsAUser.Start())
        {
            window.Show();
            // next is the index of the step waiting for its dialog, and also the count of steps
            // already taken.
            int next = 0;
            // Collects the message or title of every dialog that had to be closed after the minute
            // ran out.
            var left = new List<string>();
            var watch = Stopwatch.StartNew();
            // The dialogs opened from here on (a notice of an earlier try may still stand).
            var before = Application.OpenForms.Cast<Form>().ToList();
            // Forms open before this point and MDI children are left out, so only dialogs from
            // this run count as open.
            Func<IEnumerable<Form>> dialogs = () => Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && !f.IsMdiChild).ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A step's dialogs open within it and the next steps are taken there, as the timer goes on
                // once the step is handed to the window.
                var act = next < steps.Length ? steps[next]() : null;
                // next is raised before the action is posted, so a later tick asks the following
                // step and never repeats this one.
                if (act != null)
                {
                    next++;
                    // BeginInvoke lets this tick return. The action runs from the message loop,
                    // and a modal dialog it opens pumps messages, so the timer keeps ticking
                    // inside it.
                    window.BeginInvoke(act);
                }
                // After a minute, every dialog still open is recorded and closed, so a stuck modal
                // loop ends and the asserts can report it.
                if (watch.Elapsed > TimeSpan.FromMinutes(1))
                    foreach (var form in dialogs())
                    {
                        // A message box's private msgbox_text is read when the field exists; any
                        // other form gives its title.
                        left.Add(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string ?? form.Text);
                        form.Close();
                    }
            };
            timer.Start();
            ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == entry).PerformClick();
            // Waiting stops when all steps are taken and no dialog is open, or after 70 seconds,
            // which leaves ten seconds for the forced closing to take effect.
            Pump(() => next == steps.Length && !dialogs().Any() || watch.Elapsed > TimeSpan.FromSeconds(70));
            timer.Stop();
            Assert.Equal(steps.Length, next);
            // Any dialog that had to be closed fails the test with its text.
            Assert.Empty(left);
        }
    }

    /// <summary>
    /// Calls to Pump in this class reach this method rather than the ten-second one from
    /// StartAsAUser, because members of the class are found before those of a using static import.
    /// It has no limit of its own and relies on done for one.
    /// </summary>
    private static void Pump(Func<bool> done)
    {
        while (!done())
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    // The dialog's row that fits, focused in its grid, and the dialog's button pressed.
    private static void Pick<TRow>(Form dialog, Func<TRow, bool> fits)
    {
        // Only rows 0 to RowCount - 1 are tried, each cast to TRow. Single fails when no row fits
        // or when more than one does.
        var rows = Grid(dialog);
        rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).Single(h => fits((TRow)rows.GetRow(h)));
        dialog.Controls.OfType<SimpleButton>().Single().PerformClick();
    }

    /// <summary>
    /// The dialog must hold exactly one GridControl directly, and its main view must be a GridView.
    /// </summary>
    private static GridView Grid(Form dialog) => (GridView)dialog.Controls.OfType<GridControl>().Single().MainView;

    /// <summary>
    /// A row count above 0 is what most steps use to tell that the dialog's list has loaded.
    /// </summary>
    private static int Rows(Form dialog) => Grid(dialog).RowCount;
}
