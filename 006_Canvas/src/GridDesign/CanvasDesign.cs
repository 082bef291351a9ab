/*
 * Extends the base canvas control with the grid-design editing behaviour: placing and positioning
 * floating flower ornaments, drawing bars and glass into the frame on the active layer, filtering
 * and reporting selection, and showing right-click menus that open property dialogs for the
 * selected objects. Mouse-up work runs in a fixed order: base handling, dimension editing,
 * committing the drawn object, cross-point-only filtering, then the context menu. The selected
 * objects a menu was built for are kept in the selection list fields, and that menu's click
 * handlers later read those fields. It also rebuilds cross points from bar intersections and
 * renders the canvas into bitmaps for export.
 */
using BitmapUtil;
using CydeTo;
using CydeTo.DataTools;
using Canvas.GridDesign.BarUi;
using Canvas.GridDesign.FrameUi;
using Canvas.GridDesign.GlassUi;
using Canvas.MyDrawTools;
using GridCanvas;
using GridCanvas.MyDrawTools;
using BarDirType = GridCanvas.MyDrawTools.BarDirType;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Canvas.Properties;
using System.Drawing.Drawing2D;

namespace Canvas.GridDesign
{
    /// <summary>
    /// Most operations look up the one GridFrame on the active layer and return early or show a
    /// message when none exists.
    /// </summary>
    public class CanvasDesign : CanvasCtrl
    {
        /// <summary>
        /// Raised at the end of HandleSelection with the list handed to the base selection logic.
        /// </summary>
        public delegate void DrawObjectSelectedHandler(List<IDrawObject> selected);
        public event DrawObjectSelectedHandler DrawObjectSelected;
        /// <summary>
        /// Recomputed on every access by searching the active layer, so it is null until a frame
        /// has been added and each use pays for a fresh lookup.
        /// </summary>
        public GridFrame MainGridFrame => GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);

        /// <summary>
        /// Set by RunCalculator only while still null, so the first order passed in is kept until
        /// the field is reset elsewhere.
        /// </summary>
        private CydeTo.DataTools.OrderData m_currentOrder;
        /// <summary>
        /// Key handling is hooked here because flipping and rotating the floating flower reacts to
        /// key releases on this control.
        /// </summary>
        public CanvasDesign(ICanvasOwner owner, IModel datamodel) : base(owner, datamodel)
        {           
            KeyUp += new KeyEventHandler(CanvasDesign_KeyUp);
        }

        public ICanvas GetCanvasWrapper()
        {
            return m_canvaswrapper;
        }

        /// <summary>
        /// When true, each mouse-up strips everything except cross points from the current
        /// selection.
        /// </summary>
        public bool QuickSelectCross { get; set; }

        /// <summary>
        /// Last mouse position in unit coordinates, used as the origin for the next move delta of
        /// the floating flower.
        /// </summary>
        private UnitPoint m_lastPoint = UnitPoint.Empty;
        /// <summary>
        /// Flower that follows the cursor while a flower is being placed; null when no placement is
        /// in progress.
        /// </summary>
        private Flower m_floatingFlower;
        private List<Flower> m_selectedFlowerList = new List<Flower>();
        private List<CrossPoint> m_selectedCrossList;
        private ToolStripMenuItem m_menutItemDel;
        private List<GridBar> m_selectedBarList = new List<GridBar>();
        private List<GridGlass> m_selectedGlassList;

        /// <summary>
        /// These three flags are checked in HandleSelection after every selection and remove the
        /// matching object types from the model's selection.
        /// </summary>
        public bool CanSelectGlass = true;
        public bool CanSelectBar = true;
        public bool CanSelectFlower = true;

