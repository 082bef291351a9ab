/*
 * Models a glass louver panel inside a four-bar closed frame, which can be split by pairs of
 * back-to-back vertical bars into equal or user-sized glass panes and is drawn with editable width
 * dimensions. SetVerticalBarCount rebuilds the bar pairs and panes and seeds the _hbarWidth list
 * with alternating pane widths and zero gaps. GrowBarAndFlyGlass then turns those widths into bar
 * X positions and wires each pane to its container bars. GrowToContainer first recomputes the
 * height and containers from the docking frame, then grows the frame, then lays out the dividers
 * again. Draw records each dimension label's rectangle in DimHotspots, and EditDim looks a click
 * up there to rewrite one width, so editing works only after a Draw.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using CydeTo.DataTools;
using CydeTo;
using System.Linq;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Drawing.Imaging;
using Canvas.DataTools;
using Canvas.DrawTools;
using Canvas.MyDrawTools;
using System.Xml.Linq;
using Canvas.CalculateTool;
using Canvas.UiTools;
using netDxf.Tables;
using System.Net.Http;
using System.Net.Http.Formatting;
using Canvas.UI;
using netDxf.Header;
using CydeTo.DataTools.AuxDataClasses;
using CydeTo.Utils.Ext;
using Newtonsoft.Json;
using NCalc;
using DevExpress.Export.Xl;
using DevExpress.XtraExport;
using static CydeTo.DataTools.SimpleCompiler;
using DevExpress.XtraEditors;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// In this class only GlassLouver, LouverHeight, LouverGlassType, VerticalBars and
    /// SplittedGlasses carry ProtoMember numbers; _hbarWidth and the count-setter table are rebuilt
    /// by InitWindow after deserialization.
    /// </summary>
    [ProtoContract]
    public class LouverGlass : ClosedObjectBase, IAuxBarCaculator, ICanDockToFrame, ISupportOverlap
    {
        /// <summary>
        /// Bar type reported by GetBarType and handed on by Clone; being readonly, it is set only
        /// in constructors.
        /// </summary>
        private readonly BarType _barType;
        /// <summary>
        /// Maps each dimension label's rectangle, filled through the ref argument of
        /// DrawUtils.DrawDim, to the shown value, the segment's left and right bars, the bar
        /// EditDim uses to find the width entry, the bar after the right one, and an offset
        /// subtracted from typed input.
        /// </summary>
        protected Dictionary<RectangleF, Tuple<double, Bar, Bar, Bar, Bar, double>> DimHotspots;
        public static string ObjectType => "louverglass";

        public LouverGlass()
        {
            _barType = BarType.LouverGlassBar;
            InitWindow();
        }

        /// <summary>
        /// Chains to the default constructor, so InitWindow runs twice; with no vertical bars yet,
        /// the second run only rebuilds the count table.
        /// </summary>
        public LouverGlass(BarJoinType joinType)
           : this()
        {
            m_barJoinType = joinType;
            InitWindow();
        }
        /// <summary>
        /// Does not chain to the default constructor, so _barType comes only from the argument.
        /// </summary>
        public LouverGlass(BarType barType)
        {
            _barType = barType;
            InitWindow();
        }
        /// <summary>
        /// Runs from every constructor and after protobuf-net deserialization, creating any member
        /// the serializer left null.
        /// </summary>
        [ProtoAfterDeserialization]
        private void InitWindow()
        {
            // A fresh single pane is fixed, has no bead and is bounded by this object's four edge
            // bars; GlassList returns it while no split panes exist.
            if (GlassLouver == null)
            {
                GlassLouver = new Glass();
                GlassLouver.InstallMode = InstallMode.New;
                GlassLouver.HasBead = false;
                GlassLouver.IsFixed = true;
                GlassLouver.ContainerRightBar = RightBar;
                GlassLouver.ContainerLeftBar = LeftBar;
                GlassLouver.ContainerBottomBar = BottomBar;
                GlassLouver.ContainerTopBar = TopBar;
            }

            if (VerticalBars == null)
                VerticalBars = new List<Bar>();
            if (SplittedGlasses == null)
                SplittedGlasses = new List<Glass>();
            if (_hbarWidth == null)
                _hbarWidth = new List<double>();
            // Restored dividers are reattached to this frame's bottom and top bars, between which
            // they grow.
            VerticalBars.ForEach(bar =>
            {
                bar.ContainerP1Bar = BottomBar;
                bar.ContainerP2Bar = TopBar;
            });
            // Keys are the number of dividers asked for; each maps to a method creating twice that
            // many vertical bars and one more pane than the key, e.g. key 7 calls
            // VerticalBarCount8, which builds 14 bars and 8 panes.
            _hbarCountSetter = new Dictionary<int, Action>
            {
                { 0, VerticalBarCount0},
                { 1, VerticalBarCount1 },
                { 2, VerticalBarCount2 },
                { 3, VerticalBarCount3 },
                { 4, VerticalBarCount4 },
                { 5, VerticalBarCount5 },
                { 6, VerticalBarCount6 },
                { 7, VerticalBarCount8 },
            };
            // Rebuilds widths from restored bar positions: the first entry runs from LeftBar.LeftA
            // to the first bar's RightA, later entries alternate between a span across bars (even
            // i) and the gap inside a pair (odd i), and the last runs to RightBar.RightA. Two bars
            // give three entries.
            if (VerticalBars.Any() && SplittedGlasses.Any())
            {
                double left = LeftBar.LeftA;
                double right = RightBar.RightA;

                // Sorting by X makes list order match left-to-right position, which the parity
                // rule depends on; VerticalBars itself keeps its order.
                List<Bar> newVbarList = VerticalBars.OrderBy(b => b.X).ToList();

                _hbarWidth.Add(newVbarList.First().RightA - left);
                for (int i = 1; i < newVbarList.Count; i++)
                {
                    if (i % 2 == 0)
                        _hbarWidth.Add(newVbarList[i].RightA - newVbarList[i - 1].LeftA);
                    else
                        _hbarWidth.Add(newVbarList[i].LeftA - newVbarList[i - 1].RightA);
                }
                _hbarWidth.Add(right - newVbarList.Last().LeftA);
            }
        }
        
        public override string Id => ObjectType;
        /// <summary>
        /// Returns a fixed Chinese label for this object.
        /// </summary>
        public override string StatusName()
        {
            return "玻璃防护栏";
        }
        /// <summary>
        /// Builds an instance with the same bar type and join type, then calls Copy with this
        /// instance.
        /// </summary>
        public override IDrawObject Clone()
        {
            LouverGlass win = new LouverGlass(_barType) { m_barJoinType = m_barJoinType };
            win.Copy(this);
            return win;
        }
        public override BarType GetBarType()
        {
            return _barType;
        }

        private Dictionary<int, Action> _hbarCountSetter;
        /// <summary>
        /// Widths in left-to-right order: even indices are pane widths, odd indices the gap between
        /// the two bars of a pair. Entry k summed with all before it gives the offset used to place
        /// VerticalBars[k]; NaN marks a width GrowBarAndFlyGlass still has to fill.
        /// </summary>
        private List<double> _hbarWidth { get; set; }
        /// <summary>
        /// Accepts 0 to 7; any other count shows a message and leaves the layout unchanged. The
        /// chosen setter already runs the layout once, it runs again here, and an attached layer is
        /// told its content changed.
        /// </summary>
        public void SetVerticalBarCount(int count)
        {
            if (!_hbarCountSetter.ContainsKey(count))
            {
                XtraMessageBox.Show("不支持的横格条数量", CydeTo.Program.Vendor);
                return;
            }
            _hbarCountSetter[count]();
            GrowBarAndFlyGlass();

            if (Layer == null) return;
            Layer.TriggerContentChanged();
        }
        /// <summary>
        /// Lays out dividers and panes from _hbarWidth and attaches every pane to the frame; needed
        /// after any change of widths, bar count or frame size.
        /// </summary>
        public void GrowBarAndFlyGlass()
        {
            // width spans the outer faces of the left and right edge bars; emptyWidth removes
            // every divider's profile width and is used only to fill NaN pane widths.
            var width = RightBar.RightA - LeftBar.LeftA;
            var emptyWidth = width - VerticalBars.Sum(b => b.ProfileData.ProfileWidth);


            //无竖条
            if (VerticalBars.Count == 0)
            {
                // With no dividers the single pane is bounded by the four edge bars.
                GlassLouver.ContainerRightBar = RightBar;
                GlassLouver.ContainerLeftBar = LeftBar;
                GlassLouver.ContainerBottomBar = BottomBar;
                GlassLouver.ContainerTopBar = TopBar;
            }

            if (VerticalBars.Count > 0)
            {
                {
                    // Dividers come in pairs, so 2n bars give n+1 panes, e.g. 4 bars give 3 panes.
                    var glassCount = VerticalBars.Count / 2 + 1;
                    // Positioning needs at least one width per bar; with fewer entries bars keep
                    // their X and only the container links below are refreshed.
                    if (_hbarWidth.Count > VerticalBars.Count - 1)
                    {
                        // Iterates over a copy so entries can be replaced. IndexOf finds the first
                        // equal value, and double equality treats NaN as equal to NaN, so each NaN
                        // visit replaces the first remaining NaN: a pane entry becomes emptyWidth
                        // / glassCount, a gap entry 0, which gives VerticalBarCount1 its zero gap.
                        _hbarWidth.ToList().ForEach(h =>
                        {
                            if (_hbarWidth.IndexOf(h) % 2 == 0)
                            {
                                if (double.IsNaN(_hbarWidth[_hbarWidth.IndexOf(h)]))
                                    _hbarWidth[_hbarWidth.IndexOf(h)] = emptyWidth / glassCount;
                            }
                            else
                            {
                                if (double.IsNaN(_hbarWidth[_hbarWidth.IndexOf(h)]))
                                    _hbarWidth[_hbarWidth.IndexOf(h)] = 0.0;
                            }
                        });

                        // X is the sum of widths up to and including the bar's index, minus the
                        // insert length the container's left bar reports for LeftBar's profile.
                        // Even bars shift left and odd bars right by half their profile width, so
                        // a pair sits back to back: widths 500, 0, 500, 0, 500 with profile width
                        // 40 give 480, 520, 980, 1020 before that shift.
                        VerticalBars.ForEach(vb =>
                        {
                            var index = VerticalBars.IndexOf(vb);
                            double coord = 0;
                            for (int i = 0; i <= index; i++)
                            {
                                coord += _hbarWidth[i];
                            }
                            if (index % 2 == 0)
                                vb.X = coord - vb.ProfileData.ProfileWidth * 0.5 - ContainerLeftBar.QueryInsertLength(LeftBar.ProfileData);
                            else
                                vb.X = coord + vb.ProfileData.ProfileWidth * 0.5 - ContainerLeftBar.QueryInsertLength(LeftBar.ProfileData);
                        });
                    }

                    // Every divider is bound between the bottom and top bars before growing.
                    VerticalBars.ForEach(bar =>
                    {
                        bar.ContainerP1Bar = BottomBar;
                        bar.ContainerP2Bar = TopBar;
                    });
                    // Pane 0 runs from LeftBar to the first bar, middle pane k from bar 2k-1 to
                    // bar 2k, the last pane from the last bar to RightBar; with 4 bars pane 1 lies
                    // between bars 1 and 2. SplittedGlasses must hold glassCount panes, which the
                    // count setters provide.
                    SplittedGlasses[0].ContainerLeftBar = LeftBar;
                    SplittedGlasses[0].ContainerRightBar = VerticalBars.First();
                    if (SplittedGlasses.Count > 2)
                    {
                        SplittedGlasses.ForEach(sg =>
                        {
                            if (SplittedGlasses.IndexOf(sg) != 0 && SplittedGlasses.IndexOf(sg) != glassCount - 1)
                            {
                                sg.ContainerLeftBar = VerticalBars[SplittedGlasses.IndexOf(sg) * 2 - 1];
                                sg.ContainerRightBar = VerticalBars[SplittedGlasses.IndexOf(sg) * 2];
                            }
                        });
                    }
                    SplittedGlasses[glassCount - 1].ContainerLeftBar = VerticalBars.Last();
                    SplittedGlasses[glassCount - 1].ContainerRightBar = RightBar;
                }

                SplittedGlasses.ForEach(glass =>
                {
                    glass.ContainerTopBar = TopBar;
                    glass.ContainerBottomBar = BottomBar;
                });
            }
            // Dividers are grown before the panes that use them as containers.
            VerticalBars.ForEach(bar => bar.GrowToContainer());
            // Each pane in GlassList, the single one when unsplit, gets the docking frame, is
            // fixed and grows to its container bars.
            GlassList.ForEach(fs =>
            {
                fs.DockingFrame = DockingFrame;
                fs.IsFixed = true;
                fs.GrowToContainer();
            });
        }
        /// <summary>
        /// Removes all dividers and panes, so GlassList falls back to the single pane.
        /// </summary>
        private void VerticalBarCount0()
        {
            VerticalBars.Clear();
            SplittedGlasses.Clear();
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// Keeps existing bars when there are exactly two; otherwise rebuilds bars and panes from
        /// scratch.
        /// </summary>
        private void VerticalBarCount1()
        {
            if (VerticalBars.Count != 2)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                // Loops start at the current count, zero after Clear; new bars are placeholders at
                // (0,0)-(0,10) that GrowBarAndFlyGlass positions and grows.
                for (int i = VerticalBars.Count; i < 2; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 2; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            // Widths are reset even when bars are kept, restoring an equal split; an outer width
            // of 1200 gives [600, NaN], and the NaN becomes a zero gap during layout.
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 2);
            _hbarWidth.Add(double.NaN);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// Same pattern with 4 bars and 3 panes: each pane entry is a third of the outer width and
        /// each gap 0, e.g. 1500 gives 500, 0, 500, 0, 500.
        /// </summary>
        private void VerticalBarCount2()
        {
            if (VerticalBars.Count != 4)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 4; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 3; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 3);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 3);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 3);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// 6 bars and 4 panes, each pane entry a quarter of the outer width.
        /// </summary>
        private void VerticalBarCount3()
        {
            if (VerticalBars.Count != 6)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 6; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 4; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 4);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 4);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 4);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 4);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// 8 bars and 5 panes, each pane entry a fifth of the outer width.
        /// </summary>
        private void VerticalBarCount4()
        {
            if (VerticalBars.Count != 8)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 8; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 5; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 5);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 5);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 5);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 5);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 5);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// 10 bars and 6 panes, each pane entry a sixth of the outer width.
        /// </summary>
        private void VerticalBarCount5()
        {
            if (VerticalBars.Count != 10)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 10; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 6; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 6);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 6);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 6);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 6);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 6);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 6);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// 12 bars and 7 panes, each pane entry a seventh of the outer width.
        /// </summary>
        private void VerticalBarCount6()
        {
            if (VerticalBars.Count != 12)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 12; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 7; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            double width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 7);
            GrowBarAndFlyGlass();
        }
        /// <summary>
        /// Reached through key 7: 14 bars in 7 pairs and 8 panes, each pane entry an eighth of the
        /// outer width.
        /// </summary>
        private void VerticalBarCount8()
        {
            if (VerticalBars.Count != 14)
            {
                VerticalBars.Clear();
                SplittedGlasses.Clear();

                for (int i = VerticalBars.Count; i < 14; i++)
                    VerticalBars.Add(new Bar(new UnitPoint(0, 0), new UnitPoint(0, 10), Width, Color, BarDirType.Vertical, BarType.LouverBarV) { CutType = BarCutType.J45 });
                for (int i = SplittedGlasses.Count; i < 8; i++)
                    SplittedGlasses.Add(new Glass() { Color = Color, HasBead = false, DockingFrame = DockingFrame });
            }
            _hbarWidth.Clear();
            var width1 = RightBar.RightA - LeftBar.LeftA;
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            _hbarWidth.Add(0);
            _hbarWidth.Add(width1 / 8);
            GrowBarAndFlyGlass();
        }

        /// <summary>
        /// Besides returning the base hit test, sets Selected on each bar in Bars and each pane in
        /// GlassList by its own hit test, so the part under the point is marked.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            bool rst = base.PointInObject(canvas, point);
            Bars.ForEach(bar => bar.Selected = bar.PointInObject(canvas, point));
            GlassList.ForEach(g => g.Selected = g.PointInObject(canvas, point));
            return rst;

        }

        /// <summary>
        /// Builds a new list per call: the single pane when nothing is split, otherwise only the
        /// split panes.
        /// </summary>
        public List<Glass> GlassList
        {
            get
            {
                List<Glass> rst = new List<Glass>();
                if (SplittedGlasses == null || SplittedGlasses.Count == 0)
                    rst.Add(GlassLouver);
                else
                    rst.AddRange(SplittedGlasses);
                return rst;
            }
        }
        [ProtoMember(1)]
        public Glass GlassLouver { get; set; }
        /// <summary>
        /// Target top Y; zero or less makes ReclcLouver default it to half the docking frame's left
        /// bar length.
        /// </summary>
        [ProtoMember(2)]
        public double LouverHeight { get; set; }
        /// <summary>
        /// Fixing makes ReclcLouver take the left, right and bottom containers from the docking
        /// frame and sets IsContainFrame.
        /// </summary>
        [ProtoMember(3)]
        public virtual ImplantType LouverGlassType { get; set; }
        [ProtoMember(4)]
        public List<Bar> VerticalBars { get; set; }
        [ProtoMember(5)]
        public List<Glass> SplittedGlasses { get; set; }

        /// <summary>
        /// Adds this object's four edge bars to the base exclusion list.
        /// </summary>
        protected override List<IBar> GrowExcludeBars
        {
            get
            {
                List<IBar> rst = base.GrowExcludeBars;
                rst.Add(TopBar);
                rst.Add(BottomBar);
                rst.Add(LeftBar);
                rst.Add(RightBar);
                return rst;
            }
        }

        public void ReclcLouver()
        {
            // A docking frame whose left bar is 2000 long gives a default LouverHeight of 1000.
            if (LouverHeight <= 0 && DockingFrame != null)
                LouverHeight = DockingFrame.LeftBar.Length * 0.5;

            // Height is measured from the top of the bottom container bar, e.g. LouverHeight 1000
            // over a bottom top of 50 gives 950.
            double newHeight = LouverHeight - ContainerBottomBar.Top;
            Height = newHeight;
            if (LouverHeight > 0)
                TopBar.Y = LouverHeight;
            // The top container is left alone, and each container bar is set together with its
            // BarId.
            if (LouverGlassType == ImplantType.Fixing && DockingFrame != null)
            {
                ContainerRightBar = DockingFrame.RightBar;
                ContainerRightBarId = DockingFrame.RightBar.BarId;

                ContainerBottomBar = DockingFrame.BottomBar;
                ContainerBottomBarId = DockingFrame.BottomBar.BarId;

                ContainerLeftBar = DockingFrame.LeftBar;
                ContainerLeftBarId = DockingFrame.LeftBar.BarId;
            }
            IsContainFrame = LouverGlassType == ImplantType.Fixing;
        }
        /// <summary>
        /// After base growth from the point, the full GrowToContainer recomputes height, containers
        /// and dividers.
        /// </summary>
        public override void GrowFromAnyPoint(Frame frame, UnitPoint p)
        {
            base.GrowFromAnyPoint(frame, p);
            GrowToContainer();
        }
        /// <summary>
        /// ReclcLouver runs before base growth so the frame grows to the new height and containers;
        /// the divider layout then uses the grown edge bars.
        /// </summary>
        public override void GrowToContainer()
        {
            ReclcLouver();

            base.GrowToContainer();

            //构造虚拟格条
            GrowBarAndFlyGlass();
        }

        /// <summary>
        /// Gives each edge bar and divider the first profile whose profile_type equals its bar
        /// type; unmatched bars keep their profile and an empty input changes nothing.
        /// </summary>
        public void SetProfile(IEnumerable<ProfileData> profiles)
        {
            if (!profiles.Any()) return;

            Bars.ForEach(bar =>
            {
                var profile = profiles.FirstOrDefault(o => o.profile_type == bar.BarType);
                if (profile != null)
                    bar.ProfileData = profile;
            });
            VerticalBars.ForEach(v =>
            {
                var profile = profiles.FirstOrDefault(o => o.profile_type == v.BarType);
                if (profile != null)
                    v.ProfileData = profile;
            });
        }
        /// <summary>
        /// Hotspots are cleared on each call so they match the last drawing; with no dividers
        /// nothing is drawn and EditDim finds no hit.
        /// </summary>
        public void DrawDim(ICanvas canvas, Font font)
        {
            if (DimHotspots == null)
                DimHotspots = new Dictionary<RectangleF, Tuple<double, Bar, Bar, Bar, Bar, double>>();
            if (DimHotspots != null)
                DimHotspots.Clear();
            if (VerticalBars.Count == 0)
                return;
            _DrawVerticalPunch(canvas, font);
        }
        /// <summary>
        /// Draws one horizontal dimension for each pair of neighbouring bars, edge bars included,
        /// along the object's vertical middle.
        /// </summary>
        protected virtual void _DrawVerticalPunch(ICanvas canvas, Font font)
        {
            var middlePoint = HitUtil.LineMidpoint(P1, P2);
            var y = middlePoint.Y;
            var verticalBars = VerticalBars.ToList();
            verticalBars.AddRange(new[] { LeftBar, RightBar });

            // With 2 dividers the order is LeftBar, bar0, bar1, RightBar: segment 0 is the left
            // pane, segment 1 the gap inside the pair, segment 2 the right pane.
            verticalBars = verticalBars.OrderBy(b => b.X).ToList();
            for (var i = 0; i < verticalBars.Count - 1; i++)
            {
                var leftBar = verticalBars[i];
                var rightBar = verticalBars[i + 1];
                RectangleF rectangle = RectangleF.Empty;

                // Pane segments measure from the left bar's LeftA to the right bar's RightA.
                double xu = rightBar.RightA - leftBar.LeftA;
                var left = leftBar.Left;
                var right = rightBar.Right;

                var actualLength = 0.0;
                var realLength = xu;

                left = leftBar.Left;
                right = rightBar.Right;
                if (leftBar == LeftBar)
                    xu = rightBar.RightA - leftBar.LeftA;
                if (rightBar == RightBar)
                    xu = rightBar.RightA - leftBar.LeftA;
                // Odd segments lie inside a pair and show the gap between the facing sides
                // instead.
                if (i % 2 != 0)//非玻璃部分
                {
                    xu = rightBar.LeftA - leftBar.RightA;
                    realLength = xu;
                }
                actualLength = xu - realLength;
                // The label rectangle comes back through the ref argument; the dimension is offset
                // 80 when printing and 20 otherwise.
                DrawUtils.DrawDim(canvas, Color.Black, xu.ToString("0.#"), new UnitPoint(left, y),
                    new UnitPoint(right, y), 0, IsPrint ? 80 : 20, ref rectangle);
                if (leftBar != LeftBar)
                {
                    var pen = CreateDimNormalPen(Color.Gray, 1f);
                    canvas.DrawLine(canvas, pen, new UnitPoint(left, y),
                    new UnitPoint(left, y));
                }
                if (DimHotspots != null)
                {
                    // vb1 is the bar whose VerticalBars index EditDim overwrites; for the last
                    // segment, ending at RightBar, vb1 and vb2 become the left bar, which EditDim
                    // recognises by vb1 equalling Item2.
                    var vb1 = rightBar;
                    var vb2 = rightBar;
                    if (verticalBars.Count > i + 2)
                        vb2 = verticalBars[i + 2];
                    if (vb1 == RightBar)
                    {
                        vb1 = leftBar;
                        vb2 = leftBar;
                    }
                    // Equal rectangles keep their first entry.
                    if (!DimHotspots.ContainsKey(rectangle))
                        DimHotspots.Add(rectangle, new Tuple<double, Bar, Bar, Bar, Bar, double>(
                            xu, leftBar, rightBar, vb1, vb2, actualLength));
                }
            }
        }
        public void EditDim(ICanvas canvas, UnitPoint point)
        {
            // Hotspot rectangles are compared in screen coordinates.
            var canvasPt = canvas.ToScreen(point);
            if (DimHotspots == null)
                return;
            var dimInfo =
                DimHotspots.FirstOrDefault(k => k.Key.Contains(canvasPt));
            // A miss yields a default pair whose Value is null.
            if (dimInfo.Value == null)
                return;
            string monoVal;
            if (InputBox.Show("更改尺寸", "总宽: ", dimInfo.Value.Item1.ToString("0.##"), out monoVal) == DialogResult.OK)
            {
                var width = RightBar.RightA - LeftBar.LeftA;
                double inputVal;
                if (!double.TryParse(monoVal, out inputVal))
                    return;
                // Unparsable text is ignored silently; a value above the whole outer width is
                // rejected with an alert.
                if (inputVal > width)
                {
                    XWidgets.XAlertControl.Alert(null, "设置超出范围，请重新填写！", "", XWidgets.XAlertPos.Middle);
                    return;
                }
                var newWidth = inputVal - dimInfo.Value.Item6;

                var lb = dimInfo.Value.Item4;
                var rb = dimInfo.Value.Item2;

                // The last segment has no own entry, so the entry at skipIndex absorbs the change
                // to keep the total: 2 panes, width 1000, input 300 give skipIndex 0, sum 0, and
                // entry 0 becomes 700.
                if (lb == rb)
                {
                    var skipIndex = 0;
                    // With 3 or more panes skipIndex is the pane entry before the last pane, e.g.
                    // 2 for 3 panes; the sum skips it and the final entry.
                    if (SplittedGlasses.Count > 2)
                        skipIndex = (SplittedGlasses.Count - 2) * 2;
                    var sum = 0.0;
                    for (var i = 0; i < _hbarWidth.Count - 1; i++)
                    {
                        if (i != skipIndex)
                            sum += _hbarWidth[i];
                    }
                    newWidth = width - newWidth - sum;
                    _hbarWidth[skipIndex] = newWidth;
                }
                else
                {
                    // Other segments write the entry at the right bar's index, the width its
                    // cumulative position adds; editing the first pane sets entry 0.
                    _hbarWidth[VerticalBars.IndexOf(lb)] = newWidth;
                }

                GrowBarAndFlyGlass();

                canvas.Invalidate();
            }
            // Redraws even when the input box is cancelled.
            canvas.Invalidate();
        }
        /// <summary>
        /// Panes are painted first, then dividers, the base frame and the dimensions, each over the
        /// earlier; the font is 20 units converted to screen size.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            if (SplittedGlasses.Count == 0)
                GlassLouver.Draw(canvas, unitrect);
            SplittedGlasses.ForEach(fs =>
            {
                fs.Draw(canvas, unitrect);
            });
            if (VerticalBars != null)
                VerticalBars.ForEach(vb =>
                {
                    vb.Draw(canvas, unitrect);
                });
            base.Draw(canvas, unitrect);
            var font = new Font(FontFamily.GenericMonospace, canvas.ToScreen(20));
            DrawDim(canvas, font);
        }

        /// <summary>
        /// Combines the base bars, every bar of each pane in GlassList and the dividers.
        /// </summary>
        public override List<Bar> AllBars
        {
            get
            {
                var rst = base.Bars;
                rst.AddRange(GlassList.SelectMany(g => g.AllBars));
                rst.AddRange(VerticalBars);
                return rst;
            }
        }
        /// <summary>
        /// Produces the source once, then for top, bottom, left and right in that order a position
        /// and the bar's actual length before calling calc for that bar; dividers are not passed.
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calc)
        {
            compiler.Produce("来源", "转换框");
            compiler.Produce("定位", "上");
            compiler.Produce("主料", TopBar.ActualLength);
            calc(TopBar, compiler);

            compiler.Produce("定位", "下");
            compiler.Produce("主料", BottomBar.ActualLength);
            calc(BottomBar, compiler);

            compiler.Produce("定位", "左");
            compiler.Produce("主料", LeftBar.ActualLength);
            calc(LeftBar, compiler);

            compiler.Produce("定位", "右");
            compiler.Produce("主料", RightBar.ActualLength);
            calc(RightBar, compiler);
        }


        /// <summary>
        /// A new list is built on each access.
        /// </summary>
        public List<Type> CanOverlapTypes => new List<Type>() { typeof(LeafWindow), typeof(AntiTheftFrame), typeof(Glass) };
        /// <summary>
        /// Returns false without using its arguments.
        /// </summary>
        public bool ProcessNewOverlapDrawObject(ICanvas canvas, UnitPoint point, IDrawObject obj)
        {
            return false;
        }

        public static string MenuName = "LouverGlass";

        /// <summary>
        /// Copies a mark onto all bars of each docked louver: the first fixed glass of the docking
        /// frame lying strictly inside the louver's P1-P2 bounds wins, else the first such leaf
        /// glass; otherwise marks stay unchanged.
        /// </summary>
        public static void SetMark(List<LouverGlass> lgLists)
        {
            lgLists.ForEach(fp =>
            {
                if (fp.DockingFrame != null)
                {
                    var defaultGlass = fp.DockingFrame.FixGlassList
                        .Where(glass => fp.P1.X < glass.P1.X && fp.P2.X > glass.P2.X && fp.P1.Y < glass.P1.Y &&
                                        fp.P2.Y > glass.P2.Y).ToList().FirstOrDefault();
                    if (defaultGlass != null)
                    {
                        fp.AllBars.ForEach(f => f.Mark = defaultGlass.Mark);
                        // Leaves only the lambda, so the next louver is still processed.
                        return;
                    }

                    var defaultLeafGlass = fp.DockingFrame.LeafGlassList
                        .Where(glass => fp.P1.X < glass.P1.X && fp.P2.X > glass.P2.X && fp.P1.Y < glass.P1.Y &&
                                        fp.P2.Y > glass.P2.Y).ToList().FirstOrDefault();
                    if (defaultLeafGlass != null)
                    {
                        fp.AllBars.ForEach(f => f.Mark = defaultLeafGlass.Mark);
                    }
                }
            });
        }
    }
}
