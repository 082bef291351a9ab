/*
 * Models a flower part placed on the grid canvas. It is built from content drawings, cutting
 * curves and two lists of bonding points (plain and milled), framed by the P1–P2 box and a center.
 * CreateBondingBars checks those points against the bars of a GridFrame and caches, for each bar,
 * the points it passes through. BreakBar and MergeBar use that cache to split or rejoin bars
 * through the frame, the active layer and undo commands, and GetDockingPoints exposes it. Move,
 * Rotate and the flips shift every point set, the cache included, so it stays usable between
 * calls. XML and protobuf attributes, GetObjectData and LoadContent handle persistence.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Linq;

using Canvas.DrawTools;

using GridCanvas;
using Canvas;
using System.Windows.Forms;

using DevExpress.XtraPrinting.Native;

using ProtoBuf;
using Newtonsoft.Json;

namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// Protobuf member numbers 1–9 identify stored fields, so renumbering them stops previously
    /// saved flowers from reading back correctly.
    /// </summary>
    [ProtoContract]
    public class Flower : DrawObjectBase, IDrawObject, ISerialize, ITransform
    {
        /// <summary>
        /// Reference point for the part: Location, SnapPoint, GetInfoAsString and
        /// InitializeFromFlower (as the offset added to template coordinates) all use it.
        /// </summary>
        protected UnitPoint m_center;
        /// <summary>
        /// Lower-left and upper-right corners of the box used for hit testing and screen bounds,
        /// kept in step with the content by Move, the flips and CalcP1P2.
        /// </summary>
        private UnitPoint m_p1;
        private UnitPoint m_p2;

        /// <summary>
        /// Exposes the live list, so a deserializer or caller that assigns it replaces the list
        /// CreateBondingBars and SnapPoint read.
        /// </summary>
        [ProtoMember(1),XmlSerializable]
        public List<UnitPoint> BondPoints
        {
            get { return m_bondingPoints; }
            set { m_bondingPoints = value; }
        }

        /// <summary>
        /// Milled bonding points are kept apart from plain ones, but CreateBondingBars and
        /// SnapPoint treat both lists the same way.
        /// </summary>
        [ProtoMember(2), XmlSerializable]
        public List<UnitPoint> BondPointsWithMilling
        {
            get { return m_bondingPointsWithMilling; }
            set { m_bondingPointsWithMilling = value; }
        }

        [ProtoMember(3), XmlSerializable]
        public UnitPoint P1
        {
            get { return m_p1; }
            set { m_p1 = value; }
        }

        [ProtoMember(4), XmlSerializable]
        public UnitPoint P2
        {
            get { return m_p2; }
            set { m_p2 = value; }
        }

        [ProtoMember(5), XmlSerializable]
        public UnitPoint Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        /// <summary>
        /// Cutting curves are drawn after the content, so they paint on top of it, and they are
        /// written inside the same content element.
        /// </summary>
        public List<IDrawObject> CuttingCurves { get; set; }
        /// <summary>
        /// Girth is set only by callers; Copy is the only place here that carries it over.
        /// </summary>
        public double Girth { get; set; }
        
        /// <summary>
        /// 本例使用一个类型名称来标识一个对象。在Model的GetObjects()函数中
        /// 也使用
        /// </summary>
        public static string ObjectType
        {
            // The same text is the XML element name written by GetObjectData and the value Id
            // returns.
            get { return "flower"; }
        }

        [ProtoMember(6), XmlSerializable]
        public Locator ParentLocator
        {
            // A locator with Row and Col both zero or more counts as set; the default (-1,-1)
            // means unset, and then the master glass's locator is used if there is one.
            get {
                if (_plocator.Row >= 0 && _plocator.Col >= 0)
                    return _plocator;
                else if (MasterGridGlass != null)
                    return MasterGridGlass.Locator;
                else
                    return _plocator;
            }
            set { _plocator = value; }
        }
        [ProtoMember(7), XmlSerializable]
        public Locator Locator { get; set; }
        /// <summary>
        /// Assigning a location shifts the whole part by the difference from the current center;
        /// for example, center (10,5) set to (12,5) moves every point by (2,0).
        /// </summary>
        public UnitPoint Location
        {
            get { return m_center; }
            set {
                var off = new UnitPoint(value.X - m_center.X, value.Y - m_center.Y);
                this.Move(off);
                // Move has already shifted m_center by the offset; this sets the exact requested
                // value.
                m_center = value;
            }
        }
        public GridGlass MasterGridGlass { get; set; }
        [ProtoMember(8), XmlSerializable]
        public DockingLocation DockingLocation { get; set; }

        /// <summary>
        /// Rebuilds the bar-to-points cache from scratch. A point is filed under every bar whose
        /// HitTest accepts it, so one point can appear under several bars. A point that sits in
        /// both lists is added twice.
        /// </summary>
        public void CreateBondingBars(GridFrame gridFrame)
        {
            bondingsBars.Clear();
            foreach (var bar in gridFrame.AllBars)
            {
                foreach (var pt in m_bondingPoints.Where(pt => bar.HitTest(pt)))
                {
                    // Points with a NaN coordinate stand for missing positions and are never bound
                    // to a bar.
                    if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                    if (!bondingsBars.ContainsKey(bar))
                        bondingsBars.Add(bar, new List<UnitPoint>());
                    bondingsBars[bar].Add(pt);
                }
                foreach (var pt in m_bondingPointsWithMilling.Where(pt => bar.HitTest(pt)))
                {
                    if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                    if (!bondingsBars.ContainsKey(bar))
                        bondingsBars.Add(bar, new List<UnitPoint>());
                    bondingsBars[bar].Add(pt);
                }
            }
        }

        /// <summary>
        /// Splits each bar that passes through this flower. The cache is rebuilt first so the bar
        /// list handed to the undo command matches the bars processed. Nothing is done and no undo
        /// entry is made if no bar is hit.
        /// </summary>
        public void BreakBar(GridFrame gridFrame, IModel model)
        {
            CreateBondingBars(gridFrame);
            if (bondingsBars.Count == 0)
                return;
            DrawingLayer layer = model.ActiveLayer as DrawingLayer;
            EditCommandBreakByFlower editcmdbreak = new EditCommandBreakByFlower(gridFrame, this, layer, bondingsBars.Keys.ToList());
            foreach (var gbar in bondingsBars.Keys)
            {
                // BreakByFlower may return null, and then the bar stays as it was.
                GridBar bar2 = gbar.BreakByFlower(this);
                if (bar2 != null)
                {
                    gridFrame.AllBars.Add(bar2);
                    layer.AddObject(bar2);
                    editcmdbreak.NewBars.Add(bar2);
                    // The original bar is dropped only when it has no glasses left docked to it;
                    // otherwise it stays beside the new bar. BarRemoved records which case
                    // applied.
                    if (gbar.DockingGlasses.Count == 0)
                    {
                        editcmdbreak.BarRemoved[gbar] = true;
                        gridFrame.AllBars.Remove(gbar);
                        layer.DeleteObjects(new IDrawObject[] { gbar });
                    }
                }
            }
            // Bars changed here, so the frame's own bonding data is refreshed before the command
            // is stored for undo.
            gridFrame.ResetBondingBars();
            model.AddUndoCommand(editcmdbreak);
        }
        /// <summary>
        /// Returns the cached list itself, not a copy, so changes by the caller show up in the
        /// cache. Returns null for a bar this flower is not bound to, or before CreateBondingBars
        /// has run.
        /// </summary>
        public List<UnitPoint> GetDockingPoints(GridBar gridBar)
        {
            if (bondingsBars.ContainsKey(gridBar))
                return bondingsBars[gridBar];
            return null;
        }
        /// <summary>
        /// Removes this flower and joins the bar pieces it separated. Horizontal bars are grouped
        /// by row and vertical bars by column. Only groups of exactly two pieces are joined; other
        /// groups are left as they are. The leftover flowers then rebuild their caches because bars
        /// were deleted.
        /// </summary>
        public void MergeBar(IModel model)
        {
            DrawingLayer layer = model.ActiveLayer as DrawingLayer;
            GridFrame frame = GridFrame.FindFrame(layer);
            IEnumerable<GridBar> horiBars = bondingsBars.Keys.Where(b => b.IsHorizontal());
            var sortedBars = horiBars.GroupBy(b => b.Locator.Row);
            sortedBars.ForEach(g => {
                var bars = g.OrderBy(b => b.Locator.Col).ToList<GridBar>();
                // This return only skips the current group; the other groups are still processed.
                if (bars.Count != 2) return;
                GridBar start = bars[0];
                GridBar end = bars[1];
                start.DockingFlowers.Remove(this);
                // Fills the gap between the pieces with glasses found in that row; for example, if
                // start's last glass is in column 2 and end's first is in column 5, columns 3 and
                // 4 are looked up. Columns with no glass are skipped.
                for (int colIdx = start.DockingGlasses.Last().Locator.Col + 1; colIdx < end.DockingGlasses.First().Locator.Col; colIdx++)
                {
                    var gGlass = frame.FindGlass(start.Locator.Row, colIdx);
                    if (gGlass == null) continue;
                    start.DockingGlasses.Add(gGlass);
                }
                start.DockingGlasses.AddRange(end.DockingGlasses);
                // The joined bar takes end's end point, and end is deleted from both the frame and
                // the layer.
                start.EndPoint = end.EndPoint;
                frame.AllBars.Remove(end);
                layer.DeleteObjects(new IDrawObject[] { end });
            });
            var vertiBars = bondingsBars.Keys.Where(b => b.IsVertical());
            var sortedColBars = vertiBars.GroupBy(b => b.Locator.Col);
            sortedColBars.ForEach(g => {
                var bars = g.OrderBy(b => b.Locator.Row).ToList<GridBar>();
                if (bars.Count != 2) return;
                GridBar start = bars[0];
                GridBar end = bars[1];
                start.DockingFlowers.Remove(this);
                // Same gap fill as the horizontal case, walking rows within the shared column.
                for (int rowIdx = start.DockingGlasses.Last().Locator.Row + 1; rowIdx < end.DockingGlasses.First().Locator.Row; rowIdx++)
                {
                    var gGlass = frame.FindGlass(rowIdx, start.Locator.Col);
                    if (gGlass == null) continue;
                    start.DockingGlasses.Add(gGlass);
                }
                start.DockingGlasses.AddRange(end.DockingGlasses);
                start.EndPoint = end.EndPoint;
                frame.AllBars.Remove(end);
                layer.DeleteObjects(new IDrawObject[] { end });
            });
            frame.AllFlowers.Remove(this);
            layer.DeleteObjects(new IDrawObject[] { this });
            // Each remaining flower rebuilds its cache so none of them keeps a deleted bar as a
            // key.
            frame.AllFlowers.ForEach(fl => { fl.CreateBondingBars(frame); });
        }

        protected List<UnitPoint> m_bondingPoints = new List<UnitPoint>();
        protected List<UnitPoint> m_bondingPointsWithMilling = new List<UnitPoint>();
        /// <summary>
        /// Content drawings are stored by protobuf from this field, while XML uses the content
        /// element written by WriteContent.
        /// </summary>
        [ProtoMember(9)]
        protected List<IDrawObject> m_drawObjects = new List<IDrawObject>();
        /// <summary>
        /// (-1,-1) marks the locator as unset for ParentLocator.
        /// </summary>
        private Locator _plocator = new Locator(-1, -1);
        /// <summary>
        /// Runtime cache filled by CreateBondingBars. It is not serialized or copied, so a loaded
        /// or cloned flower needs CreateBondingBars again before BreakBar, MergeBar or
        /// GetDockingPoints can use it.
        /// </summary>
        private Dictionary<GridBar, List<UnitPoint>> bondingsBars = new Dictionary<GridBar, List<UnitPoint>>();

        public static string MenuName = "Flower";
        /// <summary>
        /// DockingCross is the default docking location for both constructors.
        /// </summary>
        public Flower()
        {
            this.CuttingCurves = new List<IDrawObject>();
            this.DockingLocation = DockingLocation.DockingCross;
        }
        public Flower(UnitPoint point, float width, System.Drawing.Color color)
        {
            this.CuttingCurves = new List<IDrawObject>();
            this.Center = point;
            this.Width = width;
            this.Color = color;
            this.Selected = false;
            this.DockingLocation = DockingLocation.DockingCross;
        }

        public void AddContent(IDrawObject obj)
        {
            m_drawObjects.Add(obj);
        }
        
        /// <summary>
        /// Files the point under the milled or the plain list depending on HasMilling.
        /// </summary>
        public void AddBondingPoint(BondingPoint bp)
        {
            if (bp.HasMilling)
                m_bondingPointsWithMilling.Add(bp.Point);
            else
                m_bondingPoints.Add(bp.Point);
        }
        /// <summary>
        /// Copies a template flower whose coordinates are relative to the origin, offsetting each
        /// by this flower's center. m_center must be set first. For example, template P1 (-5,-5)
        /// with center (100,50) gives P1 (95,45).
        /// </summary>
        public void InitializeFromFlower(Flower flower)
        {
            P1 = flower.P1 + m_center;
            P2 = flower.P2 + m_center;

            // Content and cutting curves are cleared before copying, while bonding points are
            // appended to whatever the lists already hold.
            m_drawObjects.Clear();
            foreach (IDrawObject obj in flower.m_drawObjects)
            {
                IDrawObject objclone = obj.Clone();
                objclone.Move(m_center);
                m_drawObjects.Add(objclone);
            }
            foreach (UnitPoint pt in flower.m_bondingPoints)
            {
                UnitPoint newpt = pt + m_center;
                m_bondingPoints.Add(newpt);
            }
            foreach (UnitPoint pt in flower.m_bondingPointsWithMilling)
            {
                // Milled points with a NaN coordinate are not copied; plain points are copied
                // without this check.
                if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                UnitPoint newpt = pt + m_center;
                m_bondingPointsWithMilling.Add(newpt);
            }
            CuttingCurves.Clear();
            foreach (IDrawObject obj in flower.CuttingCurves)
            {
                IDrawObject objclone = obj.Clone();
                objclone.Move(m_center);
                CuttingCurves.Add(objclone);
            }
        }
        /// <summary>
        /// Union of the content's bounds; returns RectangleF.Empty when there is no content.
        /// </summary>
        public RectangleF CalcBoundingRect(ICanvas canvas)
        {
            RectangleF rect = RectangleF.Empty;
            bool first = true;
            foreach (IDrawObject obj in m_drawObjects)
            {
                rect = first ? obj.GetBoundingRect(canvas) : RectangleF.Union(rect, obj.GetBoundingRect(canvas));
                first = false;
            }
            return rect;
        }

        /// <summary>
        /// Reads what WriteContent writes. Each child of a content element is created by its
        /// element name, and names DataModel does not know are skipped. Cutting curves load
        /// themselves and go to CuttingCurves; every other object gets its properties parsed and
        /// goes to the content list.
        /// </summary>
        public void LoadContent(XmlElement itemnode)
        {
            foreach (XmlElement el in itemnode.ChildNodes)
            {
                if (el.Name != "content") continue;
                foreach (XmlElement obj in el.ChildNodes)
                {
                    IDrawObject drawObj = DataModel.NewDrawObject(obj.Name);
                    if (drawObj == null) continue;
                    if (drawObj is CuttingCurve)
                    {
                        CuttingCurve cutCurve = drawObj as CuttingCurve;
                        cutCurve.LoadContent(obj);
                        CuttingCurves.Add(cutCurve);
                        continue;
                    }
                    XmlUtil.ParseProperties(obj, drawObj);
                    m_drawObjects.Add(drawObj);
                }
            }
        }

        /// <summary>
        /// Called when the part is placed: the click point becomes the center, width and color come
        /// from the layer, and the new part starts selected.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            m_center = point;
            this.Width = layer.Width;
            this.Color = layer.Color;
            this.Selected = true;
        }

        /// <summary>
        /// Minimum hit radius in screen pixels, converted to units by ThresholdWidth.
        /// </summary>
        private static int ThresholdPixel = 6;
        /// <summary>
        /// 阈值的大小最终根据象素换算为单位精度
        /// </summary>
        static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// 阈值的大小最终根据象素换算为单位精度
        /// </summary>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            // The radius is the larger of half the object width and the pixel threshold in units.
            // For example, width 0.4 with 6 px equal to 1.5 units gives 1.5, so thin parts stay
            // easy to hit at any zoom.
            double threshold = canvas.ToUnit(pixelwidth);
            double hitwidth = Math.Max(objectwidth / 2, threshold);
            return (float)hitwidth;
        }
        /// <summary>
        /// Appends cloned content, points and curves to this instance's lists, so it is meant for a
        /// freshly built Flower as Clone uses it. Locator and MasterGridGlass are shared, not
        /// cloned, and the bar cache is not copied.
        /// </summary>
        public virtual void Copy(Flower acopy)
        {
            base.Copy(acopy);
            this.Locator = acopy.Locator;
            this.MasterGridGlass = acopy.MasterGridGlass;
            this.m_center = acopy.m_center;
            this.Selected = acopy.Selected;
            this.P1 = acopy.P1;
            this.P2 = acopy.P2;
            this.Girth = acopy.Girth;
            foreach (IDrawObject obj in acopy.m_drawObjects)
            {
                IDrawObject objclone = obj.Clone();
                m_drawObjects.Add(objclone);
            }
            foreach (UnitPoint pt in acopy.m_bondingPoints)
                m_bondingPoints.Add(new UnitPoint(pt.X, pt.Y));
            foreach (UnitPoint pt in acopy.m_bondingPointsWithMilling)
                m_bondingPointsWithMilling.Add(new UnitPoint(pt.X, pt.Y));
            this.CuttingCurves.Clear();
            foreach (IDrawObject obj in acopy.CuttingCurves)
                this.CuttingCurves.Add(obj.Clone());
        }

        public virtual string Id { get { return ObjectType; } }
        public virtual IDrawObject Clone()
        {
            Flower newobj = new Flower();
            newobj.Copy(this);
            return newobj;
        }
        /// <summary>
        /// Bounds come from P1 and P2, not from the content, and are returned in screen
        /// coordinates.
        /// </summary>
        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            float hitwidth = ThresholdWidth(canvas, this.Width);
            RectangleF rcBound = ScreenUtils.GetRect(m_p1.X, m_p2.Y, m_p2.X - m_p1.X, m_p2.Y - m_p1.Y);
            return ScreenUtils.ToScreen(canvas, rcBound);
        }
        /// <summary>
        /// Tests the point in unit coordinates against the P1–P2 box with no margin. As a side
        /// effect it sets Highlighted, which Draw then passes to each content object.
        /// </summary>
        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            RectangleF rect = ScreenUtils.GetRect(P1, P2, 0);
            PointF pt = new PointF((float)point.X, (float)point.Y);
            this.Highlighted = rect.Contains(pt);
            return this.Highlighted;
        }
        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            RectangleF rcBound = GetBoundingRect(canvas);
            // With anyPoint, any overlap with the selection counts; otherwise the whole bounds
            // must lie inside it.
            if (anyPoint)
                return rect.ToScreen(canvas).IntersectsWith(rcBound);
            return rect.Contains(rcBound);
        }
        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            foreach (IDrawObject obj in m_drawObjects)
            {
                ((DrawObjectBase)obj).Highlighted = this.Highlighted;
                obj.Draw(canvas, unitrect);
            }
            foreach (IDrawObject obj in this.CuttingCurves)
                obj.Draw(canvas, unitrect);
        }
        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {

        }
        /// <summary>
        /// Placement is done in one click: the part is deselected and the command reports Done.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            this.Selected = false;
            return eDrawObjectMouseDown.Done;
        }
        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }
        public virtual void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {

        }
        public UnitPoint RepeatStartingPoint { get { return new UnitPoint(); } }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        /// <summary>
        /// Checked in priority order: the center first, then plain bonding points, then milled
        /// ones. The first hit within ThresholdWidth wins, points with a NaN coordinate are
        /// skipped, and null means nothing is near.
        /// </summary>
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobjs, Type[] runningsnaptypes, Type usersnaptype)
        {
            float hitwidth = ThresholdWidth(canvas, this.Width);
            if (HitUtil.PointInPoint(Center, point, hitwidth))
                return new CenterSnapPoint(canvas, this, Center);
            foreach (UnitPoint pt in m_bondingPoints)
            {
                if ((!double.IsNaN(pt.X) && !double.IsNaN(pt.Y)) && HitUtil.CircleHitPoint(pt, hitwidth, point))
                    return new VertextSnapPoint(canvas, this, pt);
            }
            foreach (UnitPoint pt in m_bondingPointsWithMilling)
            {
                if ((!double.IsNaN(pt.X) && !double.IsNaN(pt.Y)) && HitUtil.CircleHitPoint(pt, hitwidth, point))
                    return new VertextSnapPoint(canvas, this, pt);
            }
            return null;
        }

        /// <summary>
        /// Shifts every stored position, including the cached bar points, so a later BreakBar or
        /// GetDockingPoints sees where the part now is.
        /// </summary>
        public void Move(UnitPoint offset)
        {
            m_center.X += offset.X;
            m_center.Y += offset.Y;
            m_p1.X += offset.X;
            m_p1.Y += offset.Y;
            m_p2.X += offset.X;
            m_p2.Y += offset.Y;
            foreach (IDrawObject obj in m_drawObjects)
                obj.Move(offset);
            // The bonding lists are rebuilt from shifted copies instead of being edited in place
            // inside ForEach.
            var newPoints = new List<UnitPoint>();
            m_bondingPoints.ForEach(p => {
                p.X += offset.X; p.Y += offset.Y; newPoints.Add(p);
            });
            m_bondingPoints = newPoints;
            newPoints = new List<UnitPoint>();
            m_bondingPointsWithMilling.ForEach(p => {
                // Milled points with a NaN coordinate are not added to the new list, so Move
                // removes them for good.
                if (!double.IsNaN(p.X) && !double.IsNaN(p.Y)) {
                    p.X += offset.X;
                    p.Y += offset.Y;
                    newPoints.Add(p);
                }
            });
            m_bondingPointsWithMilling = newPoints;
            foreach (IDrawObject obj in this.CuttingCurves)
                obj.Move(offset);
            foreach (var kvp in bondingsBars)
            {
                // Each cached point is written back by index so the shifted value lands in the
                // list.
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    UnitPoint pt = kvp.Value[i];
                    pt.X += offset.X;
                    pt.Y += offset.Y;
                    kvp.Value[i] = pt;
                }
            }
        }
        /// <summary>
        /// Rotates every point set and each content or curve object that supports ITransform;
        /// objects without it are left unrotated.
        /// </summary>
        public void Rotate(UnitPoint pivot, double angle)
        {
            this.m_center = MathAlgorithm.Rotate(this.m_center, pivot, angle);
            foreach (IDrawObject obj in m_drawObjects)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.Rotate(pivot, angle);
            }
            for (int i = 0; i < m_bondingPoints.Count; i++)
            {
                UnitPoint pt = m_bondingPoints[i];
                pt = MathAlgorithm.Rotate(pt, pivot, angle);
                m_bondingPoints[i] = pt;
            }
            for (int i = 0; i < m_bondingPointsWithMilling.Count; i++)
            {
                UnitPoint pt = m_bondingPointsWithMilling[i];
                if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                pt = MathAlgorithm.Rotate(pt, pivot, angle);
                m_bondingPointsWithMilling[i] = pt;
            }
            foreach (IDrawObject obj in this.CuttingCurves)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.Rotate(pivot, angle);
            }
            foreach (var kvp in bondingsBars)
            {
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    UnitPoint pt = kvp.Value[i];
                    kvp.Value[i] = MathAlgorithm.Rotate(pt, pivot, angle);
                }
            }
            // After rotation the old corners no longer form an axis-aligned box, so P1 and P2 are
            // recomputed from the content edges instead of being rotated.
            this.CalcP1P2();
        }

        /// <summary>
        /// Builds the axis-aligned extent of content that has edges, ignoring Edge and
        /// GridReferenceLine objects. The first qualifying object seeds the extent. With none, P1
        /// and P2 both become (0,0).
        /// </summary>
        void CalcP1P2()
        {
            double left = 0, right = 0, top = 0, bottom = 0;
            int n = 0;
            foreach (IDrawObject dr in m_drawObjects)
            {
                if (dr is Canvas.MyDrawTools.Edge) continue;
                if (dr is GridReferenceLine) continue;
                Canvas.IEdgeInterface edge = dr as Canvas.IEdgeInterface;
                if (edge == null) continue;
                UnitPoint p1 = edge.LeftBottomPoint;
                UnitPoint p2 = edge.RightTopPoint;
                if (n == 0)
                {
                    left = p1.X;
                    right = p2.X;
                    bottom = p1.Y;
                    top = p2.Y;
                    ++n;
                }
                left = p1.X < left ? p1.X : left;
                bottom = p1.Y < bottom ? p1.Y : bottom;
                right = p2.X > right ? p2.X : right;
                top = p2.Y > top ? p2.Y : top;
            }

            this.m_p1 = new UnitPoint(left, bottom);
            this.m_p2 = new UnitPoint(right, top);
        }
        /// <summary>
        /// Unlike Rotate, P1 and P2 are mirrored directly, since a mirrored axis-aligned box is
        /// still axis-aligned.
        /// </summary>
        public void FlipHorizontal(UnitPoint pivot)
        {
            this.m_center = MathAlgorithm.FlipHorizontal(this.m_center, pivot);
            this.m_p1 = MathAlgorithm.FlipHorizontal(this.m_p1, pivot);
            this.m_p2 = MathAlgorithm.FlipHorizontal(this.m_p2, pivot);
            foreach (IDrawObject obj in m_drawObjects)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.FlipHorizontal(pivot);
            }
            for (int i = 0; i < m_bondingPoints.Count; i++)
            {
                UnitPoint pt = m_bondingPoints[i];
                pt = MathAlgorithm.FlipHorizontal(pt, pivot);
                m_bondingPoints[i] = pt;
            }
            for (int i = 0; i < m_bondingPointsWithMilling.Count; i++)
            {
                UnitPoint pt = m_bondingPointsWithMilling[i];
                if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                pt = MathAlgorithm.FlipHorizontal(pt, pivot);
                m_bondingPointsWithMilling[i] = pt;
            }
            foreach (IDrawObject obj in this.CuttingCurves)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.FlipHorizontal(pivot);
            }

            foreach (var kvp in bondingsBars)
            {
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    UnitPoint pt = kvp.Value[i];
                    kvp.Value[i] = MathAlgorithm.FlipHorizontal(pt, pivot);
                }
            }
        }
        /// <summary>
        /// Mirrors the same point sets as FlipHorizontal, across the pivot's horizontal line.
        /// </summary>
        public void FlipVertical(UnitPoint pivot)
        {
            this.m_center = MathAlgorithm.FlipVertical(this.m_center, pivot);
            this.m_p1 = MathAlgorithm.FlipVertical(this.m_p1, pivot);
            this.m_p2 = MathAlgorithm.FlipVertical(this.m_p2, pivot);
            foreach (IDrawObject obj in m_drawObjects)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.FlipVertical(pivot);
            }
            for (int i = 0; i < m_bondingPoints.Count; i++)
            {
                UnitPoint pt = m_bondingPoints[i];
                pt = MathAlgorithm.FlipVertical(pt, pivot);
                m_bondingPoints[i] = pt;
            }
            for (int i = 0; i < m_bondingPointsWithMilling.Count; i++)
            {
                UnitPoint pt = m_bondingPointsWithMilling[i];
                if (!(!double.IsNaN(pt.X) && !double.IsNaN(pt.Y))) continue;
                pt = MathAlgorithm.FlipVertical(pt, pivot);
                m_bondingPointsWithMilling[i] = pt;
            }
            foreach (IDrawObject obj in this.CuttingCurves)
            {
                Canvas.ITransform menuObj = obj as Canvas.ITransform;
                if (menuObj != null) menuObj.FlipVertical(pivot);
            }
            foreach (var kvp in bondingsBars)
            {
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    UnitPoint pt = kvp.Value[i];
                    kvp.Value[i] = MathAlgorithm.FlipVertical(pt, pivot);
                }
            }
        }

        public string GetInfoAsString()
        {
            // Status text showing the center, P2, the distance from center to P2 (4 decimals) and
            // the angle of that line in degrees.
            return string.Format("花件@{0},{1} - L={2:f4}<{3:f4}", Center.PosAsString(), P2.PosAsString(), HitUtil.Distance(Center, P2), HitUtil.RadiansToDegrees(HitUtil.LineAngleR(Center, P2, 0)));
        }
        /// <summary>
        /// Writes one flower element: the attributed properties first, then the nested content.
        /// </summary>
        public void GetObjectData(System.Xml.XmlWriter wr)
        {
            wr.WriteStartElement("flower");
            XmlUtil.WriteProperties(this, wr);
            this.WriteContent(wr);
            wr.WriteEndElement();
        }
        public void AfterSerializedIn() { }
        /// <summary>
        /// When there is no content nothing is written, cutting curves included. Objects that don't
        /// implement ISerialize are left out.
        /// </summary>
        private void WriteContent(System.Xml.XmlWriter wr)
        {
            if (this.m_drawObjects.Count == 0) return;
            wr.WriteStartElement("content");
            foreach (IDrawObject obj in this.m_drawObjects)
            {
                Canvas.ISerialize serialobj = obj as Canvas.ISerialize;
                if (serialobj != null) serialobj.GetObjectData(wr);
            }
            foreach (IDrawObject obj in this.CuttingCurves)
            {
                CuttingCurve cutCur = obj as CuttingCurve;
                if (cutCur != null) cutCur.GetObjectData(wr);
            }
            wr.WriteEndElement();
        }

    }
}