        /// <summary>
        /// Static, so the flip alternation is shared by every canvas instance; starting at 1 makes
        /// the first Space press flip vertically, the second horizontally, and so on.
        /// </summary>
        private static int _flipCounter = 1;
        private void CanvasDesign_KeyUp(object sender, KeyEventArgs e)
        {
            // Key releases only matter while a flower is floating under the cursor.
            if (m_floatingFlower == null)
            {
                return;
            }

            if (e.KeyCode == Keys.Space)
            {
                if (_flipCounter % 2 == 0)
                {
                    m_floatingFlower.FlipHorizontal(m_floatingFlower.Center);
                }
                else
                {
                    m_floatingFlower.FlipVertical(m_floatingFlower.Center);
                }
                _flipCounter++;
            }

            // Z rotates by 45 degrees and Shift+Z by -45; a bare Ctrl+Z is excluded, while
            // Ctrl+Shift+Z matches neither exact test and rotates by +45.
            if ((e.KeyCode == Keys.Z) && (e.Modifiers != Keys.Control))
            {
                double angle = 45;
                if (e.Modifiers == Keys.Shift)
                {
                    angle = -45;
                }
                m_floatingFlower.Rotate(m_floatingFlower.Center, angle);
            }

            // Redraws after any key release while a flower floats, even if no key above matched.
            DoInvalidate(true);
        }

