/*
 * Dialog that edits copies of a sash's leaf windows, letting the user mark which leaves are active
 * and in what order, and draw a grille over the sash on a design canvas. The constructor builds
 * one group per leaf (a combo box and a check box), and both controls' change handlers adjust the
 * active flags and numbers. Each handler then calls RefreshControls, which rebuilds every combo's
 * choices from the active leaves and resyncs all editors. On OK the drawn grille goes onto the
 * sash's frame and the edited copies are passed to OnSashApplyCompleted.
 */
#pragma warning disable 1591

namespace Canvas.UiTools
{
    using Canvas.GridDesign;
    using Canvas.MyDrawTools;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using GridCanvas;
    using GridCanvas.MyDrawTools;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class SashApplyDlg : XtraForm, ICanvasOwner
    {
        /// <summary>
        /// Clones of the leaves passed in. All edits go to these, so the caller's leaves stay
        /// untouched until it handles OnSashApplyCompleted.
        /// </summary>
        private List<LeafWindow> currentLeafWindows;
        private CanvasDesign m_canvas;
        private CanvasCtrl canvasctrl;
        /// <summary>
        /// Docking frame of the first sash on the host canvas that holds any of the given leaves;
        /// null when no canvas is passed or no sash matches.
        /// </summary>
        private Frame sashFrame;
        private ModelDesign m_modelData;
        /// <summary>
        /// Summed width of the leaf groups built by ReLoadSashData; used to widen the form.
        /// </summary>
        private int _width;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem1;
        private SimpleButton sbCancel;
        private SimpleButton sbOK;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlGroup layoutControlGroup2;
        private PictureEdit pe_windowimage;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem3;
        private SimpleButton sb_clear;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem5;

        /// <summary>
        /// Raised by OK with the edited clones. Cancel, the clear button and closing the window
        /// never raise it.
        /// </summary>
        public event Action<List<LeafWindow>> OnSashApplyCompleted;

        public SashApplyDlg(List<LeafWindow> leafs, CanvasCtrl canvas = null)
        {
            this.InitializeComponent();
            this.currentLeafWindows = new List<LeafWindow>();
            // Editor Tags hold these clones, so the handlers' reference lookups only match entries
            // in currentLeafWindows.
            leafs.ForEach(lf => this.currentLeafWindows.Add(lf.Clone() as LeafWindow));
            this.canvasctrl = canvas;
            if (this.canvasctrl == null)
            {
                // With no host canvas there is nothing to preview, so the picture item is hidden.
                this.layoutControlItem2.Visibility = LayoutVisibility.Never;
            }
            else
            {
                canvasctrl.DoInvalidate(true);
                this.pe_windowimage.Image = canvasctrl.ExportWindowImageWithNotTopView(false);
            }
            // The grille designer: a copy of the grille of the sash's frame (or a new one over its
            // leaves) as its frame, where a click draws a bar across it.
            this.m_modelData = new ModelDesign();
            this.m_canvas = new CanvasDesign(this, this.m_modelData) { Name = "m_canvas" };
            // The match uses the original leaves, not the clones, because the sashes on the canvas
            // hold the originals.
            this.sashFrame = canvas?.GetDrawObjects<Sash>().Where(sh => leafs.Any(sh.LeafWindows.Contains)).Select(sh => sh.DockingFrame).FirstOrDefault();
            GridFrame held = this.sashFrame?.GridFrame;
            // The corners come from the held grille if there is one. Otherwise they are the
            // bounding box of all leaves, and then leafs must be non-empty because Min and Max
            // throw on an empty sequence.
            GridFrame grille = new GridFrame(held?.P1 ?? new UnitPoint(leafs.Min(lf => Math.Min(lf.P1.X, lf.P2.X)), leafs.Min(lf => Math.Min(lf.P1.Y, lf.P2.Y))),
                held?.P2 ?? new UnitPoint(leafs.Max(lf => Math.Max(lf.P1.X, lf.P2.X)), leafs.Max(lf => Math.Max(lf.P1.Y, lf.P2.Y))), 0, Color.White, FrameShapeType.StraightH);
            // Bars are cloned so drawing on the design canvas does not change the frame's grille
            // until OK.
            grille.AllBars.AddRange(held?.AllBars.Select(b => (GridBar)b.Clone()) ?? new GridBar[0]);
            new IDrawObject[] { grille }.Concat(grille.AllBars).ToList().ForEach(o => this.m_modelData.AddObject(this.m_modelData.ActiveLayer, o));
            this.layoutControl1.Controls.Add(this.m_canvas);
            // Placed at x=222, just right of the 222-wide picture item, so the two widths
            // (222+221=443) fill the root group.
            this.layoutControlItem5 = new LayoutControlItem { Control = this.m_canvas, Location = new Point(222, 0), Size = new Size(221, 266), TextVisible = false };
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.m_canvas.SizeChanged += (s, e) => this.m_canvas.ZoomToFit();
            // Preselects the bar tool so a click on the design canvas draws a grid bar at once.
            this.m_canvas.CommandSelectDrawTool(GridBar.ObjectType);
            this.layoutControlGroup2.Clear();
            this.ReLoadSashData();
            this.RefreshControls();
            // Widens the form by the leaf groups' total, e.g. three groups 400 wide with the
            // designer width 463 give 1200+231=1431.
            base.Size = new Size(this._width + (base.Width / 2), base.Height);
        }

        /// <summary>
        /// ICanvasOwner callback from the design canvas; position reports are ignored here.
        /// </summary>
        public void SetPositionInfo(UnitPoint unitpos)
        {
        }

        /// <summary>
        /// Snap reports from the design canvas are ignored as well.
        /// </summary>
        public void SetSnapInfo(ISnapPoint snap)
        {
        }

        private async void sbOK_Click(object sender, EventArgs e)
        {
            // The grille drawn is the sash's, kept on its frame.
            GridFrame grille = this.m_canvas.MainGridFrame;
            if (this.sashFrame != null)
            {
                // A grille with no bars removes the frame's grille instead of storing an empty
                // one.
                this.sashFrame.GridFrame = grille.AllBars.Count > 0 ? grille : null;
            }
            if (this.OnSashApplyCompleted != null)
            {
                this.OnSashApplyCompleted(this.currentLeafWindows);
            }
            base.Close();
        }

        /// <summary>
        /// Builds one layout group per leaf under layoutControlGroup2. Each group holds a combo for
        /// the active number and a check box for the active flag, both tagged with the leaf clone.
        /// </summary>
        private void ReLoadSashData()
        {
            this._width = 0;
            int sashNumber = 0;
            LayoutControlGroup group = this.layoutControlGroup2.AddGroup();
            foreach (LeafWindow window in this.currentLeafWindows)
            {
                sashNumber++;
                // Leaves 2–7 each go to the right of the previous group. Leaf 1 uses the group
                // made above, and leaves 8, 16, … get a group added without a neighbour instead of
                // being placed to the right.
                if (((sashNumber % 8) != 0) && (sashNumber != 1))
                {
                    group = this.layoutControlGroup2.AddGroup(group, InsertType.Right);
                }
                else if (sashNumber > 1)
                {
                    group = this.layoutControlGroup2.AddGroup();
                }
                // Caption is the glass marks joined by commas plus the leaf's width*height.
                group.Text = group.CustomizationFormText = "位置：" + string.Join(",", window.Glasses.ConvertAll<string>(g => g.Mark)) + "[" + window.TotalWidth + "*" + window.TotalHeight + "]";
                group.Tag = window;
                ComboBoxEdit editItem = new ComboBoxEdit {
                    Name = $"leaf{sashNumber}",
                    Size = new Size(300, 20),
                    StyleController = this.layoutControl1,
                    Tag = window,
                    Text = "非主动扇",
                    Properties = { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor }
                };
                this.layoutControl1.Controls.Add(editItem);
                editItem.EditValueChanged += new EventHandler(this.ComboBoxEditOnEditValueChanged);
                LayoutControlItem comboLayoutItem = group.AddItem();
                comboLayoutItem.Control = editItem;
                comboLayoutItem.Size = new Size(0x182, 0x18);
                comboLayoutItem.Text = $"第{sashNumber}个扇";
                comboLayoutItem.TextSize = new Size(0x4f, 14);
                CheckEdit edit = new CheckEdit {
                    Name = $"leafck{sashNumber}",
                    Size = new Size(20, 20),
                    StyleController = this.layoutControl1,
                    Tag = window,
                    Text = "是否主动扇",
                    ForeColor = Color.Green
                };
                this.layoutControl1.Controls.Add(edit);
                edit.Checked = window.Active;
                edit.EditValueChanged += new EventHandler(this.EditorOnEditValueChanged);
                LayoutControlItem item = group.AddItem();
                item.Control = edit;
                item.Size = new Size(0x18, 0x18);
                item.Text = "是否主动扇";
                item.TextSize = new Size(120, 14);
                // Adds every group's width, even for groups that start a new run, so the form
                // widens by the sum over all leaves.
                this._width += group.Width;
            }
        }

        /// <summary>
        /// Picking the non-active entry deactivates the leaf and closes the gap in numbering.
        /// Picking an active number swaps numbers with the leaf that currently holds it.
        /// </summary>
        private async void ComboBoxEditOnEditValueChanged(object sender, EventArgs eventArgs)
        {
            if (sender is ComboBoxEdit comboItem)
            {
                LeafWindow leaf = this.currentLeafWindows.FirstOrDefault<LeafWindow>(lf => lf == (comboItem.Tag as LeafWindow));
                if (leaf != null)
                {
                    if (comboItem.Text == "非主动扇")
                    {
                        leaf.Active = false;
                        // Lifted int? comparison: if the leaf's number is null nothing compares
                        // greater, so no numbers shift. Example: active A=1, B=2, C=3; B set
                        // non-active gives C=2 and B=0.
                        List<LeafWindow> source = (from o in this.currentLeafWindows
                            where (((int?) o.ActiveNumber) > ((int?) leaf.ActiveNumber)) && o.Active
                            select o).ToList<LeafWindow>();
                        if (source.Count > 0)
                        {
                            source.ForEach(l => l.ActiveNumber = l.ActiveNumber - 1);
                        }
                        leaf.ActiveNumber = 0;
                    }
                    else
                    {
                        int? activeNumber = leaf.ActiveNumber;
                        if (!string.IsNullOrEmpty(comboItem.Text))
                        {
                            // Reads only the text's final character, e.g. the active entry ending
                            // in 3 gives 3.
                            int number = int.Parse(comboItem.Text.Substring(comboItem.Text.Length - 1, 1));
                            Func<LeafWindow, bool> predicate = o => (((int?) o.ActiveNumber) == number) && o.Active;
                            LeafWindow other = this.currentLeafWindows.FirstOrDefault<LeafWindow>(predicate);
                            if (other != null)
                            {
                                // Swap: A=1, B=2 and inactive C=0; C picks 2, so B gets 0 and goes
                                // inactive, while C becomes active number 2. With no holder of the
                                // number nothing changes, and the refresh puts the combo text
                                // back.
                                other.ActiveNumber = activeNumber;
                                other.Active = activeNumber > 0;
                                leaf.ActiveNumber = number;
                                leaf.Active = number > 0;
                            }
                        }
                    }
                }
            }
            this.RefreshControls();
        }

        private async void EditorOnEditValueChanged(object sender, EventArgs eventArgs)
        {
            if (sender is CheckEdit checkItem)
            {
                LeafWindow leaf = this.currentLeafWindows.FirstOrDefault<LeafWindow>(lf => lf == (checkItem.Tag as LeafWindow));
                if (leaf != null)
                {
                    if (checkItem.Checked)
                    {
                        leaf.Active = true;
                        // New active leaves go to the end: the highest number among all leaves
                        // (null counted as 0) plus one, e.g. 1 and 2 in use give 3.
                        leaf.ActiveNumber = this.currentLeafWindows.Max<LeafWindow>(o => o.ActiveNumber ?? 0) + 1;
                    }
                    else
                    {
                        leaf.Active = false;
                        // Same renumbering as the combo's non-active branch, so numbers stay
                        // consecutive.
                        List<LeafWindow> source = (from o in this.currentLeafWindows
                            where (((int?) o.ActiveNumber) > ((int?) leaf.ActiveNumber)) && o.Active
                            select o).ToList<LeafWindow>();
                        if (source.Count > 0)
                        {
                            source.ForEach(l => l.ActiveNumber = l.ActiveNumber - 1);
                        }
                        leaf.ActiveNumber = 0;
                    }
                }
            }
            this.RefreshControls();
        }

        /// <summary>
        /// Resyncs every leaf editor in layoutControl1 with the clones. Controls of other types,
        /// such as the design canvas, are skipped.
        /// </summary>
        private void RefreshControls()
        {
            foreach (Control control in this.layoutControl1.Controls)
            {
                if (control is ComboBoxEdit)
                {
                    ComboBoxEdit com = control as ComboBoxEdit;
                    com.Properties.Items.Clear();
                    com.Properties.Items.Add($"非主动扇");
                    // Each combo lists the non-active entry plus one entry per active leaf, its
                    // own included.
                    foreach (LeafWindow window in (from lf in this.currentLeafWindows
                        where lf.Active
                        select lf).ToList<LeafWindow>())
                    {
                        com.Properties.Items.Add($"主动扇{window.ActiveNumber}");
                    }
                    LeafWindow comboLeaf = this.currentLeafWindows.FirstOrDefault<LeafWindow>(lf => lf == (com.Tag as LeafWindow));
                    if (comboLeaf != null)
                    {
                        // The handler is detached while the text is set; otherwise setting it
                        // would fire the handler, which calls this method again.
                        com.EditValueChanged -= this.ComboBoxEditOnEditValueChanged;
                        com.Text = comboLeaf.Active ? $"主动扇{comboLeaf.ActiveNumber}" : "非主动扇";
                        com.EditValueChanged += this.ComboBoxEditOnEditValueChanged;
                    }
                }
                if (control is CheckEdit)
                {
                    CheckEdit ce = control as CheckEdit;
                    LeafWindow checkLeaf = this.currentLeafWindows.FirstOrDefault<LeafWindow>(lf => lf == (ce.Tag as LeafWindow));
                    if (checkLeaf != null)
                    {
                        // Same detach, so setting Checked does not rerun the check handler's
                        // numbering.
                        ce.EditValueChanged -= this.EditorOnEditValueChanged;
                        ce.Checked = checkLeaf.Active;
                        ce.EditValueChanged += this.EditorOnEditValueChanged;
                    }
                }
            }
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Redraws the host canvas before exporting, so the picture shows its current state; needs
        /// a host canvas.
        /// </summary>
        private async void sb_show_Click(object sender, EventArgs e)
        {
            this.canvasctrl.DoInvalidate(true);
            this.pe_windowimage.Image = this.canvasctrl.ExportWindowImageWithNotTopView(false);
            this.pe_windowimage.Refresh();
        }

        /// <summary>
        /// Leaves end with a null number rather than 0; the renumbering compares null as never
        /// greater, so later unchecks shift nothing for them.
        /// </summary>
        private void sb_clear_Click(object sender, EventArgs e)
        {
            if (currentLeafWindows != null)
            {
                currentLeafWindows.ForEach(lf =>
                {
                    lf.Active = false;
                    lf.ActiveNumber = null;
                });
            }
            RefreshControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static layout: the preview picture is on top, then the note label and clear button, the
        /// leaf-settings group (filled at runtime) and the OK/Cancel row. Sizes are fixed for the
        /// 463×566 client area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SashApplyDlg));
            this.layoutControl1 = new LayoutControl();
            this.sb_clear = new SimpleButton();
            this.pe_windowimage = new PictureEdit();
            this.sbCancel = new SimpleButton();
            this.sbOK = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.layoutControlItem6 = new LayoutControlItem();
            ((ISupportInitialize) this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize) this.pe_windowimage.Properties).BeginInit();
            ((ISupportInitialize) this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem3).BeginInit();
            ((ISupportInitialize) this.layoutControlItem4).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize) this.layoutControlGroup2).BeginInit();
            ((ISupportInitialize) this.layoutControlItem2).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize) this.layoutControlItem6).BeginInit();
            base.SuspendLayout();
            // layoutControl1
            this.layoutControl1.Controls.Add(this.sb_clear);
            this.layoutControl1.Controls.Add(this.pe_windowimage);
            this.layoutControl1.Controls.Add(this.sbCancel);
            this.layoutControl1.Controls.Add(this.sbOK);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(581, 109, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(463, 566);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // sb_clear
            this.sb_clear.Image = (Image) resources.GetObject("sb_clear.Image");
            this.sb_clear.Location = new Point(388, 278);
            this.sb_clear.Name = "sb_clear";
            this.sb_clear.Size = new Size(63, 23);
            this.sb_clear.StyleController = this.layoutControl1;
            this.sb_clear.TabIndex = 10;
            this.sb_clear.Text = "清除";
            this.sb_clear.Click += new EventHandler(this.sb_clear_Click);
            // pe_windowimage
            this.pe_windowimage.Location = new Point(12, 12);
            this.pe_windowimage.Name = "pe_windowimage";
            this.pe_windowimage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pe_windowimage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pe_windowimage.Size = new Size(439, 262);
            this.pe_windowimage.StyleController = this.layoutControl1;
            this.pe_windowimage.TabIndex = 8;
            // sbCancel
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Image = (Image) resources.GetObject("sbCancel.Image");
            this.sbCancel.Location = new Point(398, 532);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(53, 22);
            this.sbCancel.StyleController = this.layoutControl1;
            this.sbCancel.TabIndex = 7;
            this.sbCancel.Text = "取消";
            this.sbCancel.Click += new EventHandler(this.sbCancel_Click);
            // sbOK
            this.sbOK.Image = (Image) resources.GetObject("sbOK.Image");
            this.sbOK.Location = new Point(340, 532);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new Size(54, 22);
            this.sbOK.StyleController = this.layoutControl1;
            this.sbOK.TabIndex = 6;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new EventHandler(this.sbOK_Click);
            // labelControl1
            this.labelControl1.Appearance.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelControl1.Appearance.ForeColor = Color.Red;
            this.labelControl1.Location = new Point(12, 278);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(200, 23);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "注：按从左往右的顺序";
            // layoutControlGroup1
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.emptySpaceItem1,
                this.emptySpaceItem2,
                this.layoutControlGroup2,
                this.layoutControlItem2,
                this.emptySpaceItem3,
                this.layoutControlItem6 });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(463, 566);
            this.layoutControlGroup1.TextVisible = false;
            // layoutControlItem1
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Location = new Point(0, 266);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(204, 27);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // layoutControlItem3
            this.layoutControlItem3.Control = this.sbOK;
            this.layoutControlItem3.Location = new Point(328, 520);
            this.layoutControlItem3.MaxSize = new Size(58, 26);
            this.layoutControlItem3.MinSize = new Size(58, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(58, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // layoutControlItem4
            this.layoutControlItem4.Control = this.sbCancel;
            this.layoutControlItem4.Location = new Point(386, 520);
            this.layoutControlItem4.MaxSize = new Size(57, 26);
            this.layoutControlItem4.MinSize = new Size(57, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(57, 26);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // emptySpaceItem1
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 452);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(443, 68);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // emptySpaceItem2
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(0, 520);
            this.emptySpaceItem2.MaxSize = new Size(0, 26);
            this.emptySpaceItem2.MinSize = new Size(10, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(328, 26);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // layoutControlGroup2
            this.layoutControlGroup2.CustomizationFormText = "格条应用设置";
            this.layoutControlGroup2.Location = new Point(0, 293);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(443, 159);
            this.layoutControlGroup2.Text = "主动扇设置";
            // layoutControlItem2
            this.layoutControlItem2.Control = this.pe_windowimage;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(222, 266);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // emptySpaceItem3
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(204, 266);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(172, 27);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            // layoutControlItem6
            this.layoutControlItem6.Control = this.sb_clear;
            this.layoutControlItem6.Location = new Point(376, 266);
            this.layoutControlItem6.MaxSize = new Size(67, 27);
            this.layoutControlItem6.MinSize = new Size(67, 27);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(67, 27);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // SashApplyDlg
            base.AcceptButton = this.sbOK;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.sbCancel;
            base.ClientSize = new Size(463, 566);
            base.Controls.Add(this.layoutControl1);
            base.Name = "SashApplyDlg";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "sash";
            ((ISupportInitialize) this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize) this.pe_windowimage.Properties).EndInit();
            ((ISupportInitialize) this.layoutControlGroup1).EndInit();
            ((ISupportInitialize) this.layoutControlItem1).EndInit();
            ((ISupportInitialize) this.layoutControlItem3).EndInit();
            ((ISupportInitialize) this.layoutControlItem4).EndInit();
            ((ISupportInitialize) this.emptySpaceItem1).EndInit();
            ((ISupportInitialize) this.emptySpaceItem2).EndInit();
            ((ISupportInitialize) this.layoutControlGroup2).EndInit();
            ((ISupportInitialize) this.layoutControlItem2).EndInit();
            ((ISupportInitialize) this.emptySpaceItem3).EndInit();
            ((ISupportInitialize) this.layoutControlItem6).EndInit();
            base.ResumeLayout(false);
        }
    }
}
