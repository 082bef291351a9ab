/*
 * Renders a sash and its leaves as a top view on the owning FrameScope's canvas. Model lengths are
 * turned into screen lengths with MyToScreen and placed relative to the owner's cptr, cpt and
 * leftX. Each leaf sits in a horizontal band picked by its track number, which is mirrored when
 * InsideAtTop is set. A leaf is drawn as a single line when cc_topviewShowSimple is on, otherwise
 * as a 40-unit box; screen leaves also get a zigzag, and fold leaves are drawn as slanted strips.
 * Every drawer appends the points it produced to owner.points, and handle shapes follow a
 * collision check against the next leaf. The nested helper classes carry the same state as public
 * fields, so those fields must be set before their methods are called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Canvas;
using Canvas.DrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using DevExpress.XtraPrinting.Native;
using netDxf.Entities;
using DevExpress.XtraEditors;

namespace Canvas.MyDrawTools
{
    public partial class TopView : DrawObjectBase, IDrawObject, ITransform
    {
        #region 顶视图绘制函数

        private sealed partial class FrameScope
        {
            internal sealed partial class SashScope
            {
                /// <summary>
                /// Draws every leaf window and then every screen leaf of the sash, and registers
                /// the sash's outline as a hotspot. Needs at least one entry in s.LeafWindows,
                /// because the hotspot rectangle reads LeafWindows[0].
                /// </summary>
                public void DrawSash(Sash s)
                {
                    // Both position-height maps on the view are replaced with empty ones before
                    // any leaf is drawn.
                    owner.view.sashInnerPositionHeight = new Dictionary<int, float>();
                    owner.view.sashOuterPositionHeight = new Dictionary<int, float>();
                    // Captured once so the lambdas below can mirror track numbers against the same
                    // maximum.
                    int maxTrackNo = s.MaxTrackNo;
                    ((from p in s.LeafWindows
                      where p.Addons != null
                      select p.Addons)).SelectMany(p => p).ToList<CadAddonType>().ForEach(delegate(CadAddonType t)
                      {
                          // Clears the collision flag on every addon of every leaf window before
                          // the handle pass below, so no addon keeps a flag from an earlier draw;
                          // leaves whose Addons is null are skipped.
                          t.IsCollisonPosition = false;
                      });
                    // The hotspot spans the sash width and all tracks plus a 10-unit gap between
                    // neighbouring tracks. For example, MaxTrackNo 2 gives a height of 3 * depth +
                    // 20 model units, and the top is 80 units above cptr.Y.
                    RectangleF rect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)Math.Abs(s.LeafWindows[0].Left)), owner.cptr.Y - owner.view.MyToScreen(owner.canvas, 80.0), owner.view.MyToScreen(owner.canvas, s.TotalWidth), owner.view.MyToScreen(owner.canvas, (float)((s.MaxTrackNo + 1) * depth + s.MaxTrackNo * 10)));
                    // The rectangle is the key, so redrawing the same sash at the same place adds
                    // no second entry.
                    if (!owner.view._dimSashHotspots.ContainsKey(rect))
                    {
                        owner.view._dimSashHotspots.Add(rect, s);
                    }
                    s.LeafWindows.ForEach(delegate(LeafWindow lf)
                    {
                        // With InsideAtTop the track order is reversed: for maxTrackNo 2, track 0
                        // is drawn in band 2 and track 2 in band 0.
                        int trackNo = lf.TrackNo;
                        if (owner.view.InsideAtTop)
                        {
                            trackNo = maxTrackNo - trackNo;
                        }
                        float lineOffsetY;
                        float shift;
                        PointF start;
                        PointF end;
                        string lineLabel;
                        SizeF lineLabelSize;
                        float boxOffsetY;
                        RectangleF leafRect;
                        string boxLabel;
                        SizeF boxLabelSize;
                        // Simple mode draws each glass leaf as one horizontal line; the other
                        // branch draws a box.
                        if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                        {
                            // The band starts 80 units above cpt and moves down by depth for each
                            // track, so track 0 sits at -80 and track 1 at -80 + depth.
                            lineOffsetY = owner.view.MyToScreen(owner.canvas, (float)(-80.0 + trackNo * depth));
                            shift = 0f;
                            // Left-opening leaves stay where they are; any other leaf is nudged
                            // right by 6 model units, converted to screen units just below.
                            if (lf.IsLeftOpen)
                            {
                                shift = 0f;
                            }
                            else
                            {
                                shift = 6f;
                            }
                            shift = owner.view.MyToScreen(owner.canvas, shift);
                            start = new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(lf.P1.X - owner.leftX)) + shift, owner.cpt.Y + lineOffsetY);
                            // The shift is applied to both ends, once through start.X and once
                            // more here, so the end point moves by twice the shift while the start
                            // moves by one.
                            end = new PointF(start.X + owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth) + shift, owner.cpt.Y + lineOffsetY);
                            owner.canvas.Graphics.DrawLine(owner.pen, start.X, start.Y, end.X, end.Y);
                            // Only fixed leaves get a text label. It reads "FIXED" when
                            // cc_vipCustomer is 12 and otherwise uses a Chinese label, and it is
                            // centred above the line.
                            if (lf.LeafOpenWay == LeafOpenWay.固定)
                            {
                                lineLabel = ((Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "玻固定");
                                lineLabelSize = owner.canvas.Graphics.MeasureString(lineLabel, owner.font);
                                owner.canvas.Graphics.DrawString(lineLabel, owner.font, new SolidBrush(owner.view.Color), (start.X + end.X) / 2f - lineLabelSize.Width / 2f, end.Y - lineLabelSize.Height);
                            }
                            // The line's two ends are what this leaf contributes to owner.points
                            // in simple mode.
                            owner.points.Add(start);
                            owner.points.Add(end);
                        }
                        else
                        {
                            // Box mode spaces tracks 52 units apart instead of depth, leaving 12
                            // units between the 40-unit boxes.
                            boxOffsetY = owner.view.MyToScreen(owner.canvas, (float)(-80.0 + trackNo * 52.0));
                            // The box is unshifted, takes the leaf's full width and is 40 model
                            // units deep.
                            leafRect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(lf.P1.X - owner.leftX)), owner.cpt.Y + boxOffsetY, owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth), owner.view.MyToScreen(owner.canvas, 40.0));
                            owner.canvas.Graphics.DrawRectangles(owner.pen, new RectangleF[1] { leafRect });
                            if (lf.LeafOpenWay == LeafOpenWay.固定)
                            {
                                boxLabel = ((Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "玻固定");
                                boxLabelSize = owner.canvas.Graphics.MeasureString(boxLabel, owner.font);
                                owner.canvas.Graphics.DrawString(boxLabel, owner.font, new SolidBrush(owner.view.Color), leafRect.X + leafRect.Width / 2f - boxLabelSize.Width / 2f, leafRect.Y - boxLabelSize.Height);
                            }
                            // Adds the box's top-left corner, then an opposite corner, to
                            // owner.points.
                            owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(lf.P1.X - owner.leftX)), owner.cpt.Y + boxOffsetY));
                            owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(lf.P1.X - owner.leftX + owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth))), owner.cpt.Y + boxOffsetY + owner.view.MyToScreen(owner.canvas, 40.0)));
                        }
                        // Handles are drawn only for leaves that open and only when
                        // cc_showTopViewHandle is set.
                        if (lf.LeafOpenWay != LeafOpenWay.固定 && Program.CurrentUserEntity.Parameters.cc_showTopViewHandle)
                        {
                            // Uses the following leaf window, or null for the last one, as the
                            // neighbour for the collision check. IndexOf returns the first match,
                            // so the leaf's position comes from reference or equality lookup in
                            // the list.
                            int nextIndex = s.LeafWindows.IndexOf(lf) + 1;
                            owner.view._CalcLeafAddonIsCollusion(lf, (s.LeafWindows.Count > nextIndex) ? s.LeafWindows[nextIndex] : null);
                            // The handle anchor is given in model units from m_p1, 100 units above
                            // it, and is not converted with MyToScreen.
                            owner.view.DrawLeftRightHandleShape(owner.canvas, new UnitPoint(owner.view.m_p1.X + lf.P1.X - owner.leftX, owner.view.m_p1.Y - 100.0), lf, owner.unitrect, s.LeafWindows.IndexOf(lf));
                        }
                    });
                    // Screen leaves are drawn after the glass leaves, in the same band scheme,
                    // with depth spacing in both display modes.
                    s.ScreenLeafs.ForEach(delegate(ScreenLeaf ls)
                    {
                        // The position-height maps are replaced again for each screen leaf, so
                        // only what the last screen leaf's handling stores in them remains.
                        owner.view.sashInnerPositionHeight = new Dictionary<int, float>();
                        owner.view.sashOuterPositionHeight = new Dictionary<int, float>();
                        int trackNo = ls.TrackNo;
                        if (owner.view.InsideAtTop)
                        {
                            trackNo = maxTrackNo - trackNo;
                        }
                        float offsetY = owner.view.MyToScreen(owner.canvas, (float)(-80.0 + trackNo * depth));
                        float shift = 0f;
                        if (ls.IsLeftOpen)
                        {
                            shift = 0f;
                        }
                        else
                        {
                            shift = 6f;
                        }
                        shift = owner.view.MyToScreen(owner.canvas, shift);
                        // Unlike the glass-leaf box, this box includes the open-direction shift in
                        // its X.
                        RectangleF leafRect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)) + shift, owner.cpt.Y + offsetY, owner.view.MyToScreen(owner.canvas, (float)ls.TotalWidth), owner.view.MyToScreen(owner.canvas, 40.0));
                        // In simple mode the box outline is skipped and only the zigzag and label
                        // are drawn.
                        if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                        {
                            owner.canvas.Graphics.DrawRectangles(owner.pen, new RectangleF[1] { leafRect });
                        }
                        List<PointF> zigzag = new List<PointF>();
                        // The zigzag advances 80 model units per step.
                        float step = owner.view.MyToScreen(owner.canvas, 80.0);
                        float zigzagLeft = leafRect.X;
                        float y = leafRect.Y;
                        float height = leafRect.Height;
                        // The step count is fractional, so the loop below compares against it as a
                        // float; a leaf narrower than one step gets only the start point, and
                        // DrawLines needs at least two points, so such a leaf gets no zigzag.
                        float stepCount = leafRect.Width / step;
                        // shift is already part of leafRect.X, so the zigzag is offset by it a
                        // second time relative to the drawn box.
                        zigzag.Add(new PointF(zigzagLeft + shift, y));
                        for (int i = 1; i < stepCount; i++)
                        {
                            // Odd steps go to the box's bottom edge and even steps back to the
                            // top. For example, a 200-pixel-wide box with an 80-pixel step gives
                            // stepCount 2.5, so i runs 1 and 2, producing points at +0 (top), +80
                            // (bottom) and +160 (top).
                            zigzag.Add(new PointF(zigzagLeft + i * step + shift, (i % 2 == 0) ? y : (y + height)));
                        }
                        if (zigzag.Count > 1) owner.canvas.Graphics.DrawLines(owner.pen, zigzag.ToArray());
                        if (ls.LeafOpenWay == LeafOpenWay.固定)
                        {
                            // Screen leaves use their own Chinese fixed label, which differs from
                            // the glass-leaf label; "FIXED" is used when cc_vipCustomer is 12.
                            string label = (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "纱固定";
                            SizeF labelSize = owner.canvas.Graphics.MeasureString(label, owner.font);
                            owner.canvas.Graphics.DrawString(label, owner.font, new SolidBrush(owner.view.Color), leafRect.X + leafRect.Width / 2f - labelSize.Width / 2f, leafRect.Y - labelSize.Height);
                        }
                        owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)) + shift), owner.cpt.Y + offsetY));
                        owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)) + shift) + owner.view.MyToScreen(owner.canvas, (float)ls.TotalWidth), owner.cpt.Y + offsetY + owner.view.MyToScreen(owner.canvas, 40.0)));
                        // The zigzag vertices are also added to owner.points after the two corner
                        // points.
                        zigzag.ForEach(delegate(PointF p)
                        {
                            owner.points.Add(p);
                        });
                        // Screen leaves get handles whenever cc_showTopViewHandle is set, whether
                        // they are fixed or not.
                        if (Program.CurrentUserEntity.Parameters.cc_showTopViewHandle)
                        {
                            int nextIndex = s.ScreenLeafs.IndexOf(ls) + 1;
                            owner.view._CalcLeafAddonIsCollusion(ls, (s.LeafWindows.Count > nextIndex) ? s.LeafWindows[nextIndex] : null);
                            owner.view.DrawLeftRightHandleShape(owner.canvas, new UnitPoint(owner.view.m_p1.X + ls.P1.X - owner.leftX, owner.view.m_p1.Y - 100.0), ls, owner.unitrect, s.ScreenLeafs.IndexOf(ls));
                        }
                    });
                }

                /// <summary>
                /// Draws only the screen leaves that are not hidden, in list order, through
                /// DrawScreenLeaf.
                /// </summary>
                public void DrawScreenSash(ScreenSash s)
                {
                    ((from o in s.ScreenLeafs
                      where !o.IsHidden
                      select o)).ForEach(new Action<ScreenLeaf>(this.DrawScreenLeaf));
                }

                /// <summary>
                /// Standalone screen-leaf drawer. It has no track mirroring, no open-direction
                /// shift, no handle and no reset of the position-height maps, and it reads TrackNo
                /// as is.
                /// </summary>
                public void DrawScreenLeaf(ScreenLeaf ls)
                {
                    // Same band rule as in DrawSash: -80 plus depth per track.
                    float offsetY = owner.view.MyToScreen(owner.canvas, (float)(-80.0 + ls.TrackNo * depth));
                    RectangleF leafRect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)), owner.cpt.Y + offsetY, owner.view.MyToScreen(owner.canvas, (float)ls.TotalWidth), owner.view.MyToScreen(owner.canvas, 40.0));
                    if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        owner.canvas.Graphics.DrawRectangles(owner.pen, new RectangleF[1] { leafRect });
                    }
                    List<PointF> zigzag = new List<PointF>();
                    float step = owner.view.MyToScreen(owner.canvas, 80.0);
                    float zigzagLeft = leafRect.X;
                    float y = leafRect.Y;
                    float height = leafRect.Height;
                    float stepCount = leafRect.Width / step;
                    zigzag.Add(new PointF(zigzagLeft, y));
                    for (int i = 1; i < stepCount; i++)
                    {
                        zigzag.Add(new PointF(zigzagLeft + i * step, (i % 2 == 0) ? y : (y + height)));
                    }
                    // A leaf narrower than one step has the start point only, too few for DrawLines.
                    if (zigzag.Count > 1) owner.canvas.Graphics.DrawLines(owner.pen, zigzag.ToArray());
                    if (ls.LeafOpenWay == LeafOpenWay.固定)
                    {
                        // This label differs from both labels used inside DrawSash; "FIXED" is
                        // used when cc_vipCustomer is 12.
                        string label = (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "固定";
                        SizeF labelSize = owner.canvas.Graphics.MeasureString(label, owner.font);
                        owner.canvas.Graphics.DrawString(label, owner.font, new SolidBrush(owner.view.Color), leafRect.X + leafRect.Width / 2f - labelSize.Width / 2f, leafRect.Y - labelSize.Height);
                    }
                    // Adds the box's top-left and bottom-right corners, followed by the zigzag
                    // vertices, to owner.points.
                    owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)), owner.cpt.Y + offsetY));
                    owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)(ls.P1.X - owner.leftX)) + owner.view.MyToScreen(owner.canvas, (float)ls.TotalWidth), owner.cpt.Y + offsetY + owner.view.MyToScreen(owner.canvas, 40.0)));
                    zigzag.ForEach(delegate(PointF p)
                    {
                        owner.points.Add(p);
                    });
                }

                /// <summary>
                /// Appends one point to the owner's shared point list.
                /// </summary>
                public void AddPoint(PointF p)
                {
                    owner.points.Add(p);
                }

                /// <summary>
                /// Predicate holder comparing other leaves with the stored leaf lf; lf must be set
                /// before use.
                /// </summary>
                internal sealed class OpenWayMatcher
                {
                    public TopView.FrameScope.SashScope sashScope;

                    public TopView.FrameScope owner;

                    public Leaf lf;

                    /// <summary>
                    /// True when l opens the same way as lf.
                    /// </summary>
                    public bool IsSameOpenWay(Leaf l)
                    {
                        return l.LeafOpenWay == lf.LeafOpenWay;
                    }

                    /// <summary>
                    /// Same comparison as IsSameOpenWay.
                    /// </summary>
                    public bool HasSameOpenWay(Leaf l)
                    {
                        return l.LeafOpenWay == lf.LeafOpenWay;
                    }
                }

                /// <summary>
                /// Carries in fields the state that the DrawSash lambdas capture. owner, s and
                /// maxTrackNo must be set before any Draw call.
                /// </summary>
                internal sealed class SashLeafDrawer
                {
                    public TopView.FrameScope.SashScope sashScope;

                    public TopView.FrameScope owner;

                    /// <summary>
                    /// Highest track number of the sash, used to mirror tracks when InsideAtTop is
                    /// set.
                    /// </summary>
                    public int maxTrackNo;

                    public Sash s;

                    /// <summary>
                    /// Same drawing as the leaf-window lambda in DrawSash, but without the
                    /// addon-flag reset or the hotspot registration.
                    /// </summary>
                    public void DrawLeafWindow(LeafWindow lf)
                    {
                        int trackNo = lf.TrackNo;
                        if (owner.view.InsideAtTop)
                        {
                            trackNo = maxTrackNo - trackNo;
                        }
                        // Simple mode draws a line shifted 6 units for leaves that do not open
                        // left; the end point receives the shift a second time.
                        if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                        {
                            float offsetY = owner.view.MyToScreen(owner.canvas, -80.0 + trackNo * depth);
                            float shift = owner.view.MyToScreen(owner.canvas, lf.IsLeftOpen ? 0f : 6f);
                            PointF start = new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, lf.P1.X - owner.leftX) + shift, owner.cpt.Y + offsetY);
                            PointF end = new PointF(start.X + owner.view.MyToScreen(owner.canvas, lf.TotalWidth) + shift, owner.cpt.Y + offsetY);
                            owner.canvas.Graphics.DrawLine(owner.pen, start.X, start.Y, end.X, end.Y);
                            if (lf.LeafOpenWay == LeafOpenWay.固定)
                            {
                                string label = (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "玻固定";
                                SizeF labelSize = owner.canvas.Graphics.MeasureString(label, owner.font);
                                owner.canvas.Graphics.DrawString(label, owner.font, new SolidBrush(owner.view.Color), (start.X + end.X) / 2f - labelSize.Width / 2f, end.Y - labelSize.Height);
                            }
                            owner.points.Add(start);
                            owner.points.Add(end);
                        }
                        else
                        {
                            // Box mode spaces tracks 52 units apart, matching DrawSash.
                            float offsetY = owner.view.MyToScreen(owner.canvas, -80.0 + trackNo * 52);
                            RectangleF leafRect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, lf.P1.X - owner.leftX), owner.cpt.Y + offsetY, owner.view.MyToScreen(owner.canvas, lf.TotalWidth), owner.view.MyToScreen(owner.canvas, 40.0));
                            owner.canvas.Graphics.DrawRectangles(owner.pen, new RectangleF[] { leafRect });
                            if (lf.LeafOpenWay == LeafOpenWay.固定)
                            {
                                string label = (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "玻固定";
                                SizeF labelSize = owner.canvas.Graphics.MeasureString(label, owner.font);
                                owner.canvas.Graphics.DrawString(label, owner.font, new SolidBrush(owner.view.Color), leafRect.X + leafRect.Width / 2f - labelSize.Width / 2f, leafRect.Y - labelSize.Height);
                            }
                            owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, lf.P1.X - owner.leftX), owner.cpt.Y + offsetY));
                            owner.points.Add(new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, lf.P1.X - owner.leftX + owner.view.MyToScreen(owner.canvas, lf.TotalWidth)), owner.cpt.Y + offsetY + owner.view.MyToScreen(owner.canvas, 40.0)));
                        }
                        if (lf.LeafOpenWay != LeafOpenWay.固定 && Program.CurrentUserEntity.Parameters.cc_showTopViewHandle)
                        {
                            int nextIndex = s.LeafWindows.IndexOf(lf) + 1;
                            owner.view._CalcLeafAddonIsCollusion(lf, (s.LeafWindows.Count > nextIndex) ? s.LeafWindows[nextIndex] : null);
                            owner.view.DrawLeftRightHandleShape(owner.canvas, new UnitPoint(owner.view.m_p1.X + lf.P1.X - owner.leftX, owner.view.m_p1.Y - 100.0), lf, owner.unitrect, s.LeafWindows.IndexOf(lf));
                        }
                    }

                    /// <summary>
                    /// Same drawing as the screen-leaf lambda in DrawSash, including the reset of
                    /// both position-height maps on each call.
                    /// </summary>
                    public void DrawScreenLeaf(ScreenLeaf ls)
                    {
                        owner.view.sashInnerPositionHeight = new Dictionary<int, float>();
                        owner.view.sashOuterPositionHeight = new Dictionary<int, float>();
                        int trackNo = ls.TrackNo;
                        if (owner.view.InsideAtTop)
                        {
                            trackNo = maxTrackNo - trackNo;
                        }
                        float offsetY = owner.view.MyToScreen(owner.canvas, -80.0 + trackNo * depth);
                        float shift = owner.view.MyToScreen(owner.canvas, ls.IsLeftOpen ? 0f : 6f);
                        RectangleF leafRect = new RectangleF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, ls.P1.X - owner.leftX) + shift, owner.cpt.Y + offsetY, owner.view.MyToScreen(owner.canvas, ls.TotalWidth), owner.view.MyToScreen(owner.canvas, 40.0));
                        if (!Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                        {
                            owner.canvas.Graphics.DrawRectangles(owner.pen, new RectangleF[] { leafRect });
                        }
                        List<PointF> zigzag = new List<PointF>();
                        // The zigzag alternates between the box's top and bottom edges every 80
                        // model units, starting on the top edge.
                        float step = owner.view.MyToScreen(owner.canvas, 80.0);
                        // A leaf narrower than one step leaves the zigzag with a single point,
                        // which is fewer than DrawLines accepts, so it gets no zigzag.
                        float stepCount = leafRect.Width / step;
                        zigzag.Add(new PointF(leafRect.X + shift, leafRect.Y));
                        for (int i = 1; i < stepCount; i++)
                        {
                            zigzag.Add(new PointF(leafRect.X + i * step + shift, (i % 2 == 0) ? leafRect.Y : (leafRect.Y + leafRect.Height)));
                        }
                        if (zigzag.Count > 1) owner.canvas.Graphics.DrawLines(owner.pen, zigzag.ToArray());
                        if (ls.LeafOpenWay == LeafOpenWay.固定)
                        {
                            string label = (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 12) ? "FIXED" : "纱固定";
                            SizeF labelSize = owner.canvas.Graphics.MeasureString(label, owner.font);
                            owner.canvas.Graphics.DrawString(label, owner.font, new SolidBrush(owner.view.Color), leafRect.X + leafRect.Width / 2f - labelSize.Width / 2f, leafRect.Y - labelSize.Height);
                        }
                        float left = owner.cptr.X + owner.view.MyToScreen(owner.canvas, owner.cptr.X + owner.view.MyToScreen(owner.canvas, ls.P1.X - owner.leftX) + shift);
                        owner.points.Add(new PointF(left, owner.cpt.Y + offsetY));
                        owner.points.Add(new PointF(left + owner.view.MyToScreen(owner.canvas, ls.TotalWidth), owner.cpt.Y + offsetY + owner.view.MyToScreen(owner.canvas, 40.0)));
                        zigzag.ForEach(delegate(PointF p)
                        {
                            owner.points.Add(p);
                        });
                        // The handle index comes from ScreenLeafs, while the neighbour is looked
                        // up in s.LeafWindows at the following index.
                        if (Program.CurrentUserEntity.Parameters.cc_showTopViewHandle)
                        {
                            int nextIndex = s.ScreenLeafs.IndexOf(ls) + 1;
                            owner.view._CalcLeafAddonIsCollusion(ls, (s.LeafWindows.Count > nextIndex) ? s.LeafWindows[nextIndex] : null);
                            owner.view.DrawLeftRightHandleShape(owner.canvas, new UnitPoint(owner.view.m_p1.X + ls.P1.X - owner.leftX, owner.view.m_p1.Y - 100.0), ls, owner.unitrect, s.ScreenLeafs.IndexOf(ls));
                        }
                    }

                    public void AddPoint(PointF p)
                    {
                        owner.points.Add(p);
                    }
                }
            }

            /// <summary>
            /// Predicate holder for picking frames whose right-hand couple object is not the stored
            /// corner; corner must be set first.
            /// </summary>
            internal sealed class CornerFilter
            {
                public TopView.FrameScope.SashScope sashScope;

                public TopView.FrameScope owner;

                public Corner corner;

                /// <summary>
                /// True when f's RightCoupleObject is a different object from corner, compared with
                /// !=.
                /// </summary>
                public bool IsNotCoupledToCorner(Frame f)
                {
                    return f.RightCoupleObject != this.corner;
                }
            }

            /// <summary>
            /// Holds the first fold leaf, whose LeftLeafs list and P1 position anchor all fold
            /// leaves drawn by FoldLeafDrawer.
            /// </summary>
            internal sealed class FoldLeafScope
            {
                public FoldLeaf firstFoldLeaf;
            }

            internal sealed partial class FoldLeafDrawer
            {
                /// <summary>
                /// All of foldScope, owner and isDrawToInner must be set before DrawFoldLeaf is
                /// called.
                /// </summary>
                public TopView.FrameScope.FoldLeafScope foldScope;
                public TopView.FrameScope.SashScope sashScope;
                public TopView.FrameScope owner;
                /// <summary>
                /// Flips after each DrawFoldLeaf call, so leaves must be drawn in LeftLeafs order,
                /// starting from the direction this field holds, to get the alternating accordion.
                /// </summary>
                public bool isDrawToInner;
                public List<LeafWindow> reverseRightLeafs;

                /// <summary>
                /// Draws one fold leaf as a strip tilted 60 degrees from the frame line, chained
                /// after the leaves that come before it in firstFoldLeaf.LeftLeafs.
                /// </summary>
                public void DrawFoldLeaf(LeafWindow lf)
                {
                    string description = lf.LeafOpenWay.GetDescription(false);
                    // At 60 degrees, cos is 0.5 and sin is about 0.866, so a leaf 100 screen units
                    // wide runs 50 across and rises about 86.6.
                    double angle = 60f;
                    float cos = (float)Math.Cos(angle * Math.PI / 180.0);
                    float sin = (float)Math.Sin(angle * Math.PI / 180.0);
                    float run = owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth) * cos;
                    // The direction of the swing depends on whether the open-way description
                    // contains the character chosen by isdoor. A match gives a negative rise
                    // (upward on screen); otherwise the rise is positive.
                    float rise = description.Contains(this.owner.isdoor ? "内" : "外") ? (-(owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth) * sin)) : (owner.view.MyToScreen(owner.canvas, (float)lf.TotalWidth) * sin);
                    float thickness = owner.view.MyToScreen(owner.canvas, 40f);
                    float thicknessY = description.Contains(this.owner.isdoor ? "内" : "外") ? thickness : (-thickness);
                    // This equals thickness * tan 60°, about 1.73 times the thickness. For a
                    // 40-unit thickness of 40 pixels, the far edge is offset about 69.3 across.
                    float thicknessX = (thickness / cos) * sin;
                    // A matching description starts the strip on the frame line; otherwise it
                    // starts 40 units below it.
                    float startY = description.Contains(this.owner.isdoor ? "内" : "外") ? owner.view.MyToScreen(owner.canvas, 0f) : owner.view.MyToScreen(owner.canvas, 40f);
                    PointF start = new PointF(owner.cptr.X + owner.view.MyToScreen(owner.canvas, (float)lf.P1.X), owner.cpt.Y + startY);
                    PointF end = new PointF(start.X + run, start.Y + rise);
                    // If lf is not in LeftLeafs, IndexOf gives -1, Take(-1) yields nothing, and
                    // passedWidth is 0.
                    int index = foldScope.firstFoldLeaf.LeftLeafs.IndexOf(lf);
                    // Sums the horizontal run of every earlier leaf, so each leaf starts where the
                    // previous ones end. For example, two earlier leaves 100 and 120 screen units
                    // wide give 50 + 60 = 110.
                    float passedWidth = foldScope.firstFoldLeaf.LeftLeafs.Take(index).Sum(o => owner.view.MyToScreen(owner.canvas, (float)o.TotalWidth) * cos);
                    // The start and end computed above are always replaced by one of these two
                    // branches.
                    if (isDrawToInner)
                    {
                        start = new PointF(owner.cptr.X + passedWidth + owner.view.MyToScreen(owner.canvas, (float)foldScope.firstFoldLeaf.P1.X), owner.cpt.Y + startY);
                        end = new PointF(start.X + run, start.Y + rise);
                    }
                    else
                    {
                        // The outward direction starts one run further right and draws back to the
                        // left, so consecutive leaves form a zigzag.
                        start = new PointF(owner.cptr.X + passedWidth + run + owner.view.MyToScreen(owner.canvas, (float)foldScope.firstFoldLeaf.P1.X), owner.cpt.Y + startY);
                        end = new PointF(start.X - run, start.Y + rise);
                    }
                    isDrawToInner = !isDrawToInner;
                    // Only the end point is recorded, before the leftX shift that is applied when
                    // drawing.
                    owner.points.Add(end);
                    // In simple mode a single line is drawn, and the pen's dash style is reset to
                    // Solid before returning; the full branch leaves the dash style unchanged.
                    if (Program.CurrentUserEntity.Parameters.cc_topviewShowSimple)
                    {
                        owner.canvas.Graphics.DrawLine(owner.pen, start.X - owner.view.MyToScreen(owner.canvas, owner.leftX), start.Y, end.X - owner.view.MyToScreen(owner.canvas, owner.leftX), end.Y);
                        owner.pen.DashStyle = DashStyle.Solid;
                        return;
                    }
                    // The full mode draws a four-sided outline: the leaf line, then across to its
                    // thick edge, back along that edge, and down to the start.
                    owner.canvas.Graphics.DrawLine(owner.pen, start.X - owner.view.MyToScreen(owner.canvas, owner.leftX), start.Y, end.X - owner.view.MyToScreen(owner.canvas, owner.leftX), end.Y);
                    PointF endOuter = new PointF(end.X + thicknessX, end.Y + thicknessY);
                    owner.canvas.Graphics.DrawLine(owner.pen, end.X - owner.view.MyToScreen(owner.canvas, owner.leftX), end.Y, endOuter.X - owner.view.MyToScreen(owner.canvas, owner.leftX), endOuter.Y);
                    PointF startOuter = new PointF(start.X + thicknessX, start.Y + thicknessY);
                    owner.canvas.Graphics.DrawLine(owner.pen, endOuter.X - owner.view.MyToScreen(owner.canvas, owner.leftX), endOuter.Y, startOuter.X - owner.view.MyToScreen(owner.canvas, owner.leftX), startOuter.Y);
                    owner.canvas.Graphics.DrawLine(owner.pen, startOuter.X - owner.view.MyToScreen(owner.canvas, owner.leftX), startOuter.Y, start.X - owner.view.MyToScreen(owner.canvas, owner.leftX), start.Y);
                }
            }
        }
        #endregion
    }
}
