/*
 * Drives the running program's sash open-way module through its menu, grids and dialogs, then
 * checks what reached the main server. OpenWays opens the module, picks series 2 and waits until
 * its cards show the stored ticks. AnswerMessages keeps a timer closing message boxes and counts
 * them in a static counter. The first test ticks a card and saves it. The second test runs a
 * timer-driven chain of dialog steps while a double-click is in progress, then reads the clone
 * request the server received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas.LockSettingTool;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter;
using DesignCenter.LockSolution;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using Xunit;
using static StartAsAUser;

[Collection("main server")]
public class SashOpenWayTests
{
    /// <summary>
    /// Shared by the collection; the second test reads the requests this server received.
    /// </summary>
    private readonly MainServerFixture server;

    public SashOpenWayTests(MainServerFixture server)
    {
        this.server = server;
    }

    // The main window's open-way module, on the series 70 (id 2) chosen, its 两扇 cards loaded.
    private static SashLockOpenWayModule OpenWays(MainWindow window, out CardView cards, out GridColumn ticked)
    {
        window.Show();
        ((ToolStripMenuItem)window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Sash open ways").PerformClick();
        var module = window.MdiChildren.OfType<SashLockOpenWayModule>().Single();
        var series = Field<GridLookUpEdit>(module, "lueSeries");
        // The series list loads after the module opens, so the edit value is set only once its
        // data source is there.
        Pump(() => series.Properties.DataSource != null);
        series.EditValue = 2;
        var panel = Field<SashLockOpenWayPanel>(module, "sashLockOpenWayPanel1");
        cards = Field<CardView>(panel, "cardView2");
        ticked = Field<GridColumn>(panel, "gridColumn3");
        // Lambdas can't capture out parameters, so the waits below use these locals.
        var column = ticked;
        var view = cards;
        // The wait is over when every TwoLeaf open way has a card and the stored TwoLeaf_01_10
        // shows ticked; a stale or partial load fails either check.
        Pump(() => view.RowCount == SashOpenWayHelper.TwoLeaf.Count && true.Equals(view.GetRowCellValue(SashOpenWayHelper.TwoLeaf.IndexOf("TwoLeaf_01_10"), column)));
        return module;
    }

    // The message boxes answered so far.
    private static int answered;

    // Answers the message boxes as they show: OK where there is one.
    private static Timer AnswerMessages()
    {
        // A Windows Forms timer ticks on the UI thread only while messages are pumped, so boxes
        // are answered during waits and modal loops.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The boxes are matched by type name and copied to a list first, since clicking or
            // closing one changes Application.OpenForms during the loop.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                var ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK || b.Text.Replace("&", "") == "OK");
                // A box without an OK button is closed instead.
                if (ok != null) ok.PerformClick(); else box.Close();
                answered++;
            }
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void AnOpenWayTickedInTheModuleIsSavedForTheSeries()
    {
        using (var window = StartAsAUser.Start())
        using (AnswerMessages())
        {
            CardView cards;
            GridColumn ticked;
            var module = OpenWays(window, out cards, out ticked);
            // The series' stored TwoLeaf_01_10 shows ticked; the first card ticked too is saved with it.
            cards.SetRowCellValue(0, ticked, true);
            // The count is taken before saving, so the wait below sees only the save's own notice.
            int notices = answered;
            Field<SimpleButton>(module, "sbSave").PerformClick();
            // Reading the stored settings until the first TwoLeaf open way appears shows that the
            // save reached the server.
            Pump(() => Stored<CCSashSettingData>("api/CCSashSetting/Getcc_sash_setting?category_id=2").Any(s => s.openway == SashOpenWayHelper.TwoLeaf[0]));
            // The save's notice is answered before the window goes.
            Pump(() => answered > notices);
            Assert.Contains(Stored<CCSashSettingData>("api/CCSashSetting/Getcc_sash_setting?category_id=2"), s => s.openway == "TwoLeaf_01_10" && s.is_default);
        }
    }

    [Fact]
    public void AnOpenWaysLockPointIsSavedAndCopiedToAnotherOpenWay()
    {
        using (var window = StartAsAUser.Start())
        using (AnswerMessages())
        {
            CardView cards;
            GridColumn ticked;
            OpenWays(window, out cards, out ticked);
            // A double-click on the card opens its lock points; the first one's indoor part is set and
            // saved, then copied to TwoLeaf_10_20 of the same series (the dialogs open after each step,
            // as a timer doesn't tick while its own step is running).
            var steps = new Timer { Interval = 200 };
            // Set once the target series is checked in the clone dialog, so it is checked once and
            // the lock dialog is closed next.
            bool chosen = false;
            steps.Tick += (s, e) =>
            {
                var clone = Application.OpenForms.OfType<CloneToDlg>().FirstOrDefault();
                var dlg = Application.OpenForms.OfType<SashLockSettingDlg>().FirstOrDefault();
                if (clone != null)
                {
                    var tree = Field<DevExpress.XtraTreeList.TreeList>(clone, "treeList1");
                    // The series sit one level below the tree's root nodes, and the one whose
                    // record has series id 2 is taken.
                    var node = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().SelectMany(t => t.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>())
                        .FirstOrDefault(n => (tree.GetDataRecordByNode(n) as ProductSerisesTreeObject)?.Series?.id == 2);
                    if (chosen || node == null) return;
                    node.Checked = chosen = true;
                    // OK is clicked through BeginInvoke so that it runs after this tick returns.
                    clone.BeginInvoke(new Action(Field<SimpleButton>(clone, "sbOK").PerformClick));
                }
                else if (dlg == null) return;
                else if (chosen) dlg.Close();
                else if (Stored<CCLockSolutionSettingData>("api/CCLockSolutionSetting/Getcc_lock_solution_setting?series_id=2&openway=TwoLeaf_01_10").Any())
                {
                    Field<ComboBoxEdit>(dlg, "cbCloneOpenWay").EditValue = "TwoLeaf_10_20";
                    dlg.BeginInvoke(new Action(Field<SimpleButton>(dlg, "sbClone").PerformClick));
                }
                else if (Field<SashSetting>(dlg, "_setting").SashLockModels[0].DefaultInner1Addon == null)
                {
                    Field<SashSetting>(dlg, "_setting").SashLockModels[0].DefaultInner1Addon = 11;
                    Field<SimpleButton>(dlg, "sbSave").PerformClick();
                }
            };
            steps.Start();
            // The focused row is the card that the double-click opens.
            cards.FocusedRowHandle = SashOpenWayHelper.TwoLeaf.IndexOf("TwoLeaf_01_10");
            var grid = cards.GridControl.Controls.OfType<DataGridView>().Single();
            // OnDoubleClick is protected, so it is called through reflection; the timer steps run
            // while this call is in progress and are stopped once it returns.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
            steps.Stop();
            // The saved lock point went to be copied to TwoLeaf_10_20 of the series ticked.
            var clone = server.Received("mainServer").Last(r => r.Path.StartsWith("/api/CCLockSolutionItem/CloneLockSolutionSettingItem"));
            // ids carries the series id chosen in the clone dialog, and the trailing ampersand
            // allows further query parameters.
            Assert.StartsWith("POST /api/CCLockSolutionItem/CloneLockSolutionSettingItem?ids=2&openWay=TwoLeaf_10_20&", clone.ToString());
            // The body must carry the addon 11 that was set on lock model 0.
            Assert.Contains(Newtonsoft.Json.JsonConvert.DeserializeObject<List<CCLockSolutionSettingData>>(clone.Body), s => s.default_addon_id == 11 && s.leaf_index == 0);
        }
    }
}
