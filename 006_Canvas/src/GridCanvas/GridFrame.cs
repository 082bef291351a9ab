/*
 * Lays out a grille inside one glass pane. CreateFrameBars splits the frame into Dimension rows
 * and columns, making one GridGlass per cell and one full-length GridBar on each inner boundary,
 * then has Layout place them. Layout turns each column's and row's fixed glass size into boundary
 * coordinates through Edges, and uses them for both glasses and bars. AdjustGlassByFixed must run
 * again whenever FixedWidth or FixedHeight changes. Flowers enter through BreakByFlower, and
 * ResetBondingBars and ReNumberBar rebuild the bar data that depends on them. OutPutProfile turns
 * the bars into material rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas;
using Canvas.DrawTools;
using CydeTo.DataTools;
using GridCanvas.MyDrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格条设计的框：一块玻璃里的格条布局，按行列分成格条和小玻璃，花件断开格条
    /// </summary>
    [ProtoContract]
    public partial class GridFrame : RectangleObject
    {
        public static string ObjectType
        {
            get { return "GridFrame"; }
        }

        /// <summary>
        /// Defaults to one cell with 20-wide bars, so CreateFrameBars on a fresh frame yields one
        /// glass and no bars.
        /// </summary>
        public GridFrame()
        {
            BarWidth = 20;
            Dimension = new Locator(1, 1);
        }

        /// <summary>
        /// Corners are sorted so P1 holds the smaller X and Y and P2 the larger, whichever order
        /// they arrive in; Layout starts its edges at P1.
        /// </summary>
        public GridFrame(UnitPoint p1, UnitPoint p2, float width, Color color, FrameShapeType shapeType) : this()
        {
            P1 = new UnitPoint(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y));
            P2 = new UnitPoint(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
            Width = width;
            Color = color;
            ShapeType = shapeType;
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        [ProtoMember(1)]
        public FrameShapeType ShapeType { get; set; }

        /// <summary>
        /// 格条的宽度
        /// </summary>
        [ProtoMember(2)]
        public double BarWidth { get; set; }

        /// <summary>
        /// 行数、列数
        /// </summary>
        [ProtoMember(3)]
        public Locator Dimension { get; set; }

        /// <summary>
        /// 格条所用的材料(型材)
        /// </summary>
        public ProfileData MaterialData { get; set; }

        /// <summary>
        /// Only AllBars carries a protobuf tag here; AllGlasses, AllFlowers and MaterialData are
        /// not part of the serialized contract.
        /// </summary>
        [ProtoMember(4)]
        public List<GridBar> AllBars { get; } = new List<GridBar>();

        public List<GridGlass> AllGlasses { get; } = new List<GridGlass>();

        public List<Flower> AllFlowers { get; } = new List<Flower>();

        public static GridFrame FindFrame(DrawingLayer layer)
        {
            return layer?.Objects.OfType<GridFrame>().FirstOrDefault();
        }

        /// <summary>
        /// Returns a copy, so callers may change AllBars while walking the result.
        /// </summary>
        public List<GridBar> GetBars()
        {
            return AllBars.ToList();
        }

        public GridGlass FindGlass(int row, int col)
        {
            return AllGlasses.FirstOrDefault(g => g.Locator.Row == row && g.Locator.Col == col);
        }

        /// <summary>
        /// 按 Dimension 把框平分成行列：行列之间各一根通长的横、竖格条，每格一块玻璃
        /// </summary>
        public void CreateFrameBars()
        {
            // Rebuilds from scratch, discarding bar pieces split by flowers and glasses with their
            // fixed sizes and Vars; AllFlowers is kept.
            AllBars.Clear();
            AllGlasses.Clear();
            // Counts below 1 are treated as 1, so a zero Dimension still gives one glass.
            int rows = Math.Max(1, Dimension.Row), cols = Math.Max(1, Dimension.Col);
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    AllGlasses.Add(new GridGlass { Locator = new Locator(r, c), Layer = Layer, Color = Color });
            // Bar k lies on the boundary between rows k-1 and k and is stored with row k-1,
            // docking that row's glasses; vertical bars below mirror this by column. Three rows
            // give two horizontal bars, at rows 0 and 1.
            for (int k = 1; k < rows; k++)
                AllBars.Add(new GridBar(UnitPoint.Empty, UnitPoint.Empty, BarWidth, BarDirType.Horizontal, new Locator(k - 1, 0)) { Layer = Layer, Color = Color.DimGray, DockingGlasses = AllGlasses.Where(g => g.Locator.Row == k - 1).ToList() });
            for (int k = 1; k < cols; k++)
                AllBars.Add(new GridBar(UnitPoint.Empty, UnitPoint.Empty, BarWidth, BarDirType.Vertical, new Locator(0, k - 1)) { Layer = Layer, Color = Color.DimGray, DockingGlasses = AllGlasses.Where(g => g.Locator.Col == k - 1).ToList() });
            Layout(true);
        }

        /// <summary>
        /// 一排的边界：定了尺寸的排用它，其余平分剩下的
        /// </summary>
        private static double[] Edges(double start, double length, int count, Func<int, double?> fixedSize)
        {
            // Each slot gets its fixed size or null. The length left after the fixed sizes is
            // shared evenly among the null slots. Example: length 1000, three slots, slot 1 fixed
            // at 200 leaves 800 over 2 slots, giving edges start, +400, +600, +1000.
            var sizes = Enumerable.Range(0, count).Select(fixedSize).ToList();
            double free = length - sizes.Where(s => s.HasValue).Sum(s => s.Value);
            int freeCount = sizes.Count(s => !s.HasValue);
            var edges = new double[count + 1];
            edges[0] = start;
            for (int i = 0; i < count; i++)
                edges[i + 1] = edges[i] + (sizes[i] ?? (freeCount == 0 ? 0 : free / freeCount));
            // Without a free row the last one takes up what the fixed sizes leave over.
            edges[count] = start + length;
            return edges;
        }

        /// <summary>
        /// 按玻璃的定宽、定高排出格条和玻璃的位置；full 时格条通长
        /// </summary>
        private void Layout(bool full)
        {
            int rows = Math.Max(1, Dimension.Row), cols = Math.Max(1, Dimension.Col);
            // A column's width is the first non-null FixedWidth among its glasses in AllGlasses
            // order, so later differing values in that column are ignored. Rows work the same way
            // with FixedHeight.
            var xs = Edges(P1.X, TotalWidth, cols, c => AllGlasses.Where(g => g.Locator.Col == c).Select(g => g.FixedWidth).FirstOrDefault(w => w.HasValue));
            var ys = Edges(P1.Y, TotalHeight, rows, r => AllGlasses.Where(g => g.Locator.Row == r).Select(g => g.FixedHeight).FirstOrDefault(h => h.HasValue));
            // Edges are bar centre lines, and a glass is inset by half a bar only on sides that
            // touch another cell. Example: width 1000, two free columns, BarWidth 20: column 0
            // spans P1.X to +490, column 1 spans +510 to +1000, and the vertical bar sits at +500.
            double half = BarWidth / 2;
            foreach (var g in AllGlasses)
            {
                int r = g.Locator.Row, c = g.Locator.Col;
                if (r < 0 || r >= rows || c < 0 || c >= cols) continue;
                g.P1 = new UnitPoint(xs[c] + (c > 0 ? half : 0), ys[r] + (r > 0 ? half : 0));
                g.P2 = new UnitPoint(xs[c + 1] - (c < cols - 1 ? half : 0), ys[r + 1] - (r < rows - 1 ? half : 0));
            }
            foreach (var bar in AllBars)
            {
                // A bar whose boundary no longer exists under the current Dimension keeps its old
                // position.
                if (bar.DirType == BarDirType.Horizontal && bar.Locator.Row + 1 < rows)
                {
                    double y = ys[bar.Locator.Row + 1];
                    // When not full, only the cross coordinate moves, so bar pieces already
                    // shortened by flowers keep their extent.
                    bar.P1 = new UnitPoint(full ? P1.X : bar.P1.X, y);
                    bar.P2 = new UnitPoint(full ? P2.X : bar.P2.X, y);
                }
                else if (bar.DirType == BarDirType.Vertical && bar.Locator.Col + 1 < cols)
                {
                    double x = xs[bar.Locator.Col + 1];
                    bar.P1 = new UnitPoint(x, full ? P1.Y : bar.P1.Y);
                    bar.P2 = new UnitPoint(x, full ? P2.Y : bar.P2.Y);
                }
            }
        }

        /// <summary>
        /// 玻璃定了宽、高之后，格条和玻璃重新排位
        /// </summary>
        public void AdjustGlassByFixed()
        {
            Layout(false);
        }

        /// <summary>
        /// 花件放进点所在的玻璃，断开它抵接的格条
        /// </summary>
        public void BreakByFlower(Flower flower, IModel model, UnitPoint point)
        {
            // The first glass containing the point becomes the master. If none does, the master is
            // null and the Locator is left as it was, but the flower is still listed and still
            // breaks bars.
            var glass = AllGlasses.FirstOrDefault(g => g.PointInObject(null, point));
            flower.MasterGridGlass = glass;
            if (glass != null) flower.Locator = new Locator(glass.Locator.Row, glass.Locator.Col);
            if (!AllFlowers.Contains(flower)) AllFlowers.Add(flower);
            flower.BreakBar(this, model);
        }

        /// <summary>
        /// 每个花件重算它抵接的格条，格条记下抵在它上面的花件
        /// </summary>
        public void ResetBondingBars()
        {
            // Cleared first so repeated calls don't record the same flower twice.
            AllBars.ForEach(b => b.DockingFlowers.Clear());
            foreach (var flower in AllFlowers)
            {
                flower.CreateBondingBars(this);
                foreach (var bar in AllBars.Where(b => flower.GetDockingPoints(b) != null))
                    bar.DockingFlowers.Add(flower);
            }
        }

        /// <summary>
        /// 格条编号：先横条(从上到下、从左到右)，再竖条(从左到右、从上到下)，其余最后
        /// </summary>
        public void ReNumberBar()
        {
            // Horizontal bars are ordered by descending Y, then by left end. Vertical bars are
            // ordered by ascending X, then by their larger Y descending. Slanted bars follow in
            // AllBars order. Every bar is renumbered from 1 on each call.
            var ordered = AllBars.Where(b => b.IsHorizontal()).OrderByDescending(b => b.Y).ThenBy(b => Math.Min(b.P1.X, b.P2.X))
                .Concat(AllBars.Where(b => b.IsVertical()).OrderBy(b => b.X).ThenByDescending(b => Math.Max(b.P1.Y, b.P2.Y)))
                .Concat(AllBars.Where(b => !b.IsHorizontal() && !b.IsVertical())).ToList();
            for (int i = 0; i < ordered.Count; i++)
                ordered[i].Number = i + 1;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = GetBoundingRect(canvas);
            using (var pen = new Pen(Selected ? Color.Magenta : Color.Black, 2))
                canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
        }
    }
}

namespace GridCanvas
{
    public partial class GridFrame
    {
        /// <summary>
        /// The grille's bars as bill-of-materials rows of the usage and colour given, count sets each: one row a bar
        /// of the grille, of its material's profile.
        /// </summary>
        public List<OutitemBomData> OutPutProfile(BomUsage usage, string color, int count)
        {
            var profile = MaterialData;
            // One row per bar, each with the same count rather than a total. Without MaterialData,
            // name and code are null, and a missing profile or one with id 0 gives a null
            // profile_id. Lengths round to two decimals, so 612.3456 becomes 612.35.
            return AllBars.Select(bar => new OutitemBomData
            {
                name = profile?.name,
                code = profile?.code,
                color = color,
                length = Math.Round(bar.Length, 2),
                count = count,
                profile_id = profile == null || profile.id == 0 ? (int?)null : profile.id,
                profile_type = profile?.profile_type ?? default(BarType),
                bar_usage = usage,
            }).ToList();
        }
    }
}