        /// <summary>
        /// Builds a new Flower through the model, centres it on the cursor, takes its shape from
        /// the given flower and adds it to the active layer so it is drawn at once.
        /// </summary>
        public void CreateFloatingFlower(Flower arg)
        {
            UnitPoint mousepoint = GetMousePoint();
            IDrawObject newFlower = m_model.CreateObject(null, Flower.MenuName, mousepoint, null);
            m_floatingFlower = newFlower as Flower;
            m_floatingFlower.Center = mousepoint;
            m_floatingFlower.InitializeFromFlower(arg);

            m_model.AddObject(m_model.ActiveLayer, newFlower);
            // Seeds the delta origin so the first mouse move shifts the flower by the distance
            // travelled from here rather than from an older point.
            m_lastPoint = mousepoint;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_floatingFlower == null)
            {
                return;
            }
            // The floating flower only tracks the mouse while the flower draw command is active.
            if ((m_drawObjectId == Flower.MenuName) && (m_commandType == eCommandType.draw))
            {
                UnitPoint mousepoint = GetMousePoint();
                // Moves by the difference from the previous position: last (100, 50) and mouse
                // (130, 40) give a move of (30, -10).
                double dx = mousepoint.X - m_lastPoint.X; //注意这里不使用m_navigationState.MapX是因为前面可能执行过平移
                double dy = mousepoint.Y - m_lastPoint.Y;
                UnitPoint d = new UnitPoint(dx, dy);
                m_lastPoint = mousepoint;
                m_floatingFlower.Move(d);

                DoInvalidate(true);
            }
        }

        /// <summary>
        /// Moves the floating flower so its centre lands exactly on the given point and resets the
        /// delta origin there.
        /// </summary>
        private void MoveFloatingFlowerTo(UnitPoint to)
        {
            UnitPoint fc = m_floatingFlower.Center;
            double dx = to.X - fc.X;
            double dy = to.Y - fc.Y;
            UnitPoint d = new UnitPoint(dx, dy);
            m_lastPoint = to;
            m_floatingFlower.Move(d);
        }

        /// <summary>
        /// After the base class has created the new object for the click, adds the extra setup that
        /// bars and flowers need.
        /// </summary>
        protected override void HandleMouseDownWhenDrawing(UnitPoint mouseunitpoint, ISnapPoint snappoint)
        {
            base.HandleMouseDownWhenDrawing(mouseunitpoint, snappoint);

            if (m_commandType == eCommandType.draw)
            {
                if (this.m_newObject == null)
                {
                    return;
                }
                // Only a plain normal-direction bar with this exact Id asks the user for an angle
                // and is tied to a frame bar.
                if (m_newObject is GridBar bar && bar.DirType == BarDirType.Normal && bar.Id == "GridBar")
                {
                    var barNormalDlg = new BarNormalPropertyDlg();
                    if (DialogResult.OK == barNormalDlg.ShowDialog())
                    {
                        bar.NormalBarAngle = barNormalDlg.BarAngle;
                        var barList = MainGridFrame?.GetBars();
                        // Every frame bar that contains the new bar's first point is checked; if
                        // several match, the last one visited decides the stored guid and ratio.
                        barList?.ForEach(q =>
                        {
                            if (q.PointInObject(CanvasWrapper, bar.P1))
                            {
                                bar.WithP1BarGuid = q.Guid;
                                bar.WithP1BarRatio = rtnBarRatioWithPoint(q, bar.P1);
                            }
                        });
                    }

                }

                var flower = m_newObject as Flower;
                // The flower being committed takes its final position and shape from the floating
                // one, then the frame splits its bars around it at the click point.
                if (flower != null && m_floatingFlower != null)
                {
                    MoveFloatingFlowerTo(mouseunitpoint);
                    flower.Copy(m_floatingFlower);
                    if (MainGridFrame != null)
                        MainGridFrame.BreakByFlower(flower, m_model, mouseunitpoint);
                }

                // Repaints only the new object's bounding rectangle instead of the whole canvas.
                DoInvalidate(false, m_newObject.GetBoundingRect((ICanvas)m_canvaswrapper));
            }
        }

        /// <summary>
        /// Cancelling a flower placement removes the floating flower from the layer before the base
        /// command is cancelled.
        /// </summary>
        public override void CommandEscape()
        {
            if ((m_commandType == eCommandType.draw) && (m_drawObjectId == Flower.MenuName))
            {
                if (m_floatingFlower != null)
                {
                    var list = new List<IDrawObject>{m_floatingFlower};
                    GetLayer().DeleteObjects(list);
                    m_floatingFlower = null;
                }
            }

            base.CommandEscape();
        }

        /// <summary>
        /// In move-and-draw mode the mouse-up position, converted to unit coordinates, is handed to
        /// the design model to try editing a dimension there.
        /// </summary>
        private void ProcessEditDim(MouseEventArgs e)
        {
            if (m_commandType == eCommandType.moveanddraw)
            {
                GridCanvas.ModelDesign model = this.Model as GridCanvas.ModelDesign;
                if (model != null)
                {
                    UnitPoint mousepoint = ToUnit(new PointF(e.X, e.Y));
                    model.TryEditDim(m_canvaswrapper, mousepoint);
                }
            }
        }

        /// <summary>
        /// Runs only for a left-button release while an object is pending; the flower/glass step
        /// clears m_newObject when it handles it, so the bar step then finds nothing to do.
        /// </summary>
        private void ProcessDrawObject(MouseEventArgs e)
        {
            if (m_commandType == eCommandType.draw && m_newObject != null && e.Button == MouseButtons.Left)
            {
                _ProcessFlowerGlass();
                _ProcessBar();
            }
        }

        /// <summary>
        /// 快速添加边框
        /// </summary>
        public void AddFrameQuick()
        {
            // A design holds at most one outer frame.
            if (this.MainGridFrame != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("只能画一个外框", CydeTo.Program.Vendor);
                return;
            }
            // New frame spans from (0, 0) to (1000, 2000) in unit coordinates with a white colour
            // and the StraightH shape.
            GridFrame frame = new GridFrame(new UnitPoint(0, 0), new UnitPoint(1000, 2000), 0, Color.White, FrameShapeType.StraightH);

            m_model.AddObject(m_model.ActiveLayer, frame);
            DoInvalidate(true);
            // Ends the current command after the frame is added.
            this.CommandEscape();
        }

        /// <summary>
        /// 处理添加花件或者 玻璃
        /// </summary>
        private void _ProcessFlowerGlass()
        {
            // Compares exact runtime types, so subclasses of GridGlass or Flower are not handled
            // here.
            Type type = m_newObject.GetType();
            if (type == typeof(GridGlass) || type == typeof(Flower))
            {
                if (type == typeof(Flower))
                {
                    ((DrawingLayer)m_model.ActiveLayer).AddObject(m_newObject);
                }
                else
                {
                    m_model.AddObject(m_model.ActiveLayer, m_newObject);
                }
                m_newObject = null;
                DoInvalidate(true);
            }
        }

        /// <summary>
        /// A bar is committed only when TryAutoExpand succeeds against the main frame; otherwise it
        /// stays pending.
        /// </summary>
        private void _ProcessBar()
        {
            var barObject = m_newObject as GridBar;
            //带点击的格条 实际上会创建两个，因其无法补齐所以都不存储
            if (barObject != null && barObject.TryAutoExpand(MainGridFrame))
            {
                // After adding to the layer, the bar is also appended to the frame's AllBars so
                // later frame operations and cross-point checks include it.
                m_model.AddObject(m_model.ActiveLayer, m_newObject);
                _SplitGlassByBar(MainGridFrame, barObject);
                m_newObject = null;
                MainGridFrame.AllBars.Add(barObject);

                DoInvalidate(true);
            }
        }

        /// <summary>
        /// Gives the share of the bar's length between the point and the bar's second end, used as
        /// the position where a new bar meets it.
        /// </summary>
        private decimal rtnBarRatioWithPoint(GridBar bar, UnitPoint point)
        {
            var p1 = bar.P1;
            // Shared X with P1 means a vertical bar: for P1 (0, 0), P2 (0, 200) and point (0, 50),
            // |200 - 50| / 200 = 0.75.
            if (p1.X == point.X)
            {
                UnitPoint p2 = bar.P2;
                return Math.Abs((decimal)((p2.Y - point.Y) / bar.Length));
            }
            var p1Point = bar.P1;
            // Shared Y with P1 means a horizontal bar and the X distance is used instead; a point
            // matching neither coordinate yields 0.
            if (p1Point.Y == point.Y)
            {
                UnitPoint p2 = bar.P2;
                return Math.Abs((decimal)((p2.X - point.X) / bar.Length));
            }
            else
            {
                return 0.0m;
            }
        }


        private void _SplitGlassByBar(GridFrame gridFrame, GridBar gridBar)
        {
        }

        private bool _ShowCrossContextMenu()
        {
            // Stores the selected cross points so the settings click handler acts on the same set
            // the menu was built for.
            m_selectedCrossList = m_model.SelectedObjects.OfType<CrossPoint>().ToList();
            if (m_selectedCrossList.Count == 0)
            {
                return false;
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem tsCrossSetting = new ToolStripMenuItem("结点设置");
            tsCrossSetting.Image = Resources.settings;
            tsCrossSetting.Click += new EventHandler(doCorssPointSetting);

            menu.Items.Add(tsCrossSetting);
            menu.Show(Cursor.Position);
            return true;
        }

        private bool _ShowFlowerContextMenu()
        {
            // Returns false when no flowers are selected so the caller can fall back to the next
            // menu type.
            m_selectedFlowerList = m_model.SelectedObjects.OfType<Flower>().ToList();
            if (m_selectedFlowerList.Count == 0)
            {
                return false;
            }

            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem tsV = new ToolStripMenuItem("上下翻转", Resources.flip_vertical);
            ToolStripMenuItem tsH = new ToolStripMenuItem("左右翻转", Resources.flip_horizontal);
            tsV.Click += new EventHandler(tsVFlip_Click);
            tsH.Click += new EventHandler(tsHFlip_Click);

            menu.Items.Add(tsV);
            menu.Items.Add(tsH);
            menu.Items.Add(GetMenuItemDel());
            menu.Show(Cursor.Position);
            return true;
        }

        private void tsHFlip_Click(object sender, EventArgs e)
        {
            DoInvalidate(true);
        }

        private void tsVFlip_Click(object sender, EventArgs e)
        {
            DoInvalidate(true);
        }

        /// <summary>
        /// Creates the delete item once and reuses it in every menu; a ToolStripItem has a single
        /// owner, so adding it to a new menu moves it there.
        /// </summary>
        private ToolStripMenuItem GetMenuItemDel()
        {
            if (m_menutItemDel != null)
            {
                return m_menutItemDel;
            }
            m_menutItemDel = new ToolStripMenuItem("删除", Resources.del_s);
            m_menutItemDel.Click += new EventHandler(MenuItemDelClick);
            return m_menutItemDel;
        }

        private void doCorssPointSetting(object sender, EventArgs e)
        {
            // The frame is looked up directly on the active layer here and is needed to re-bond
            // bars after the points are rebuilt.
            GridFrame frame = m_model.ActiveLayer.Objects.OfType<GridFrame>().FirstOrDefault();
            if (frame == null)
            {
                return;
            }

            // The dialog edits one cross point at a time; multiple selections are refused.
            if (m_selectedCrossList.Count > 1)
            {
                MessageBox.Show("结点设置只支持单个设置");
                return;
            }

            var setting = new CrossPointDlg();           
            Point point = System.Windows.Forms.Cursor.Position;
            // Centres the dialog on the mouse cursor in screen coordinates.
            Point loc = new Point(point.X-setting.Width/2, System.Windows.Forms.Cursor.Position.Y-setting.Height/2);
            setting.Location = loc;
            setting.SetCrossPointList(m_selectedCrossList);
            if (setting.ShowDialog() == DialogResult.OK)
            {
                // Each edited point reruns its break logic on the model, the frame re-bonds its
                // bars and the canvas is redrawn.
                m_selectedCrossList.ForEach(cp =>
                {
                    cp.RunBreak(m_model);   //结点设置比较特殊
                    frame.ResetBondingBars();
                    this.DoInvalidate(true);
                });
                // Rebuilds all cross points afterwards because the breaks can change which bars
                // intersect.
                CheckCrossPoint();
            }
        }

        private bool _ShowBarContextMenu()
        {
            // Only bars whose IsDir45 check passes qualify; selections without them fall through
            // to the glass menu.
            List<GridBar> europeBarList = m_model.SelectedObjects.OfType<GridBar>().Where(e => e.IsDir45()).ToList();
            if (europeBarList.Count == 0)
            {
                return false;
            }
            // The stored bar list is only replaced when qualifying bars exist, so it otherwise
            // keeps the previous set.
            m_selectedBarList = europeBarList;

            ContextMenuStrip menu = new ContextMenuStrip();

            ToolStripMenuItem tsBarSetting = new ToolStripMenuItem("格条切割设置");
            tsBarSetting.Image = Resources.settings;
            tsBarSetting.Click += new EventHandler(tsBarSetting_Click);           
            menu.Items.Add(tsBarSetting);
            
            menu.Show(Cursor.Position);
            return true;
        }

        private void tsBarSetting_Click(object sender, EventArgs e)
        {
            BarSettingDlg barSettingDlg = new BarSettingDlg();

            barSettingDlg.ShowDialog();
        }

        private bool _ShowGlassContextMenu()
        {
            // Selected glass is kept in m_selectedGlassList for the property, ratio and variable
            // handlers.
            var tempGlassSoures = m_model.SelectedObjects.OfType<GridGlass>().ToList();
            if (tempGlassSoures.Count == 0)
            {
                return false;
            }
            m_selectedGlassList = tempGlassSoures;

            ContextMenuStrip menu = new ContextMenuStrip();
            // The caption switches to batch wording when more than one glass pane is selected.
            ToolStripMenuItem tsGlassSetting = new ToolStripMenuItem(tempGlassSoures.Count>1?"批量设置(&S)":"设置(&S)");
            tsGlassSetting.Image = Resources.settings;
            tsGlassSetting.Click += new EventHandler(TsGlassSettingClick);   
            menu.Items.Add(tsGlassSetting);

            // Ratio setting only makes sense across several panes, so the item is added only for
            // multi-selection.
            if (tempGlassSoures.Count > 1)
            {
                ToolStripMenuItem tsGlassRatio = new ToolStripMenuItem("设置比例(&R)");
                tsGlassRatio.Image = Resources.settings;
                tsGlassRatio.Click += delegate (object sender, System.EventArgs args)
                {
                    GridFrame gridFrame = GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);
                    // Reads m_selectedGlassList when clicked, i.e. the panes stored when this menu
                    // was shown.
                    using (var glassRatioDlg = new GlassRatioDlg(gridFrame, m_selectedGlassList))
                    {
                        if (glassRatioDlg.ShowDialog() == DialogResult.OK)
                        {
                            this.DoInvalidate(true);
                        }
                    }
                };
                menu.Items.Add(tsGlassRatio);
            }

            ToolStripMenuItem tsGlassVarsSetting = new ToolStripMenuItem("变量设置");
            tsGlassVarsSetting.Image = Resources.settings;
            tsGlassVarsSetting.Click += new EventHandler(TsGlassVarsSettingClick);
            menu.Items.Add(tsGlassVarsSetting);

            menu.Items.Add(GetMenuItemDel());
            menu.Show(Cursor.Position);
            return true;
        }

        private void _ShowMaterialContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem tsGlassSetting = new ToolStripMenuItem("材料设置(&S)");
            tsGlassSetting.Click += new EventHandler(TsMaterialSettingClick);
            menu.Items.Add(tsGlassSetting);
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// 材料窗口的设置事件
        /// </summary>
        private void TsMaterialSettingClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requires material data on the main frame before renumbering its bars; without it, the
        /// user is told, the material setting handler runs, and the method calls itself again only
        /// if material data is now present.
        /// </summary>
        public void RunCalculator(CydeTo.DataTools.OrderData order = null)
        {
            //重新录入数量或者尺寸的时候要可以重新下单，设计界面上保存的订单只是一个中间存贮，只有当用户点击完成才会被应用
            m_currentOrder = m_currentOrder ?? order;
            // Dereferences MainGridFrame directly, so a frame must exist before this is called.
            if (MainGridFrame.MaterialData == null)
            {
                MessageBox.Show("请先指定材料", CydeTo.Program.Vendor);
                TsMaterialSettingClick(null, null);
                if (MainGridFrame.MaterialData != null)
                {
                    this.RunCalculator(order);
                }
                return;
            }

            // Shows the wait cursor during renumbering and restores the previous cursor
            // afterwards.
            var tempCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            MainGridFrame.ReNumberBar();
            this.Cursor = tempCursor;
        }

        public override void CommandDeleteSelected()
        {
        }

        private void MenuItemDelClick(object sender, EventArgs e)
        {
            CommandDeleteSelected();
        }

        /// <summary>
        /// 玻璃特性的设置事件
        /// </summary>
        private void TsGlassSettingClick(object sender, EventArgs e)
        {
            // After the dialog is confirmed, the frame readjusts glass sizes by their fixed
            // settings before the redraw.
            using (var form = new GlassPropertyDlg(m_selectedGlassList))
            {
                if (DialogResult.OK != form.ShowDialog())
                {
                    return;
                }
                GridFrame gridFrame = GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);
                gridFrame.AdjustGlassByFixed();
                DoInvalidate(true);
            }
        }

        /// <summary>
        /// 玻璃变量窗口的设置事件
        /// </summary>
        private void TsGlassVarsSettingClick(object sender, EventArgs e)
        {
            // Same flow as the property dialog: edit variables for the stored panes, then readjust
            // glass in the frame and redraw.
            using (var form = new GlassVarsDlg(m_selectedGlassList, GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer)))
            {
                if (DialogResult.OK != form.ShowDialog())
                {
                    return;
                }
                GridFrame gridFrame = GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);
                gridFrame.AdjustGlassByFixed();
                DoInvalidate(true);
            }
        }

        /// <summary>
        /// Tries the menus in priority order (45-degree bars, glass, cross points, flowers) and
        /// shows the first whose selection is non-empty; with none, the material menu appears.
        /// </summary>
        private void ProcessRightButton(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_ShowBarContextMenu())
                {
                    return;
                }
                if (_ShowGlassContextMenu())
                {
                    return;
                }
                if (_ShowCrossContextMenu())
                {
                    return;
                }
                if (_ShowFlowerContextMenu())
                {
                    return;
                }

                _ShowMaterialContextMenu();
            }
        }

        /// <summary>
        /// Order matters: base selection handling runs first, so the cross-point filter and the
        /// context menus see the selection produced by this click.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ProcessEditDim(e);
            ProcessDrawObject(e);
            ProcessCrossPoints();
            ProcessRightButton(e);
        }

        private void ProcessCrossPoints()
        {
            if (!QuickSelectCross)
            {
                return;
            }

            // Skips work when nothing is selected.
            if (m_model.SelectedCount == 0)
            {
                return;
            }
            var list = new List<IDrawObject>();
            // Non-cross objects are gathered first and removed afterwards so the selection is not
            // changed while it is being enumerated.
            foreach (var item in m_model.SelectedObjects)
            {
                if (item is CrossPoint)
                {
                    continue;
                }
                list.Add(item);
            }

            foreach (var item in list)
            {
                m_model.RemoveSelectedObject(item);
            }
        }

        /// <summary>
        /// Crops the rendered canvas to the frame area and returns a colour-inverted copy of it.
        /// </summary>
        public Bitmap GetScreenShot()
        {
            Bitmap image = GetOnlyBoudingBoxImage();
            return ColorManipulator.InvertColor(image);
        }

        private Bitmap GetOnlyBoudingBoxImage()
        {
            // Without a ModelDesign model the full static canvas image is returned uncropped.
            ModelDesign model = this.m_model as ModelDesign;
            if (model == null)
            {
                return m_staticImage;
            }

            DrawingLayer layer = this.m_model.ActiveLayer as DrawingLayer;
            GridFrame gridFrame = GridFrame.FindFrame(layer);

            CanvasWrapper wrapper = new CanvasWrapper(this, Graphics.FromHwnd(this.Handle), this.ClientRectangle);
            RectangleF rect = gridFrame.GetBoundingRect(wrapper);

            // Tooltips that reach past the frame's right edge widen the capture rectangle so they
            // are included; only the right side is extended.
            foreach (IDrawObject item in m_model.ActiveLayer.Objects)
            {
                Tooltip tip = item as Tooltip;
                if (tip != null)
                {
                    RectangleF r = tip.GetBoundingRect(wrapper);
                    if (r.Right > rect.Right)
                    {
                        rect.Width += (r.Right - rect.Right);
                    }
                }
            }

            rect.Y += rect.Height;
            RectangleF rectSc = ToScreen(rect);
            // The bounding rectangle is converted to screen pixels and that region of the static
            // image is copied into a bitmap of the same pixel size.
            var image = new Bitmap((int)rectSc.Width, (int)rectSc.Height);
            using (var gr = Graphics.FromImage(image))
            {
                gr.DrawImage(m_staticImage, new Rectangle(0, 0, image.Width, image.Height), rectSc, GraphicsUnit.Pixel);
            }
            // The temporary wrapper and its window Graphics were created only for measuring and
            // are released before returning.
            wrapper.Graphics.Dispose();
            wrapper.Dispose();
            return image;
        }

        /// <summary>
        /// Renders every visible layer into a fresh bitmap tagged with 300 DPI, using the unit
        /// rectangle that matches the current client area.
        /// </summary>
        public Bitmap GetGlassImage()
        {
            Rectangle clientRectangle = this.ClientRectangle;
            var image = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            image.SetResolution(300, 300);
            CanvasWrapper canvasWrapper = new CanvasWrapper(this, Graphics.FromImage(image),this.ClientRectangle);
            RectangleF unitrect = ScreenUtils.ToUnitNormalized(canvasWrapper, clientRectangle);
            if (float.IsNaN(unitrect.Width) || float.IsInfinity(unitrect.Width))
            {
                unitrect = ScreenUtils.ToUnitNormalized(canvasWrapper, clientRectangle);

            }
            var wrapper = new CanvasWrapper(this, Graphics.FromImage(image), this.ClientRectangle);
            wrapper.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            ICanvasLayer[] layers = m_model.Layers;
            // Non-active visible layers are drawn from the last to the first, and the active layer
            // is drawn afterwards on top of them.
            for (int i = layers.Length - 1; i >= 0; i--)
            {
                if (layers[i] != m_model.ActiveLayer && layers[i].Visible)
                {
                    layers[i].Draw(wrapper, unitrect);
                }
            }

            if (m_model.ActiveLayer != null)
            {
                DrawingLayer layer = m_model.ActiveLayer as DrawingLayer;
                if (layer != null)
                {
                    // The active layer is drawn in black for the image, and its colour is restored
                    // so the on-screen view keeps its own colour.
                    Color oldColor = layer.Color;
                    layer.Color = Color.Black;
                    layer.Draw(wrapper, unitrect);
                    layer.Color = oldColor;
                }
            }

            wrapper.Dispose();
            return image;
        }

        /// <summary>
        /// 得到bitmap
        /// </summary>
        /// <returns></returns>
        public Bitmap GetAlumImage()
        {
            // Returns a new bitmap copied from the static canvas image, so callers can change or
            // dispose it without affecting the control's buffer.
            Bitmap image = new Bitmap(m_staticImage);

            return image;
        }

        protected override void HandleSelection(List<IDrawObject> selected)
        {
            // Object types blocked by the CanSelect flags are dropped from the model's selection
            // after the base class has chosen it.
            base.HandleSelection(selected);

            if (!this.CanSelectGlass)
            {
                var objects = m_model.SelectedObjects.OfType<GridGlass>().ToList();
                objects.ForEach(e => m_model.RemoveSelectedObject(e));
            }

            if (!this.CanSelectBar)
            {
                var objects = m_model.SelectedObjects.OfType<GridBar>().ToList();
                objects.ForEach(e => m_model.RemoveSelectedObject(e));

                // Disabling bar selection also blocks frame selection.
                var frames = m_model.SelectedObjects.OfType<GridFrame>().ToList();
                frames.ForEach(e => m_model.RemoveSelectedObject(e));
            }

            if (CanSelectFlower == false)
            {
                var objects = m_model.SelectedObjects.OfType<Flower>().ToList();
                objects.ForEach(e => m_model.RemoveSelectedObject(e));
            }

            if (DrawObjectSelected != null)
            {
                // Subscribers get the list passed into this method, which can still contain
                // objects the flags above removed from the model's selection.
                DrawObjectSelected(selected);
            }
        }

        #region 工具菜单（位于menu上）
        /// <summary>
        /// Returns the active layer only when the model is a ModelDesign; otherwise null.
        /// </summary>
        private DrawingLayer GetLayer()
        {
            ModelDesign model = this.Model as GridCanvas.ModelDesign;
            if (model != null)
            {
                return model.ActiveLayer as DrawingLayer;
            }
            return null;
        }

        /// <summary>
        /// Sets the frame's row and column counts, lets it generate bars and glass, and adds each
        /// generated object to the active layer so it is drawn and selectable.
        /// </summary>
        public void CreateFrameGrid(int rowCount, int columnCount)
        {
            GridFrame gridFrame = GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);
            if (gridFrame == null)
            {
                return;
            }

            ModelDesign model = this.Model as GridCanvas.ModelDesign;
            DrawingLayer layer = GetLayer();
            gridFrame.Dimension = new Locator(rowCount, columnCount);

            gridFrame.CreateFrameBars();

            foreach (GridBar item in gridFrame.AllBars)
            {
                model.AddObject(layer, item);
            }
            foreach (GridGlass item in gridFrame.AllGlasses)
            {
                model.AddObject(layer, item);
            }
            DoInvalidate(true);
        }

        /// <summary>
        /// 检查结点
        /// </summary>
        public void CheckCrossPoint()
        {
            // Regenerates cross points from scratch: every existing cross point on the active
            // layer is deleted before new ones are computed.
            GridFrame gridFrame = GridFrame.FindFrame(m_model.ActiveLayer as DrawingLayer);
            if (gridFrame == null)
            {
                return;
            }

            IEnumerable<CrossPoint> crosses = ((DrawingLayer)m_model.ActiveLayer).Objects.OfType<CrossPoint>();
            ((DrawingLayer)m_model.ActiveLayer).DeleteObjects(crosses);

            IEnumerable<GridBar> hBars = gridFrame.AllBars.Where(b => b.IsHorizontal());
            IEnumerable<GridBar> vBars = gridFrame.AllBars.Where(b => b.IsVertical());
            List<CrossPoint> newCrosses = new List<CrossPoint>();

            // Every horizontal bar is tested against every vertical bar, e.g. 3 horizontal and 4
            // vertical bars give 12 tests.
            foreach (GridBar hBar in hBars)
            {
                foreach (GridBar vBar in vBars)
                {
                    if (HitUtil.LinesIntersect(hBar.P1A, hBar.P2A, vBar.P1A, vBar.P2A))
                    {
                        // The cross point sits at the vertical bar's X and the horizontal bar's Y;
                        // CreateObject may decline a pair by returning null.
                        UnitPoint p = new UnitPoint(vBar.X, hBar.Y);
                        CrossPoint cross = CrossPoint.CreateObject(hBar, vBar, p);
                        if (cross != null)
                        {
                            newCrosses.Add(cross);
                        }
                    }
                }
            }

            newCrosses.ForEach(e =>
            {
                ((DrawingLayer)m_model.ActiveLayer).AddObject(e);
            });
        }

        /// <summary>
        /// 清除玻璃
        /// </summary>
        public void ClearGlass()
        {
            // Deletes every glass object on the active layer; the message about a missing frame
            // appears after the deletion.
            DrawingLayer layer = GetLayer();
            var glasses = layer.GetDrawObjects().OfType<GridGlass>().ToList();
            layer.DeleteObjects(glasses);
            if (MainGridFrame == null)
            {
                MessageBox.Show("外框内没有玻璃");
            }
        }

        /// <summary>
        /// 清除参考线
        /// </summary>
        public void ClearReferenceLines()
        {
            // Deletes every GridReferenceLine object on the active layer.
            DrawingLayer layer = GetLayer();
            var glasses = layer.GetDrawObjects().OfType<GridReferenceLine>().ToList();
            layer.DeleteObjects(glasses);
        }
        #endregion
    }
}
