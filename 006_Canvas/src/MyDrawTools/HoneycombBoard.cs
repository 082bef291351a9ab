/*
 * Models a rectangular honeycomb panel that fills the opening of a frame or of a leaf. It keeps a
 * virtual rectangle (P1, P2) for drawing and an actual rectangle (P1A, P2A) for glass sizing.
 * Placement runs from InitializeFromModel to GrowFromAnyPoint. That method hands the frame and
 * point to the bead, then either sizes the panel from the container leaf through GrowToLeaf or
 * calls the frame's GrowGlass and rebuilds the glass outline. GrowToContainer recomputes both
 * rectangles from the four container bars. CalcAuxBar walks the same bars and the bead's bars to
 * emit materials, and the static SetMark numbers panels for the labels that DrawFixedMark paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CydeTo.DataTools;
using Canvas.DrawTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using CydeTo;
using System.Linq;
using ProtoBuf;
using CydeTo.OldVersionItems;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 蜂窝板类
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    public class HoneycombBoard : DrawObjectBase, IFillable, IFrameDockable, ICanDockToFrame, IAuxBarCaculator, IGrowableDrawObject
    {
        public static bool ShowSizeDim = false;
        public static string MenuName = "FlyScreen";

        /// <summary>
        /// Virtual corners: once grown, m_p1 holds the smaller X and Y (left and bottom inner
        /// edges) and m_p2 the larger ones, so TotalWidth and TotalHeight come out positive.
        /// </summary>
        protected UnitPoint m_p1;
        protected UnitPoint m_p2;

        public UnitPoint Center => HitUtil.CenterPointFrom2Points(m_p1, m_p2);

        /// <summary>
        /// Outline that Draw fills in place of the plain rectangle once set. It carries no
        /// ProtoMember, so after loading it stays null until a grow call rebuilds it.
        /// </summary>
        private GlassPath _glassPath;


        /// <summary>
        /// 是否是固定窗 非固定窗代表它插在容器中，别的窗子插在它的后面，固定窗代表它自己作为容器
        /// </summary>
        public bool IsFixed = true;

        /// <summary>
        /// 容器
        /// </summary>
        public ScreenLeaf ContainerLeaf;

        /// <summary>
        /// 玻璃厚度
        /// </summary>
        public double GlassThick = 1;

        /// <summary>
        /// 玻璃材料
        /// </summary>
        public string MaterialName = "";

        /// <summary>
        /// Builds the bead with the user's configured bar join type. When the stored value is not a
        /// defined BarJoinType member, -1 is cast to the enum instead.
        /// </summary>
        public HoneycombBoard()
        {
            var temp = Enum.IsDefined(typeof(BarJoinType), Program.CurrentUserEntity.Parameters.cc_barJoinType) ? Program.CurrentUserEntity.Parameters.cc_barJoinType : -1;
            DockingBead = new Bead((BarJoinType)temp);
        }

        /// <summary>
        /// Runs after protobuf deserialization. SkipConstructor bypasses the constructor and field
        /// initializers, so IsFixed is forced back to true here and InitDrawBase is called.
        /// </summary>
        [ProtoAfterDeserialization]
        void InitFlyScreen()
        {
            IsFixed = true;
            InitDrawBase();
        }

        /// <summary>
        /// 按图层初始化，并生长到所在的框中
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="point"></param>
        /// <param name="layer"></param>
        /// <param name="snap"></param>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
            HasBead = true;
            //查找容器
            var frame = Frame.FindFrame(canvas, layer, point);
            if (frame != null)
            {
                GrowFromAnyPoint(frame, point);
            }
        }



        /// <summary>
        /// Inside a leaf, the leaf's selection state wins and is written back into the base flag on
        /// every read, so setting Selected directly has no lasting effect there.
        /// </summary>
        public override bool Selected
        {
            get
            {
                if (ContainerLeaf != null)
                {
                    return base.Selected = ContainerLeaf.Selected;
                }
                return base.Selected;
            }
            set
            {
                base.Selected = value;
            }
        }

        #region 给字段赋值
        [ProtoMember(1)]
        public UnitPoint P1
        {
            get
            {
                return m_p1;
            }
            set
            {
                m_p1 = value;
            }
        }
        [ProtoMember(2)]
        public UnitPoint P2
        {
            get
            {
                return m_p2;
            }
            set
            {
                m_p2 = value;
            }
        }
        /// <summary>
        /// The setter moves only m_p2.X and keeps P1 fixed; for example, P1.X 100 with value 500
        /// puts P2.X at 600. TotalHeight works the same way on Y.
        /// </summary>
        public double TotalWidth
        {
            get
            {
                return m_p2.X - m_p1.X;
            }
            set
            {
                m_p2.X = value + m_p1.X;
            }
        }
        public double TotalHeight
        {
            get
            {
                return m_p2.Y - m_p1.Y;
            }
            set
            {
                m_p2.Y = m_p1.Y + value;
            }
        }
        [ProtoMember(8)]
        public int DivGroup { get; set; }
        /// <summary>
        /// 标记码（以FF打头为整窗，LF打头升降窗）
        /// </summary>
        public string Mark { get; set; }

        /// <summary>
        /// 尺寸标注用的宽
        /// </summary>
        public double WidthDim => IsFixed
            ? (ContainerRightBar is Mullion ? ContainerRightBar.X : ContainerRightBar.Right) - (ContainerLeftBar is Mullion ? ContainerLeftBar.X : ContainerLeftBar.Left)
            : ContainerLeaf.ActualWidth;

        /// <summary>
        /// 尺寸标注用的高
        /// </summary>
        public double HeightDim => IsFixed
            ? (ContainerTopBar is Mullion ? ContainerTopBar.Y : ContainerTopBar.Top) - (ContainerBottomBar is Mullion ? ContainerBottomBar.Y : ContainerBottomBar.Bottom)
            : ContainerLeaf.ActualHeight;
        #endregion

        /// <summary>
        /// Fixed type key; the instance Id returns the same string.
        /// </summary>
        public static string ObjectType
        {
            get { return "flyScreen"; }
        }

        public string Id
        {
            get
            {
                return ObjectType;
            }
        }
        public UnitPoint RepeatStartingPoint => default(UnitPoint);

        /// <summary>
        /// Goes through the constructor, so the copy starts with its own new bead before the
        /// inherited Copy runs.
        /// </summary>
        public IDrawObject Clone()
        {
            var copy = new HoneycombBoard();
            copy.Copy(this);
            return copy;
        }

        /// <summary>
        /// The answer depends only on whether the screen point lies in the panel's screen
        /// rectangle. The bead's PointInObject is called first, but its return value does not
        /// affect the result.
        /// </summary>
        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            DockingBead.PointInObject(canvas, point);

            var pf = _GetUnitRect();

            var spf = ScreenUtils.ToScreen(canvas, pf);
            var pt = canvas.ToScreen(point);
            return spf.Contains(pt);

        }

        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // With anyPoint, the panel counts as inside when it overlaps the rectangle.
            if (anyPoint)
                return rect.ToScreen(canvas).IntersectsWith(GetBoundingRect(canvas));
            else
                return rect.Contains(GetBoundingRect(canvas));
        }

        /// <summary>
        /// Y is taken from m_p2.Y with a positive height, so the rectangle's Y is the top edge in
        /// the Y-up unit space. Example: P1 (0,0) and P2 (600,1200) give X 0, Y 1200 and size
        /// 600×1200.
        /// </summary>
        private RectangleF _GetUnitRect()
        {
            var x = (float)m_p1.X;
            var y = (float)m_p2.Y;
            var width = (float)(m_p2.X - m_p1.X);
            var height = (float)(m_p2.Y - m_p1.Y);

            return new RectangleF(x, y, width, height);
        }

        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Draw(canvas, unitrect, false);
        }

        /// <summary>
        /// Picks one of three fills. In print mode with the small-marker option on and a leaf
        /// present, it draws a quarter-circle fan marker. If the frame's missing-glass rectangle
        /// overlaps the panel, it fills the area with that rectangle cut out. Otherwise it fills
        /// the glass path, or the plain rectangle. The bead and the mark label come last, so they
        /// sit above the fill.
        /// </summary>
        public void Draw(ICanvas canvas, RectangleF unitrect, bool isOut)
        {
            var pf = _GetUnitRect();    //这个存储的是当前对象讯息
            var spf = ScreenUtils.ToScreen(canvas, pf);      //这个是转换到显示上下文的设备单位

            var color = Selected
                ? DrawUtils.FlyScreenHighlightedColor
                : IsPrint
                    ? isOut
                        ? DrawUtils.FlyScreenFillColorOut
                        : DrawUtils.FlyScreenFillColor
                    : Color;
            // A null DockingFrame always takes this first branch, so the outer else branch, which
            // reads DockingFrame.MissingGlassRectangleF, only runs when a frame is set.
            if (DockingFrame == null || !DockingFrame.MissingGlassRectangleF.IntersectsWith(pf))
            {
                if (IsPrint && Program.CurrentUserEntity.Parameters.cc_showSmallFlyScreenInPrint && ContainerLeaf != null)
                {
                    // r is the width divided by 2.2, so the fan's diameter 2r is about 91% of the
                    // width; for example, width 660 gives r 300 and a 600-unit square.
                    var r = (float)((m_p2.X - m_p1.X) / 2.2);
                    // The hinge side comes from the leaf's open-way description: any text
                    // containing 左 (left) puts the fan at P1's corner, otherwise at P2's.
                    var leftOpen = ContainerLeaf.LeafOpenWay.GetDescription(false).Contains("左");
                    // The square is centred on the bottom corner (P1.X or P2.X, P1.Y), with Y
                    // given as its top edge as in _GetUnitRect, so the arc has radius r around
                    // that corner.
                    var xx = (float)(leftOpen ? P1.X - r : P2.X - r);
                    var yy = (float)(P1.Y + r);
                    var shapeF = ScreenUtils.ToScreen(canvas, new RectangleF(xx, yy, 2 * r, 2 * r));
                    using (var glassFanPath = new GraphicsPath())
                    {
                        // The arc starts at 270° and sweeps +90 or −90 toward the panel interior.
                        // The two lines then run back through the corner, closing the shape into a
                        // fan.
                        glassFanPath.AddArc(shapeF, 270, leftOpen ? 90 : -90);
                        if (leftOpen)
                        {
                            glassFanPath.AddLine(canvas.ToScreen(new UnitPoint(P1.X + r, P1.Y)), canvas.ToScreen(new UnitPoint(P1.X, P1.Y)));
                            glassFanPath.AddLine(canvas.ToScreen(new UnitPoint(P1.X, P1.Y)), canvas.ToScreen(new UnitPoint(P1.X, P1.Y + r)));
                        }
                        else
                        {
                            glassFanPath.AddLine(canvas.ToScreen(new UnitPoint(P2.X - r, P1.Y)), canvas.ToScreen(new UnitPoint(P2.X, P1.Y)));
                            glassFanPath.AddLine(canvas.ToScreen(new UnitPoint(P2.X, P1.Y)), canvas.ToScreen(new UnitPoint(P2.X, P1.Y + r)));
                        }
                        canvas.Graphics.FillPath(new HatchBrush(HatchStyle.Percent25, Color.LightSlateGray, Color.White), glassFanPath);
                    }
                }
                else
                {
                    // The grown outline is preferred; the plain screen rectangle is only used
                    // while _glassPath has not been built yet.
                    if (_glassPath != null)
                    {
                        var gp = _glassPath.ToGraphicsPath(canvas);
                        using (var region = new Region(gp))
                        {
                            var missFanRect = ScreenUtils.ToScreen(canvas, DockingFrame.MissingGlassRectangleF);
                            region.Exclude(missFanRect);

                            try
                            {
                                canvas.Graphics.FillRegion(new HatchBrush(HatchStyle.Percent25, Color.LightSlateGray, Color.White), region);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else canvas.Graphics.FillRectangle(new HatchBrush(HatchStyle.Percent25, Color.LightSlateGray, Color.White), spf);

                }

            }
            else
            {
                // Uses the same hatch as the normal case, but the frame's missing-glass rectangle
                // is excluded from the region so that part stays unfilled.
                using (var region = _glassPath != null ? new Region(_glassPath.ToGraphicsPath(canvas)) : new Region(spf))
                {
                    var missFanRect = ScreenUtils.ToScreen(canvas, DockingFrame.MissingGlassRectangleF);
                    region.Exclude(missFanRect);

                    try
                    {
                        canvas.Graphics.FillRegion(new HatchBrush(HatchStyle.Percent25, Color.LightSlateGray, Color.White), region);
                    }
                    catch
                    {
                    }
                }
            }

            // The bead mirrors the panel's selection, which may come from the leaf, so both
            // highlight together.
            DockingBead.Selected = Selected;
            if (HasBead)
            {
                DockingBead.Draw(canvas, unitrect);
            }

            DrawFixedMark(canvas);
        }
        /// <summary>
        /// 覆盖对象标记显示
        /// </summary>
        /// <param name="canvas"></param>
        private void DrawFixedMark(ICanvas canvas)
        {
            // A label appears only after Mark has been filled, for example by SetMark.
            if (string.IsNullOrEmpty(Mark)) return;

            //中心点
            var cp = HitUtil.CenterPointFrom2Points(m_p1, m_p2);
            // The label point is moved 50 units along Y from the panel centre.
            cp.Y += 50;

            var minLen = Math.Min(TotalWidth, TotalHeight);

            // Starting size is a tenth of the shorter side; for example, a 600×1200 panel starts
            // at 60 units, converted to screen size.
            var fSize = minLen / 10;
            var font = new Font("微软雅黑", canvas.ToScreen(fSize));

            // Panels taller than wide get vertical text, so the label follows the long side.
            var sf = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = TotalHeight > TotalWidth ? StringFormatFlags.DirectionVertical : StringFormatFlags.NoWrap
            };

            // The first pass scales the font so the text fills the panel across its narrow
            // measured axis. For example, a measured 200×40 label in a panel 100 pixels high is
            // scaled by 2.5. The next two checks shrink it again if either measured dimension now
            // exceeds the panel.
            var actPos = canvas.Graphics.MeasureString(Mark, font, 10000, sf);
            if (actPos.Width > actPos.Height)
                font = new Font(font.FontFamily, (float)(font.Size * canvas.ToScreen(TotalHeight) / actPos.Height));
            else
                font = new Font(font.FontFamily, (float)(font.Size * canvas.ToScreen(TotalWidth) / actPos.Width));

            actPos = canvas.Graphics.MeasureString(Mark, font, 10000, sf);
            if (actPos.Height > canvas.ToScreen(TotalHeight))
                font = new Font(font.FontFamily, (float)(font.Size * canvas.ToScreen(TotalHeight) / actPos.Height));

            if (actPos.Width > canvas.ToScreen(TotalWidth))
                font = new Font(font.FontFamily, (float)(font.Size * canvas.ToScreen(TotalWidth) / actPos.Width));

            // A hard cap in font units applied after fitting: 10 when printing, 3 on screen.
            var maxFontSize = IsPrint ? 10 : 3;

            if (font.Size > maxFontSize)
            {
                font = new Font(font.FontFamily, maxFontSize);
            }


            var point = canvas.ToScreen(cp);
            actPos = canvas.Graphics.MeasureString(Mark, font, 10000, sf);
            // The white backing box is 70% of the measured text height and centred on the label
            // point, so it is tighter than the full line box.
            var rF = new RectangleF(point.X - actPos.Width / 2, point.Y - (float)(actPos.Height * 0.7) / 2, actPos.Width, (float)(actPos.Height * 0.7));
            // The backing box is left out when printing with the small fan marker enabled.
            if (!IsPrint || !Program.CurrentUserEntity.Parameters.cc_showSmallFlyScreenInPrint)
            {
                canvas.Graphics.FillRectangle(new SolidBrush(Color.White), rF);
            }
            canvas.Graphics.DrawString(Mark, font, new SolidBrush(Color), point, sf);
        }


        /// <summary>
        /// Screen-space bounds; ObjectInRectangle compares against this.
        /// </summary>
        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            var pf = _GetUnitRect();
            var spf = ScreenUtils.ToScreen(canvas, pf);
            return spf;
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {

        }

        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            this.Selected = false;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {

        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The panel offers no node points to edit.
        /// </summary>
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        /// <summary>
        /// The panel offers no snap points.
        /// </summary>
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }


        /// <summary>
        /// Shifts only the virtual corners. P1A, P2A, the bead and _glassPath stay where they are
        /// until a grow call recomputes them.
        /// </summary>
        public void Move(UnitPoint offset)
        {
            this.m_p1.X += offset.X;
            this.m_p1.Y += offset.Y;
            this.m_p2.X += offset.X;
            this.m_p2.Y += offset.Y;
        }

        /// <summary>
        /// When a bead bar is selected, the bead's own info is shown. Otherwise the text gives
        /// virtual and actual sizes, with height before width.
        /// </summary>
        public string GetInfoAsString()
        {
            return HasBead && DockingBead != null && DockingBead.SelectedBar != null
                     ? DockingBead.GetInfoAsString()
                     : string.Format("蜂窝板@起点 {0} 虚拟高宽：{1} X {2}, 实际高宽：{3} X {4}", P1.PosAsString(),
                                     TotalHeight.ToString("0.##"), TotalWidth.ToString("0.##"), ActualHeight.ToString("0.##"),
                                     ActualWidth.ToString("0.##"));
        }

        #region 接口IDockAble类型特有的实现

        /// <summary>
        /// 组件类型
        /// </summary>
        public ComponentType ComponentType { get; set; }

        /// <summary>
        /// 门Frame中查找Frame公开这个属性
        /// </summary>
        public Frame DockingFrame { get; set; }

        /// <summary>
        /// 组成框GlassFan的左方骨架
        /// </summary>
        public IBar ContainerLeftBar { get; set; }

        /// <summary>
        /// 组成框GlassFan的右方骨架
        /// </summary>
        public IBar ContainerRightBar { get; set; }

        /// <summary>
        /// 组成框GlassFan的底方骨架
        /// </summary>
        public IBar ContainerBottomBar { get; set; }

        /// <summary>
        /// 组成框GlassFan的顶方骨架
        /// </summary>
        public IBar ContainerTopBar { get; set; }

        /// <summary>
        /// Only these ids are serialized. The IBar properties above have no ProtoMember and are
        /// null after loading until they are assigned again.
        /// </summary>
        [ProtoMember(102)]
        public string ContainerLeftBarId { get; set; }
        [ProtoMember(103)]
        public string ContainerRightBarId { get; set; }
        [ProtoMember(104)]
        public string ContainerBottomBarId { get; set; }
        [ProtoMember(105)]
        public string ContainerTopBarId { get; set; }

        /// <summary>
        /// The point last used for growing is kept and serialized with the panel.
        /// </summary>
        [ProtoMember(9)]
        public UnitPoint GrowPoint { get; set; }

        /// <summary>
        /// 从任意点生长
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="p"></param>
        public void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            // A point at (0,0), as judged by MyMath.IsZero, is treated as no point and replaced by
            // the midpoint of P1 and P2.
            if (MyMath.IsZero(p.X) && MyMath.IsZero(p.Y))
                p = HitUtil.LineMidpoint(P1, P2);
            // DockingFrame is set before the bead grows and before anything else reads it; Draw
            // and the missing-glass handling depend on it.
            DockingFrame = frame;
            DockingBead.GrowFromAnyPoint(frame, p);
            GrowPoint = p;

            // A leaf-hosted panel returns here without calling GrowGlass or rebuilding _glassPath,
            // so its outline keeps whatever it held before, or stays null.
            if (GrowToLeaf()) return;

            frame.GrowGlass(this, p);

            _glassPath = BuildGlassPath();
        }

        /// <summary>
        /// A custom builder, when set, replaces the default square from the virtual corners. It
        /// reads m_p1 and m_p2, so it must run after they are updated.
        /// </summary>
        private GlassPath BuildGlassPath()
        {
            return BuildPathCustom == null ? GlassPath.Square(m_p1, m_p2) : BuildPathCustom(this);
        }

        /// <summary>
        /// A non-virtual entry point that still dispatches to any override of GrowToContainer.
        /// </summary>
        public void GrowToContainer2()
        {
            GrowToContainer();
        }

        public Func<IFillable, GlassPath> BuildPathCustom { get; set; }

        /// <summary>
        /// All four container bars must be set unless a leaf hosts the panel, since they are read
        /// without null checks. Virtual corners come from the bars' inner edges. Actual corners
        /// start from the A edges and are pushed outward by each bar's GlassInsertLen. Example:
        /// left RightA 50 and right LeftA 850, each with insert 10, give actual X from 40 to 860, a
        /// width of 820 against an 800 gap.
        /// </summary>
        public virtual void GrowToContainer()
        {
            // The bead regrows first on both the leaf path and the bar path.
            DockingBead.GrowToContainer();

            if (GrowToLeaf()) return;

            var t1 = ContainerBottomBar.Top; var t1A = ContainerBottomBar.TopA - ContainerBottomBar.GlassInsertLen;
            var t2 = ContainerLeftBar.Right; var t2A = ContainerLeftBar.RightA - ContainerLeftBar.GlassInsertLen;
            var t3 = ContainerTopBar.Bottom; var t3A = ContainerTopBar.BottomA + ContainerTopBar.GlassInsertLen;
            var t4 = ContainerRightBar.Left; var t4A = ContainerRightBar.LeftA + ContainerRightBar.GlassInsertLen;


            var tm1 = new UnitPoint(t2, t1); var tm2 = new UnitPoint(t4, t3);
            var tm1A = new UnitPoint(t2A, t1A); var tm2A = new UnitPoint(t4A, t3A);

            m_p1 = tm1;
            m_p2 = tm2;
            m_p1A = tm1A;
            m_p2A = tm2A;
            _glassPath = BuildGlassPath();
        }

        /// <summary>
        /// Removes the panel from the growable list on the side of each bar that faces it. The
        /// pattern checks make a missing bar or list a no-op. The bar references themselves are
        /// left set.
        /// </summary>
        public virtual void DetachFromContainer()
        {
            if (ContainerTopBar is { DownGrowables: { } }) ContainerTopBar.DownGrowables.Remove(this);
            if (ContainerBottomBar is { UpGrowables: { } }) ContainerBottomBar.UpGrowables.Remove(this);
            if (ContainerLeftBar is { RightGrowables: { } }) ContainerLeftBar.RightGrowables.Remove(this);
            if (ContainerRightBar is { LeftGrowables: { } }) ContainerRightBar.LeftGrowables.Remove(this);
        }

        /// <summary>
        /// Returns false when no leaf hosts the panel. Otherwise it gives the leaf this panel's
        /// bead and sizes both rectangles from the leaf's bars using the same insert rule as
        /// GrowToContainer. A door bottom bar replaces the bottom bar when HasDoorBottom is set.
        /// </summary>
        private bool GrowToLeaf()
        {
            if (ContainerLeaf == null) return false;

            ContainerLeaf.DockingBead = DockingBead;

            var t1 = ContainerLeaf.LeftBar.Right;
            var t1A = ContainerLeaf.LeftBar.RightA - ContainerLeaf.LeftBar.GlassInsertLen;

            var t2 = ContainerLeaf.BottomBar.Top;
            var t2A = ContainerLeaf.BottomBar.TopA - ContainerLeaf.BottomBar.GlassInsertLen;
            if (ContainerLeaf.HasDoorBottom)
            {
                t2 = ContainerLeaf.DoorBottomBar.Top;
                t2A = ContainerLeaf.DoorBottomBar.TopA - ContainerLeaf.DoorBottomBar.GlassInsertLen;
            }
            var t3 = ContainerLeaf.RightBar.Left;
            var t3A = ContainerLeaf.RightBar.LeftA + ContainerLeaf.RightBar.GlassInsertLen;

            var t4 = ContainerLeaf.TopBar.Bottom;
            var t4A = ContainerLeaf.TopBar.BottomA + ContainerLeaf.TopBar.GlassInsertLen;


            var tm1 = new UnitPoint(t1, t2);
            var tm2 = new UnitPoint(t3, t4);

            var tm1A = new UnitPoint(t1A, t2A);
            var tm2A = new UnitPoint(t3A, t4A);

            m_p1 = tm1;
            m_p2 = tm2;
            m_p1A = tm1A;
            m_p2A = tm2A;

            return true;

        }

        #endregion

        #region IAuxBarCaculator 成员

        /// <summary>
        /// 生长辅助件
        /// </summary>
        /// <param name="compiler"></param>
        /// <param name="calcAuxBar"></param>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            // Output order follows the bars: the source tag, then the horizontal inner span
            // between A edges, then top and bottom, then the vertical span, then left and right.
            // For example, LeftA 850 minus RightA 50 gives 800. Each bar gets its Position before
            // calcAuxBar sees it, and the same sequence repeats for the bead bars when HasBead is
            // set.
            compiler.Produce("来源", "蜂窝板");
            compiler.Produce("内空", ContainerRightBar.LeftA - ContainerLeftBar.RightA);

            ContainerTopBar.Position = BarPosition.上;
            ContainerBottomBar.Position = BarPosition.下;
            ContainerLeftBar.Position = BarPosition.左;
            ContainerRightBar.Position = BarPosition.右;

            calcAuxBar(ContainerTopBar, compiler);
            calcAuxBar(ContainerBottomBar, compiler);

            compiler.Produce("内空", ContainerTopBar.BottomA - ContainerBottomBar.TopA);

            calcAuxBar(ContainerLeftBar, compiler);
            calcAuxBar(ContainerRightBar, compiler);

            if (HasBead)
            {
                compiler.Produce("内空", DockingBead.RightBar.LeftA - DockingBead.LeftBar.RightA);
                DockingBead.TopBar.Position = BarPosition.上;
                DockingBead.BottomBar.Position = BarPosition.下;
                DockingBead.LeftBar.Position = BarPosition.左;
                DockingBead.RightBar.Position = BarPosition.右;
                calcAuxBar(DockingBead.TopBar, compiler);
                calcAuxBar(DockingBead.BottomBar, compiler);

                compiler.Produce("内空", DockingBead.TopBar.BottomA - DockingBead.BottomBar.TopA);
                calcAuxBar(DockingBead.LeftBar, compiler);
                calcAuxBar(DockingBead.RightBar, compiler);
            }

        }
        /// <summary>
        /// 组件密封条
        /// </summary>
        public GasketData GasketData { get; set; }


        #endregion
        #region 序列化字段

        /// <summary>
        /// 玻璃型号选取
        /// </summary>
        [ProtoMember(3)]
        public GlassData GlassData
        {
            // Keeps GlassThick and MaterialName in step with the glass. Null resets them to 1 and
            // empty; otherwise name and spec are joined. As a ProtoMember, this setter also runs
            // on load.
            get { return _glassData; }
            set
            {
                _glassData = value;
                GlassThick = value?.thick ?? 1;
                MaterialName = value != null ? value.name + value.spec : "";
            }
        }
        [ProtoMember(4)]
        public bool HasBead { get; set; }
        [ProtoMember(5)]
        public Bead DockingBead { get; set; }

        private GlassData _glassData;
        private UnitPoint m_p1A = UnitPoint.Empty;
        private UnitPoint m_p2A = UnitPoint.Empty;
        [ProtoMember(6)]
        public UnitPoint P1A
        {
            // An empty actual corner is filled lazily from the virtual one and stored, so later
            // changes to P1 no longer reach it. ActualWidth and ActualHeight read the fields
            // directly and skip this substitution.
            get
            {
                if (m_p1A.IsEmpty)
                    m_p1A = m_p1;
                return m_p1A;
            }
            set
            {
                m_p1A = value;
            }
        }

        [ProtoMember(7)]
        public UnitPoint P2A
        {
            get
            {
                if (m_p2A.IsEmpty)
                    m_p2A = m_p2;
                return m_p2A;
            }
            set
            {
                m_p2A = value;
            }
        }



        #endregion
        #region 一些扇中计算玻璃用的属性

        /// <summary>
        /// 实际宽
        /// </summary>
        public double ActualWidth => m_p2A.X - m_p1A.X;

        /// <summary>
        /// 实际高
        /// </summary>
        public double ActualHeight => m_p2A.Y - m_p1A.Y;

        /// <summary>
        /// 周长
        /// </summary>
        public double Perimeter => 2.0 * (ActualWidth + ActualHeight);

        /// <summary>
        /// 面积
        /// </summary>
        public double Area => ActualWidth * ActualHeight * 1e-6;

        /// <summary>
        /// 定位面积（根据打孔位置计算）
        /// </summary>
        public double FixPositionArea
        {
            // Uses the bars' centre X and Y, the hole positions, rather than their edges, and
            // returns 0 for a non-fixed panel. Example: top Y 2000, bottom 0, left 0 and right
            // 1000 give 2000000 × 1e-6 = 2.0.
            get
            {
                if (!IsFixed) return 0;
                //找到孔位 用于计算玻璃
                var top = ContainerTopBar.Y;
                var bottom = ContainerBottomBar.Y;
                var left = ContainerLeftBar.X;
                var right = ContainerRightBar.X;
                return (top - bottom) * (right - left) * 1e-6;
            }
        }

        public double FixPositionAreaConverter
        {
            // Each side is divided by the user's unitConverter and rounded up by MyMath.Ceiling to
            // unitConverterRound before the two results are multiplied. Non-fixed panels give 0.
            get
            {
                if (!IsFixed) return 0;
                //找到孔位 用于计算玻璃
                var top = ContainerTopBar.Y;
                var bottom = ContainerBottomBar.Y;
                var left = ContainerLeftBar.X;
                var right = ContainerRightBar.X;
                return MyMath.Ceiling((top - bottom) / Program.CurrentUserEntity.Parameters.unitConverter, Program.CurrentUserEntity.Parameters.unitConverterRound)
                        * MyMath.Ceiling((right - left) / Program.CurrentUserEntity.Parameters.unitConverter, Program.CurrentUserEntity.Parameters.unitConverterRound);
            }
        }
        /// <summary>
        /// 给封装自动生成单元编号
        /// </summary>
        /// <param name="flyScreenList"></param>
        public static void SetMark(List<FlyScreen> flyScreenList)
        {
            // Groups panels by IsFixed, sorts each group into reading order and numbers it from 1
            // with an FF or LF prefix. Numbering restarts per group, so FF1 and LF1 can coexist.
            // An empty or null list does nothing.
            if (flyScreenList == null || flyScreenList.Count == 0) return;
            var list = flyScreenList.GroupBy(f => f.IsFixed);
            foreach (var ls in list)
            {
                var item = SortToList(ls.ToList()).ToList();
                int index = 1;
                foreach (var fScreen in item)
                {
                    fScreen.Mark = $"{(fScreen.IsFixed ? "FF" : "LF")}{index}";
                    index++;
                }
            }
        }

        private static IEnumerable<FlyScreen> SortToList(List<FlyScreen> flyScreenList)
        {
            if (flyScreenList == null || flyScreenList.Count == 0) return default(List<FlyScreen>);
            // Reading order: x goes first when its bottom (P1.Y) is at or above y's top (P2.Y).
            // Panels whose vertical spans overlap are ordered left to right by P1.X. x goes after
            // y when its top is at or below y's bottom; any other case counts as equal. Example: A
            // with P1.Y 1000 sorts before B with P2.Y 1000.
            flyScreenList.Sort((x, y) =>
            {
                var result = 0;
                if (x.P1.Y >= y.P2.Y)
                    result = -1;
                else if ((x.P1.Y < x.P2.Y && x.P1.Y >= y.P1.Y) || (x.P1.Y < y.P1.Y && x.P2.Y > y.P1.Y))
                {
                    result = x.P1.X.CompareTo(y.P1.X);
                }
                else
                {
                    if (x.P2.Y <= y.P1.Y)
                        result = 1;
                }
                return result;
            });
            return flyScreenList.AsEnumerable();
        }

        #endregion
    }
}
