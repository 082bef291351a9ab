/*
 * Shows a window design on a WinForms control and turns mouse and key input into edits of the
 * model it holds. Points map between design units (y up) and pixels (y down) through one scale and
 * one pan offset, which zooming, panning, fitting and centring all change. Painting keeps the
 * layers in a cached bitmap that is redrawn only when marked dirty, then lays the object being
 * drawn, the snap mark and the rubber band over it on every paint. A command state, set by the
 * commands and by mouse-down, decides what mouse-move and mouse-up do, and mouse-up returns the
 * short-lived states to select.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using Canvas.MyDrawTools;

namespace Canvas
{
    /// <summary>
    /// The mouse works as a state machine: select is idle; a middle press enters pan, a press on a
    /// selected object enters move, and a press on a node of one enters editNode, and all three
    /// drop back to select on release; draw lasts until the tool finishes or Escape is pressed.
    /// </summary>
    public enum eCommandType
    {
        select,
        pan,
        move,
        draw,
        edit,
        editNode,
        moveanddraw,
    }

    /// <summary>
    /// 设计画布：绘制模型的图层，换算屏幕与设计单位，处理鼠标、选择、捕捉和命令
    /// </summary>
    public partial class CanvasCtrl : UserControl
    {
        protected ICanvasOwner m_owner;
        protected IModel m_model;
        protected CanvasWrapper m_canvaswrapper;
        protected eCommandType m_commandType = eCommandType.select;
        /// <summary>
        /// The object being drawn; it reaches the layer only when its mouse-down answers Done or
        /// DoneRepeat.
        /// </summary>
        protected IDrawObject m_newObject;
        /// <summary>
        /// Holds the visible layers as last drawn; m_staticDirty says whether the next paint must
        /// redraw it.
        /// </summary>
        protected Bitmap m_staticImage;
        protected string m_drawObjectId = string.Empty;
        protected bool m_staticDirty = true;

        // Pixels per design unit, and the screen position of the unit origin.
        protected float m_screenResolution = 0.3f;
        /// <summary>
        /// A negative Y means no vertical position has been set yet, so PanOffsetY keeps the origin
        /// at a fixed distance from the bottom edge as the control resizes.
        /// </summary>
        protected PointF m_panOffset = new PointF(60, -1);

        /// <summary>
        /// Screen position of the last press, and the fixed corner of the rubber band.
        /// </summary>
        private Point m_mouseDownPoint;
        /// <summary>
        /// Screen position at the previous mouse event; pan and move act on the difference from it.
        /// </summary>
        private PointF m_lastMouse;
        /// <summary>
        /// True while a left press that hit nothing is held, so that dragging draws a selection
        /// rectangle.
        /// </summary>
        private bool m_dragging;
        private Rectangle m_selectionRect = Rectangle.Empty;
        private ISnapPoint m_snappoint;
        /// <summary>
        /// The node being dragged; Escape cancels it and the mouse release finishes it.
        /// </summary>
        private INodePoint m_editNode;

        public CanvasCtrl()
            : this(null, new DataModel())
        {
        }

        public CanvasCtrl(ICanvasOwner owner, IModel datamodel)
        {
            m_owner = owner;
            m_model = datamodel ?? new DataModel();
            // Made with no Graphics, this wrapper serves coordinate conversions and mouse
            // handling; each paint hands it that paint's Graphics.
            m_canvaswrapper = new CanvasWrapper(this, null, ClientRectangle);
            // Double buffering with user painting avoids flicker; Selectable lets the Focus call
            // in mouse-down take keys for Escape and Delete.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        public DataModel Model
        {
            // Null when the model given is an IModel other than DataModel.
            get { return m_model as DataModel; }
        }

        public CanvasWrapper CanvasWrapper
        {
            get { return m_canvaswrapper; }
        }

        public eCommandType CommandType
        {
            get { return m_commandType; }
        }

        public List<Frame> WindowFrames
        {
            get { return GetDrawObjects<Frame>(); }
        }

        public Frame WindowFrame
        {
            // Falls back to the first frame of the active layer when nothing selected leads to
            // one.
            get { return SelectFrame ?? WindowFrames.FirstOrDefault(); }
        }

        /// <summary>
        /// 选中的框，或选中图元所在的框
        /// </summary>
        public Frame SelectFrame
        {
            get
            {
                // Scans in selection order and returns the first match, so when two frames are
                // involved the one selected earlier wins.
                foreach (var obj in m_model.SelectedObjects)
                {
                    if (obj is Frame) return (Frame)obj;
                    var dock = obj as ICanDockToFrame;
                    if (dock != null && dock.DockingFrame != null) return dock.DockingFrame;
                }
                return null;
            }
        }

        public List<Mullion> SelectMullions
        {
            get { return m_model.SelectedObjects.OfType<Mullion>().ToList(); }
        }

        public List<T> GetDrawObjects<T>()
        {
            return m_model.ActiveLayer.Objects.OfType<T>().ToList();
        }

        #region 坐标换算
        public float ToScreen(double unitvalue)
        {
            return (float)(unitvalue * m_screenResolution);
        }

        public PointF ToScreen(UnitPoint point)
        {
            // Example: scale 0.3, pan (60, -1) and height 600 give a PanOffsetY of 540, so unit
            // (100, 200) maps to (60 + 30, 540 - 60) = (90, 480). Y is subtracted because screen y
            // grows downwards.
            return new PointF((float)(point.X * m_screenResolution + m_panOffset.X), (float)(PanOffsetY - point.Y * m_screenResolution));
        }

        public double ToUnit(float screenvalue)
        {
            return screenvalue / m_screenResolution;
        }

        public UnitPoint ToUnit(PointF screenpoint)
        {
            // The inverse of ToScreen: (90, 480) gives ((90 - 60) / 0.3, (540 - 480) / 0.3) =
            // (100, 200).
            return new UnitPoint((screenpoint.X - m_panOffset.X) / m_screenResolution, (PanOffsetY - screenpoint.Y) / m_screenResolution);
        }

        // Until panned, the unit origin sits 60 pixels above the bottom edge.
        private float PanOffsetY
        {
            get { return m_panOffset.Y < 0 ? ClientRectangle.Height - 60 : m_panOffset.Y; }
        }

        public UnitPoint GetMousePoint()
        {
            return ToUnit(PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// 平移，使设计单位的一点落在画布中央
        /// </summary>
        public void SetCenter(UnitPoint center)
        {
            // Solves ToScreen(center) = (Width/2, Height/2) for the offset; Y is added because
            // unit y runs upward. The halves use integer division, so odd sizes round down.
            m_panOffset = new PointF((float)(ClientRectangle.Width / 2 - center.X * m_screenResolution), (float)(ClientRectangle.Height / 2 + center.Y * m_screenResolution));
            DoInvalidate(true);
        }

        /// <summary>
        /// 缩放并平移，使全部的框(窗框、格条外框)显示在画布中
        /// </summary>
        public void ZoomToFit()
        {
            // Gathers the unit bounds of frames and grid frames; here a RectangleF has Top as its
            // upper unit y and Top - Height as its lower one, as the grid frame's rectangle built
            // from P1 and P2 shows.
            var rects = m_model.ActiveLayer.Objects.OfType<Frame>().Select(f => f.GetUnitRect())
                .Concat(m_model.ActiveLayer.Objects.OfType<GridCanvas.GridFrame>().Select(f => new RectangleF((float)f.P1.X, (float)f.P2.Y, (float)(f.P2.X - f.P1.X), (float)(f.P2.Y - f.P1.Y)))).ToList();
            // With nothing to fit, or a control too small for the 60-pixel margins, the view stays
            // as it is.
            if (rects.Count == 0 || ClientRectangle.Width < 40 || ClientRectangle.Height < 40) return;
            float left = rects.Min(r => r.Left), right = rects.Max(r => r.Right);
            float bottom = rects.Min(r => r.Top - r.Height), top = rects.Max(r => r.Top);
            // A minimum of one unit across keeps a single point or a straight line from dividing
            // by zero.
            float w = Math.Max(1, right - left), h = Math.Max(1, top - bottom);
            // The smaller scale fits both ways with 60 pixels on each side. Example: a client of
            // 1000 by 600 and bounds of 2000 by 1000 units give min(880/2000, 480/1000) = 0.44.
            m_screenResolution = Math.Min((ClientRectangle.Width - 120) / w, (ClientRectangle.Height - 120) / h);
            // Places the left edge at x 60 and the bottom 60 pixels above the lower edge: with
            // left 0 and bottom 0 the offset is (60, 540), so the top-right corner (2000, 1000)
            // lands at (940, 100).
            m_panOffset = new PointF(60 - left * m_screenResolution, ClientRectangle.Height - 60 + bottom * m_screenResolution);
            DoInvalidate(true);
        }
        #endregion

        #region 绘制
        public void DoInvalidate(bool dostatic)
        {
            // The flag is read only by the next OnPaint; without it, model changes would paint the
            // stale cached image.
            if (dostatic) m_staticDirty = true;
            Invalidate();
        }

        public void DoInvalidate(bool dostatic, RectangleF rect)
        {
            DoInvalidate(dostatic);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DoInvalidate(true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0) return;
            // A resize makes a new bitmap of the client size and forces a full redraw into it.
            if (m_staticImage == null || m_staticImage.Size != ClientRectangle.Size)
            {
                m_staticImage?.Dispose();
                m_staticImage = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
                m_staticDirty = true;
            }
            if (m_staticDirty)
            {
                using (Graphics g = Graphics.FromImage(m_staticImage))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.Clear(BackColor);
                    // A wrapper on the bitmap's Graphics, so the layers draw into the cache and
                    // not onto the screen.
                    var dcStatic = new CanvasWrapper(this, g, ClientRectangle);
                    DrawCoordinateCenter(dcStatic);
                    // The visible area in units is passed to each layer's Draw.
                    var unitrect = ScreenUtils.ToUnitNormalized(dcStatic, ClientRectangle);
                    foreach (var layer in m_model.Layers.OfType<DrawingLayer>().Where(l => l.Visible))
                        layer.Draw(dcStatic, unitrect);
                }
                m_staticDirty = false;
            }
            // Everything after this is drawn straight onto the screen on each paint, so moving the
            // mouse while drawing needs only Invalidate and not a rebuild of the cache.
            e.Graphics.DrawImage(m_staticImage, 0, 0);
            var dc = new CanvasWrapper(this, e.Graphics, ClientRectangle);
            if (m_newObject != null)
                m_newObject.Draw(dc, RectangleF.Empty);
            if (m_snappoint != null)
                m_snappoint.Draw(dc);
            if (!m_selectionRect.IsEmpty)
                using (var pen = new Pen(Color.SteelBlue) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, m_selectionRect);
            // From here on m_canvaswrapper draws to this paint's Graphics, and mouse handlers and
            // tools reach it through the wrapper.
            m_canvaswrapper.Graphics = e.Graphics;
            m_canvaswrapper.ClientRectangle = ClientRectangle;
        }

        protected virtual void DrawCoordinateCenter(CanvasWrapper dcStatic)
        {
            // A small grey cross at the unit origin, 10 pixels each way.
            PointF o = ToScreen(new UnitPoint(0, 0));
            dcStatic.Graphics.DrawLine(Pens.LightGray, o.X - 10, o.Y, o.X + 10, o.Y);
            dcStatic.Graphics.DrawLine(Pens.LightGray, o.X, o.Y - 10, o.X, o.Y + 10);
        }

        /// <summary>
        /// 把当前图元画到一张图片上；notTopView 时不画俯视图
        /// </summary>
        public Bitmap ExportWindowImageWithNotTopView(bool notTopView)
        {
            // The bitmap is the size of the control and is drawn with its current scale and pan,
            // showing only active-layer objects; the caller owns the bitmap.
            var bmp = new Bitmap(Math.Max(1, ClientRectangle.Width), Math.Max(1, ClientRectangle.Height));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                var dc = new CanvasWrapper(this, g, ClientRectangle);
                var unitrect = ScreenUtils.ToUnitNormalized(dc, ClientRectangle);
                foreach (var obj in m_model.ActiveLayer.Objects.Where(o => !(notTopView && o is MyDrawTools.TopView)))
                    obj.Draw(dc, unitrect);
            }
            return bmp;
        }
        #endregion

        #region 命令
        public void CommandSelectDrawTool(string drawobjectid)
        {
            // Ends any command in progress first, so a half-drawn object or a node edit isn't
            // carried into the new tool.
            CommandEscape();
            m_commandType = eCommandType.draw;
            m_drawObjectId = drawobjectid;
            Cursor = Cursors.Cross;
        }

        public virtual void CommandEscape()
        {
            // A node still being dragged is cancelled rather than finished.
            m_editNode?.Cancel();
            m_editNode = null;
            m_newObject = null;
            m_snappoint = null;
            m_commandType = eCommandType.select;
            m_drawObjectId = string.Empty;
            Cursor = Cursors.Default;
            DoInvalidate(true);
        }

        public virtual void CommandDeleteSelected()
        {
            // Copied, because clearing the selection below empties the model's own list.
            var selected = m_model.SelectedObjects.ToList();
            if (selected.Count == 0) return;
            // Clearing first resets each object's Selected flag before the objects go.
            m_model.ClearSelectedObjects();
            // A frame takes what stands in it along; anything else leaves its frame mended.
            foreach (var obj in selected.ToList())
            {
                // Iterates a copy because AddRange grows selected; the children added are deleted
                // but are not walked themselves.
                if (obj is Frame)
                    selected.AddRange(((Frame)obj).Children);
                else
                    (obj as ICanDockToFrame)?.DockingFrame?.RemoveChild(obj);
            }
            m_model.DeleteObjects(selected);
            DoInvalidate(true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled here, ahead of normal key dispatch; returning true marks the key as used so
            // it goes no further.
            if (keyData == Keys.Escape)
            {
                CommandEscape();
                return true;
            }
            if (keyData == Keys.Delete)
            {
                CommandDeleteSelected();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 鼠标
        /// <summary>
        /// 画图命令下的按下：第一次按下由模型创建图元，图元的回答决定命令是否结束
        /// </summary>
        protected virtual void HandleMouseDownWhenDrawing(UnitPoint mouseunitpoint, ISnapPoint snappoint)
        {
            // Only a draw command has a tool to feed.
            if (m_commandType != eCommandType.draw) return;
            if (m_newObject == null)
            {
                // An id with no registered tool gives null, and the press does nothing while the
                // draw command stays open.
                m_newObject = DataModel.NewDrawObject(m_drawObjectId);
                if (m_newObject == null) return;
                (m_newObject as DrawObjectBase)?.InitializeFromModel(m_canvaswrapper, mouseunitpoint, (DrawingLayer)m_model.ActiveLayer, snappoint);
            }
            // Every press, the first one included, goes to the object, which answers whether the
            // shape is complete.
            var result = m_newObject.OnMouseDown(m_canvaswrapper, mouseunitpoint, snappoint);
            // Any other answer keeps the object in progress for the next press.
            switch (result)
            {
                case eDrawObjectMouseDown.Done:
                    m_model.AddObject(m_model.ActiveLayer, m_newObject);
                    m_newObject = null;
                    CommandEscape();
                    break;
                // Adds the object but stays in draw with the same tool id, so the next press
                // starts a new object.
                case eDrawObjectMouseDown.DoneRepeat:
                    m_model.AddObject(m_model.ActiveLayer, m_newObject);
                    m_newObject = null;
                    break;
                // Ends the command without adding the object.
                case eDrawObjectMouseDown.FinishCommand_RemoveObject:
                    m_newObject = null;
                    CommandEscape();
                    break;
            }
            DoInvalidate(true);
        }

        /// <summary>
        /// 选择变了：给出选中的图元
        /// </summary>
        public event Action<List<IDrawObject>> SelectionChanged;

        protected virtual void HandleSelection(List<IDrawObject> selected)
        {
            // Ctrl adds to the selection; without it the list replaces the selection, and an empty
            // list clears it.
            bool add = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            if (!add) m_model.ClearSelectedObjects();
            foreach (var obj in selected)
                m_model.AddSelectedObject(obj);
            DoInvalidate(true);
            // Handlers get a copy of the whole selection as it now stands, including earlier
            // objects kept by Ctrl.
            SelectionChanged?.Invoke(m_model.SelectedObjects.ToList());
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes keyboard focus so that Escape and Delete reach ProcessCmdKey.
            Focus();
            m_mouseDownPoint = e.Location;
            m_lastMouse = e.Location;
            UnitPoint mousepoint = ToUnit(e.Location);
            if (e.Button == MouseButtons.Middle)
            {
                // Only an idle canvas pans; in other commands the middle button changes nothing.
                m_commandType = m_commandType == eCommandType.select ? eCommandType.pan : m_commandType;
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (m_commandType == eCommandType.draw)
            {
                // A snap found during mouse-move replaces the raw point.
                HandleMouseDownWhenDrawing(m_snappoint != null ? m_snappoint.SnapPoint : mousepoint, m_snappoint);
                // A dialog opened on the press took its release: the release is handled here.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                    OnMouseUp(e);
                return;
            }
            if (m_commandType == eCommandType.select)
            {
                // A node of a selected object is dragged rather than the object picked.
                m_editNode = m_model.SelectedObjects.Select(o => o.NodePoint(m_canvaswrapper, mousepoint)).FirstOrDefault(n => n != null);
                if (m_editNode != null)
                {
                    m_commandType = eCommandType.editNode;
                    return;
                }
                // The last object drawn at the point lies on top, so a click picks it.
                var hit = m_model.GetHitObjects(m_canvaswrapper, mousepoint);
                var top = hit.LastOrDefault();
                // Pressing on an object that is already selected starts moving the whole selection
                // instead of selecting again, so a multiple selection survives the press.
                if (top != null && m_model.IsSelected(top))
                {
                    m_commandType = eCommandType.move;
                    return;
                }
                HandleSelection(top != null ? new List<IDrawObject> { top } : new List<IDrawObject>());
                // Only a press on empty space starts a rubber-band selection; the selection was
                // already cleared above unless Ctrl was held.
                m_dragging = top == null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UnitPoint mousepoint = ToUnit(e.Location);
            // The owner, if there is one, is told the unit position on every move.
            m_owner?.SetPositionInfo(mousepoint);
            if (m_commandType == eCommandType.pan)
            {
                // Adds the pixel change since the last event; starting from PanOffsetY fixes a
                // vertical offset the first time the canvas is panned.
                m_panOffset = new PointF(m_panOffset.X + e.X - m_lastMouse.X, PanOffsetY + e.Y - m_lastMouse.Y);
                DoInvalidate(true);
            }
            else if (m_commandType == eCommandType.editNode && e.Button == MouseButtons.Left)
            {
                // The node follows the raw unit point, without snapping.
                m_editNode.SetPosition(mousepoint);
                DoInvalidate(true);
            }
            else if (m_commandType == eCommandType.move && e.Button == MouseButtons.Left)
            {
                // The previous position is converted to units at the current scale, so the objects
                // move by a unit delta that follows the cursor at any zoom.
                UnitPoint last = ToUnit(m_lastMouse);
                m_model.MoveObjects(new UnitPoint(mousepoint.X - last.X, mousepoint.Y - last.Y), m_model.SelectedObjects.ToList());
                DoInvalidate(true);
            }
            else if (m_commandType == eCommandType.draw)
            {
                // No snap types are given, so whatever the first hit object offers is used.
                m_snappoint = m_model.SnapPoint(m_canvaswrapper, mousepoint, null, null);
                m_owner?.SetSnapInfo(m_snappoint);
                m_newObject?.OnMouseMove(m_canvaswrapper, mousepoint);
                // Only the overlay changes, so the cached image is kept.
                Invalidate();
            }
            else if (m_dragging && e.Button == MouseButtons.Left)
            {
                // Normalised so the rectangle has a positive size whichever way the drag goes.
                m_selectionRect = Rectangle.FromLTRB(Math.Min(m_mouseDownPoint.X, e.X), Math.Min(m_mouseDownPoint.Y, e.Y), Math.Max(m_mouseDownPoint.X, e.X), Math.Max(m_mouseDownPoint.Y, e.Y));
                Invalidate();
            }
            // Always updated, so each delta counts only the latest step.
            m_lastMouse = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_commandType == eCommandType.editNode)
            {
                // Commits the node drag.
                m_editNode.Finish();
                m_editNode = null;
                DoInvalidate(true);
            }
            // A node dragged or objects moved change the drawing as much as an object drawn does.
            if (m_commandType == eCommandType.move || m_commandType == eCommandType.editNode)
                (m_model.ActiveLayer as DrawingLayer)?.TriggerContentChanged();
            // The short-lived states end with the release; draw and select stay as they are.
            if (m_commandType == eCommandType.pan || m_commandType == eCommandType.move || m_commandType == eCommandType.editNode)
                m_commandType = eCommandType.select;
            if (m_dragging && !m_selectionRect.IsEmpty)
            {
                var unitrect = ScreenUtils.ToUnitNormalized(m_canvaswrapper, m_selectionRect);
                // Dragged rightwards only objects wholly inside are taken; leftwards any that cross.
                HandleSelection(m_model.GetHitObjects(m_canvaswrapper, unitrect, e.X < m_mouseDownPoint.X));
            }
            m_dragging = false;
            m_selectionRect = Rectangle.Empty;
            if (m_newObject != null)
                m_newObject.OnMouseUp(m_canvaswrapper, ToUnit(e.Location), m_snappoint);
            Invalidate();
        }

        /// <summary>
        /// 滚轮以鼠标位置为中心缩放
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            UnitPoint before = ToUnit(e.Location);
            // Each notch zooms by 10%, in or out by the same ratio.
            m_screenResolution *= e.Delta > 0 ? 1.1f : 1 / 1.1f;
            PointF after = ToScreen(before);
            // Shifts the offset so that the unit point under the cursor before the zoom is under
            // it again. Example: at scale 0.3 and offset 60, unit 100 sits at x 90; at scale 0.33
            // it would land at 93, so the offset moves 3 left to 57.
            m_panOffset = new PointF(m_panOffset.X + e.X - after.X, PanOffsetY + e.Y - after.Y);
            DoInvalidate(true);
        }
        #endregion
    }
}

namespace Canvas
{
    public partial class CanvasCtrl
    {
        public RectangleF ToScreen(RectangleF unitrect)
        {
            // Goes through the control's own wrapper.
            return ScreenUtils.ToScreen(m_canvaswrapper, unitrect);
        }
    }
}
