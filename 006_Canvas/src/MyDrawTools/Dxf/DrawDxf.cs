/*
 * Writes frame drawing data into a netDxf DxfDocument as entities: each bar's outline as four
 * lines, the guide lines that show how a leaf opens, arcs, circles and aligned dimensions. Every
 * point passes through Transform first, which moves it by EndPoint - StartPoint when both static
 * properties are set and differ. Because those two properties are static, they must be set before
 * writing and they hold for every caller. WriterDxfleafWard reads the user's guide-line setting
 * and picks one DrawDxfOpen method by the leaf's opening way. Each of those methods computes
 * corner and mid-edge points and hands the segments to WriterDxf2Point, which draws each one
 * dashed or solid.
 */
using Canvas.DrawTools;
using CydeTo;
using CydeTo.DataTools;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using System;
using Line = netDxf.Entities.Line;
using Arc = netDxf.Entities.Arc;

namespace Canvas.MyDrawTools.Dxf
{
    /// <summary>
    ///   dxf 绘图方法
    /// </summary>
    public class DrawDxf
    {
        /// <summary>
            ///  转换的起点
            /// </summary>
        public static UnitPoint StartPoint { get; set; }
        /// <summary>
            /// 转换的终点。
            /// </summary>
        public static UnitPoint EndPoint { get; set; }

        /// <summary>
        /// 门置中，辅助线指向门外
        /// </summary>
        /// <param name="pointA">点A</param> 
      /// <param name="pointB">点B</param> 
      /// <param name="dxf">dxf 核心文件</param>
        public static void WriterDxfCouple(UnitPoint pointA, UnitPoint pointB, DxfDocument dxf)
        {
            // Always passes true, so the segment between the two points comes out dashed, with the
            // same Transform offset as every other point.
            WriterDxf2Point(pointA, pointB, dxf, true);

        }

        /// <summary>
        /// 门辅助线方向
        /// </summary>
        /// <param name="leaf">一个门扇对象</param>
        /// <param name="dxf">一个dxf对象</param>
        public static void WriterDxfleafWard(Leaf leaf, DxfDocument dxf)
        {//Left Right Up Down LeftUp LeftDown RightUp RightDown
            // The setting is read from the current user's parameters on each call, so a changed
            // setting applies to the next leaf written.
            LeafOpenWay opWay = leaf.LeafOpenWay;
            // The flag is false only for setting 0 (outward); 1 (inward) and 2 give true. Plain
            // directions pass its negation and the Back forms pass it unchanged. WriterDxf2Point
            // draws true as dashed, so with setting 0 the plain directions come out dashed and
            // their Back forms solid, and settings 1 and 2 swap the two.
            Boolean leftOutward = Program.CurrentUserEntity.Parameters.cc_leafAuxLineType != 0;// 左开门辅助线方向【0-外开、1-内开、2-遵从背景色】
            // Each Back form reuses the geometry of its plain direction and differs only in the
            // line-type flag it passes.
            switch (opWay)
            {
                case LeafOpenWay.Right: // 
                    DrawDxfOpenRight(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.Left:
                    DrawDxfOpenLeft(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.RightBack:
                    DrawDxfOpenRight(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.LeftBack:
                    DrawDxfOpenLeft(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.Up:
                    DrawDxfOpenUp(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.Down:
                    DrawDxfOpenDown(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.UpBack:
                    DrawDxfOpenUp(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.DownBack:
                    DrawDxfOpenDown(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.RightDown:
                    DrawDxfOpenRightDown(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.LeftDown:
                    DrawDxfOpenLeftDown(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.RightDownBack:
                    DrawDxfOpenRightDown(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.LeftDownBack:
                    DrawDxfOpenLeftDown(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.RightUp:
                    DrawDxfOpenRightUp(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.LeftUp:
                    DrawDxfOpenLeftUp(leaf, dxf, !leftOutward);
                    break;
                case LeafOpenWay.RightUpBack:
                    DrawDxfOpenRightUp(leaf, dxf, leftOutward);
                    break;
                case LeafOpenWay.LeftUpBack:
                    DrawDxfOpenLeftUp(leaf, dxf, leftOutward);
                    break;
                // An opening way not listed above draws nothing for this leaf.
                default:
                    break;
            }
        }

        /// <summary>
            /// 画每个bar的四个边
            /// </summary>
        /// <param name="bar">构件的一个bar子构件</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxfPoint(Bar bar, DxfDocument dxf)
        {

            // Each edge is a separate Line entity with no line type set. All four use the same
            // transformed vertices, so neighbouring edges meet exactly at the shared corners.
            WriterDxfPoint_LBToLT(bar, dxf);
            WriterDxfPoint_LTToRT(bar, dxf);
            WriterDxfPoint_RBToLB(bar, dxf);
            WriterDxfPoint_RTToRB(bar, dxf);
        }


        /// <summary>
        /// [Unchecked]-朝右开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenRight(Leaf leaf, DxfDocument dxf, Boolean IsNNS)
        {
            // Draws two segments forming a V, with both ends on one vertical edge at Bottom and
            // Top and the apex on the opposite edge, half TotalHeight above Bottom. Without
            // isNSLeafAuxLine the ends are on Right and the apex on Left; the flag swaps them.
            // Example: Left 0, Right 600, Bottom 0, Top 1200, TotalHeight 1200 and the flag false
            // give (600,0)-(0,600)-(600,1200).
            UnitPoint pointA = new UnitPoint(leaf.isNSLeafAuxLine ? leaf.Left : leaf.Right, leaf.Bottom);
            UnitPoint pointM = new UnitPoint(leaf.isNSLeafAuxLine ? leaf.Right : leaf.Left, pointA.Y + (leaf.TotalHeight / 2));
            UnitPoint pointB = new UnitPoint(pointA.X, leaf.Top);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
        }

        /// <summary>
        /// [Unchecked]-朝左开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenLeft(Leaf leaf, DxfDocument dxf, Boolean IsNNS)
        {
            // Mirror of DrawDxfOpenRight: without isNSLeafAuxLine the ends sit on Left and the
            // apex on Right, and the flag swaps the sides. With the same 600 by 1200 leaf and the
            // flag false the path is (0,0)-(600,600)-(0,1200).
            UnitPoint pointA = new UnitPoint(leaf.isNSLeafAuxLine ? leaf.Right : leaf.Left, leaf.Bottom);
            UnitPoint pointM = new UnitPoint(leaf.isNSLeafAuxLine ? leaf.Left : leaf.Right, pointA.Y + (leaf.TotalHeight / 2));
            UnitPoint pointB = new UnitPoint(pointA.X, leaf.Top);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
        }

        /// <summary>
        /// [Unchecked]-朝上开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenUp(Leaf leaf, DxfDocument dxf, Boolean IsNNS)
        {
            // Here the V lies across the leaf, with its ends at Left and Right on one horizontal
            // edge and its apex half TotalWidth right of Left on the other. Without
            // isNSLeafAuxLine the ends are at Bottom and the apex at Top; the flag swaps them,
            // giving (0,1200)-(300,0)-(600,1200) for the 600 by 1200 leaf.
            UnitPoint pointA = new UnitPoint(leaf.Left, leaf.isNSLeafAuxLine ? leaf.Top : leaf.Bottom);
            UnitPoint pointM = new UnitPoint(pointA.X + (leaf.TotalWidth / 2), leaf.isNSLeafAuxLine ? leaf.Bottom : leaf.Top);
            UnitPoint pointB = new UnitPoint(leaf.Right, leaf.isNSLeafAuxLine ? leaf.Top : leaf.Bottom);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
        }

        /// <summary>
        /// [Unchecked]-朝下开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenDown(Leaf leaf, DxfDocument dxf, Boolean IsNNS)
        {
            // Same pattern as DrawDxfOpenUp with the edges exchanged. Without isNSLeafAuxLine the
            // ends are at Top and the apex at Bottom, so with the flag set this draws what
            // DrawDxfOpenUp draws without it.
            UnitPoint pointA = new UnitPoint(leaf.Left, leaf.isNSLeafAuxLine ? leaf.Bottom : leaf.Top);
            UnitPoint pointM = new UnitPoint(pointA.X + (leaf.TotalWidth / 2), leaf.isNSLeafAuxLine ? leaf.Top : leaf.Bottom);
            UnitPoint pointB = new UnitPoint(leaf.Right, leaf.isNSLeafAuxLine ? leaf.Bottom : leaf.Top);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
        }

        /// <summary>
        /// [Unchecked]-朝右下开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenRightDown(Leaf leaf, DxfDocument dxf, bool IsNNS)
        {
            // Draws one continuous chain of four segments, O-A-M-B-F, which forms two V shapes
            // sharing M: O-A-M and M-B-F. Both branches below overwrite these Empty values.
            var oPoint = UnitPoint.Empty;
            var pointA = UnitPoint.Empty;
            var pointM = UnitPoint.Empty;
            var pointB = UnitPoint.Empty;

            // With isNSLeafAuxLine the first apex is on Right, half TotalHeight below Top, and the
            // second is at the top middle. Without it the first apex is at the bottom middle and
            // the second on Left.
            if (leaf.isNSLeafAuxLine)
            {
                oPoint = new UnitPoint(leaf.Left, leaf.Top);
                pointA = new UnitPoint(leaf.Right, oPoint.Y - leaf.TotalHeight / 2);
                pointM = new UnitPoint(leaf.Left, leaf.Bottom);
                pointB = new UnitPoint(pointM.X + leaf.TotalWidth / 2, leaf.Top);
            }
            else
            {
                // For a 600 by 1200 leaf at the origin this branch gives O(0,1200), A(300,0),
                // M(600,1200), B(0,600), and F below is (600,0).
                oPoint = new UnitPoint(leaf.Left, leaf.Top);
                pointA = new UnitPoint(oPoint.X + leaf.TotalWidth / 2, leaf.Bottom);
                pointM = new UnitPoint(leaf.Right, leaf.Top);
                pointB = new UnitPoint(leaf.Left, pointM.Y - leaf.TotalHeight / 2);
            }
            // F is the same corner in both branches, so the chain always ends at the Right, Bottom
            // corner.
            var pointF = new UnitPoint(leaf.Right, leaf.Bottom);
            WriterDxf2Point(oPoint, pointA, dxf, IsNNS);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
            WriterDxf2Point(pointB, pointF, dxf, IsNNS);
        }
        /// <summary>
        /// [Unchecked]-朝左下开门的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenLeftDown(Leaf leaf, DxfDocument dxf, bool IsNNS)
        {
            // Same four-segment chain as DrawDxfOpenRightDown, but it starts at the Left, Bottom
            // corner and ends at Right, Top. Without isNSLeafAuxLine the first apex is on Right,
            // half TotalHeight above Bottom, and the second is at the bottom middle. With the flag
            // the first apex is at the top middle and the second on Left.
            var oPoint = UnitPoint.Empty;
            var pointA = UnitPoint.Empty;
            var pointM = UnitPoint.Empty;
            var pointB = UnitPoint.Empty;
            if (leaf.isNSLeafAuxLine)
            {
                oPoint = new UnitPoint(leaf.Left, leaf.Bottom);
                pointA = new UnitPoint(oPoint.X + leaf.TotalWidth / 2, leaf.Top);
                pointM = new UnitPoint(leaf.Right, leaf.Bottom);
                pointB = new UnitPoint(leaf.Left, pointM.Y + leaf.TotalHeight / 2);
            }
            else
            {
                // For a 600 by 1200 leaf at the origin: O(0,0), A(600,600), M(0,1200), B(300,0),
                // F(600,1200).
                oPoint = new UnitPoint(leaf.Left, leaf.Bottom);
                pointA = new UnitPoint(leaf.Right, oPoint.Y + leaf.TotalHeight / 2);
                pointM = new UnitPoint(leaf.Left, leaf.Top);
                pointB = new UnitPoint(pointM.X + leaf.TotalWidth / 2, leaf.Bottom);
            }
            var pointF = new UnitPoint(leaf.Right, leaf.Top);
            WriterDxf2Point(oPoint, pointA, dxf, IsNNS);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
            WriterDxf2Point(pointB, pointF, dxf, IsNNS);
        }
        /// <summary>
        /// [Unchecked]-朝右上的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenRightUp(Leaf leaf, DxfDocument dxf, bool IsNNS)
        {
            // The chain runs from Left, Bottom to Right, Top. Without isNSLeafAuxLine the first
            // apex is at the top middle and the second on Left, which is exactly what
            // DrawDxfOpenLeftDown draws with its flag. With the flag set here the result matches
            // DrawDxfOpenLeftDown without it.
            var oPoint = UnitPoint.Empty;
            var pointA = UnitPoint.Empty;
            var pointM = UnitPoint.Empty;
            var pointB = UnitPoint.Empty;
            if (leaf.isNSLeafAuxLine)
            {
                oPoint = new UnitPoint(leaf.Left, leaf.Bottom);
                pointA = new UnitPoint(leaf.Right, oPoint.Y + leaf.TotalHeight / 2);
                pointM = new UnitPoint(leaf.Left, leaf.Top);
                pointB = new UnitPoint(pointM.X + leaf.TotalWidth / 2, leaf.Bottom);
            }
            else
            {
                // For a 600 by 1200 leaf at the origin: O(0,0), A(300,1200), M(600,0), B(0,600),
                // F(600,1200).
                oPoint = new UnitPoint(leaf.Left, leaf.Bottom);
                pointA = new UnitPoint(oPoint.X + leaf.TotalWidth / 2, leaf.Top);
                pointM = new UnitPoint(leaf.Right, leaf.Bottom);
                pointB = new UnitPoint(leaf.Left, pointM.Y + leaf.TotalHeight / 2);
            }
            var pointF = new UnitPoint(leaf.Right, leaf.Top);
            WriterDxf2Point(oPoint, pointA, dxf, IsNNS);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
            WriterDxf2Point(pointB, pointF, dxf, IsNNS);
        }

        /// <summary>
        /// [Unchecked]-朝左上的辅助线，窗户中立，辅助线走向窗内
        /// </summary>
        /// <param name="leaf">门扇</param>
        /// <param name="dxf">目标dxf文件</param>
        /// <param name="IsNNS">是否内开内倒</param>
        public static void DrawDxfOpenLeftUp(Leaf leaf, DxfDocument dxf, bool IsNNS)
        {
            // The chain runs from Left, Top to Right, Bottom. Without isNSLeafAuxLine the first
            // apex is on Right, half TotalHeight below Top, and the second is at the top middle.
            // Both branches equal those of DrawDxfOpenRightDown with the flag reversed.
            UnitPoint oPoint = UnitPoint.Empty;
            UnitPoint pointA = UnitPoint.Empty;
            UnitPoint pointM = UnitPoint.Empty;
            UnitPoint pointB = UnitPoint.Empty;
            if (leaf.isNSLeafAuxLine)
            {
                oPoint = new UnitPoint(leaf.Left, leaf.Top);
                pointA = new UnitPoint(oPoint.X + leaf.TotalWidth / 2, leaf.Bottom);
                pointM = new UnitPoint(leaf.Right, leaf.Top);
                pointB = new UnitPoint(leaf.Left, pointM.Y - leaf.TotalHeight / 2);
            }
            else
            {
                // For a 600 by 1200 leaf at the origin: O(0,1200), A(600,600), M(0,0),
                // B(300,1200), F(600,0).
                oPoint = new UnitPoint(leaf.Left, leaf.Top);
                pointA = new UnitPoint(leaf.Right, oPoint.Y - leaf.TotalHeight / 2);
                pointM = new UnitPoint(leaf.Left, leaf.Bottom);
                pointB = new UnitPoint(pointM.X + leaf.TotalWidth / 2, leaf.Top);
            }

            var pointF = new UnitPoint(leaf.Right, leaf.Bottom);
            WriterDxf2Point(oPoint, pointA, dxf, IsNNS);
            WriterDxf2Point(pointA, pointM, dxf, IsNNS);
            WriterDxf2Point(pointM, pointB, dxf, IsNNS);
            WriterDxf2Point(pointB, pointF, dxf, IsNNS);
        }



        /// <summary>
        /// 依照传入来的两个点，画一帧的Line线
        /// </summary>
        /// <param name="pointA">已知的第1个点</param>
        /// <param name="pointB">已知的第2个点</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxf2Point(UnitPoint pointA, UnitPoint pointB, DxfDocument dxf, bool outward)
        {
            // Both ends are shifted here, so callers pass leaf coordinates as they are. Only X and
            // Y are copied, and Z keeps the value new Vector3() gives.
            pointA = Transform(pointA);
            pointB = Transform(pointB);
            Vector3 VectorA = new Vector3();
            Vector3 VectorB = new Vector3();
            VectorA.X = pointA.X;
            VectorA.Y = pointA.Y;
            VectorB.X = pointB.X;
            VectorB.Y = pointB.Y;

            // A new line type named Solid is built on every call and used when outward is false.
            // When outward is true, netDxf's predefined Dashed type is used instead. The
            // DrawDxfOpen methods pass their IsNNS flag in as outward.
            netDxf.Tables.LineType lt = new netDxf.Tables.LineType("Solid", "--------------------");

            Line news = new Line
              {
                  StartPoint = VectorA,
                  EndPoint = VectorB,
                  LineType = outward ? netDxf.Tables.LineType.Dashed : lt,
              };

            dxf.AddEntity(news);
        }

        /// <summary>
        /// 依照传入来的一个bar，画一个Line线,从LB->LT
        /// </summary>
        /// <param name="barlist">已知的barlist</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxfPoint_LBToLT(Bar barlist, DxfDocument dxf)
        {
            Vector3 PointLB = new Vector3();
            Vector3 PointLT = new Vector3();

            // Both vertices take the same Transform offset as the leaf lines and dimensions, so
            // bars and guide lines line up in the file.
            UnitPoint LBPoint = Transform(barlist.BarVertexs.LBVertex);
            UnitPoint LTPoint = Transform(barlist.BarVertexs.LTVertex);

            PointLB.X = LBPoint.X;
            PointLB.Y = LBPoint.Y;
            PointLT.X = LTPoint.X;
            PointLT.Y = LTPoint.Y;

            // No LineType is set here, unlike the lines from WriterDxf2Point.
            Line LineLBToLT = new Line
                                {
                                    StartPoint = PointLB,
                                    EndPoint = PointLT,
                                };
            dxf.AddEntity(LineLBToLT);
        }

        private static UnitPoint Transform(UnitPoint originalPoint)
        {
            // The point moves only when StartPoint is set, EndPoint is set and the two differ. In
            // every other case, including both being empty, it is returned unchanged.
            if (!StartPoint.IsEmpty)
            {
                if (!EndPoint.IsEmpty && StartPoint != EndPoint)
                {
                    // The offset is EndPoint - StartPoint. Every point that passes through here
                    // gets the same offset while the two properties stay unchanged.
                    return  originalPoint.Move(EndPoint - StartPoint);
                }
            }
            return originalPoint;
        }

        /// <summary>
        /// 依照传入来的一个bar，画一个Line线,从LT,RT
        /// </summary>
        /// <param name="barlist">已知的barlist</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxfPoint_LTToRT(Bar barlist, DxfDocument dxf)
        {
            // Top edge of the bar, written from the left-top vertex to the right-top one.
            Vector3 PointLT = new Vector3();
            Vector3 PointRT = new Vector3();

            UnitPoint LTPoint = Transform(barlist.BarVertexs.LTVertex);
            UnitPoint RTPoint = Transform(barlist.BarVertexs.RTVertex);
            PointLT.X = LTPoint.X;
            PointLT.Y = LTPoint.Y;
            PointRT.X = RTPoint.X;
            PointRT.Y = RTPoint.Y;

            Line LineLTToRT = new Line
                                {
                                    StartPoint = PointLT,
                                    EndPoint = PointRT,
                                };
            dxf.AddEntity(LineLTToRT);
        }
        /// <summary>
        /// 依照传入来的一个bar，画一个Line线,从RT,RB
        /// </summary>
        /// <param name="barlist">已知的barlist</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxfPoint_RTToRB(Bar barlist, DxfDocument dxf)
        {
            // Right edge, written from top to bottom.
            Vector3 PointRT = new Vector3();
            Vector3 PointRB = new Vector3();

            UnitPoint RTPoint = Transform(barlist.BarVertexs.RTVertex);
            UnitPoint RBPoint = Transform(barlist.BarVertexs.RBVertex);
            PointRT.X = RTPoint.X;
            PointRT.Y = RTPoint.Y;
            PointRB.X = RBPoint.X;
            PointRB.Y = RBPoint.Y;


            Line LineRTToRB = new Line
                                {
                                    StartPoint = PointRT,
                                    EndPoint = PointRB,
                                };
            dxf.AddEntity(LineRTToRB);
        }

        /// <summary>
        /// 依照传入来的一个bar，画一个Line线,从RB,LB
        /// </summary>
        /// <param name="barlist">已知的barlist</param>
        /// <param name="dxf">已知的dxf</param>
        public static void WriterDxfPoint_RBToLB(Bar barlist, DxfDocument dxf)
        {
            // Bottom edge, written from right to left.
            Vector3 PointRB = new Vector3();
            Vector3 PointLB = new Vector3();

            UnitPoint RBPoint = Transform(barlist.BarVertexs.RBVertex);
            UnitPoint LBPoint = Transform(barlist.BarVertexs.LBVertex);
            PointRB.X = RBPoint.X;
            PointRB.Y = RBPoint.Y;
            PointLB.X = LBPoint.X;
            PointLB.Y = LBPoint.Y;

            Line LineRBToLB = new Line
                                {
                                    StartPoint = PointRB,
                                    EndPoint = PointLB,
                                };
            dxf.AddEntity(LineRBToLB);
        }
        /// <summary>
        /// 依照传入来的一个Arc，画一个Arc圆
        /// </summary>
        /// <param name="Arclist"></param>
        /// <param name="dxf"></param>
        public static void WriterDxfArc(FrameArc Arclist, DxfDocument dxf)
        {
            // The centre goes through UnitPointToDxf, so it takes the same offset as the lines. The arc runs
            // counter-clockwise from the top right corner to the top left one, as the frame draws it.
            double start = Arclist.StartAngle;
            // EndAngle mirrors StartAngle about the vertical line through the centre. For example,
            // StartAngle 30 gives an arc from 30 to 150 degrees, a 120 degree sweep, and
            // StartAngle 0 gives a half circle from 0 to 180. Radius is copied as given; only the
            // centre moves.
            Arc LineRBToLB = new Arc { Center = UnitPointToDxf(new UnitPoint(Arclist.Center.X, Arclist.Center.Y)),
                Radius = Arclist.Radius, StartAngle = start, EndAngle = 180 - start };

            dxf.AddEntity(LineRBToLB);
        }

        /// <summary>
        /// 依照传入来的一个Arc，画一个Arc圆
        /// </summary>
        /// <param name="Arclist"></param>
        /// <param name="dxf"></param>
        public static void WriterDxfCircle(Canvas.DrawTools.Circle Circlelist, DxfDocument dxf)
        {
            // The centre takes the Transform offset through UnitPointToDxf. The radius passes
            // through a float cast before it is stored.
            var LineRBToLB = new global::netDxf.Entities.Circle {
                Center = UnitPointToDxf(new UnitPoint(Circlelist.Center.X, Circlelist.Center.Y)),
                Radius = (float)Circlelist.Radius
            };
            dxf.AddEntity(LineRBToLB);
        }

        private static Vector3 UnitPointToDxf(UnitPoint p)
        {
            // Used by the arc and circle writers: applies Transform, then copies X and Y into a
            // new Vector3 and leaves Z at its default.
            Vector3 v3 = new Vector3();
            p = Transform(p);
            v3.X = p.X;
            v3.Y = p.Y;
            return v3;
        }
        /// <summary>
        /// 标注
        /// </summary>
        public static void WriterDxfDim(UnitPoint p1, UnitPoint p2, double offset, DxfDocument dxf)
        {
            // Both points take the same Transform offset as the lines, so the dimension sits on
            // the geometry it measures. Only X and Y are kept, because AlignedDimension takes
            // Vector2 points.
            p1 = Transform(p1);
            p2 = Transform(p2);
            var pv1 = new Vector2(p1.X,p1.Y);
            var pv2 = new Vector2(p2.X,p2.Y);

            // A new clone of the default dimension style, named ccStyle, is made on each call and
            // then set up. In DIMPOST the <> stands for the measured value, so a length of 1200
            // shows as 1200mm. Text height 80 is set both on the text style and in DIMTXT.
            DimensionStyle dims = (DimensionStyle)DimensionStyle.Default.Clone("ccStyle");
            dims.DIMPOST = "<>mm";
            dims.DIMTXSTY.Height = 80; //尺寸数值大小.
            dims.DIMTXT = 80;
            // The text is vertical when the two Y values differ after formatting to at most two
            // decimals. For example, 100.001 and 100.004 both format as 100, so the text stays
            // horizontal, while 100 and 250 make it vertical.
            dims.DIMTXSTY.IsVertical = p1.Y.ToString("0.##") != p2.Y.ToString("0.##");
            dims.SuppressLinearTrailingZeros = true;

            // offset sets how far the dimension line sits from the measured points. The colour is
            // set on the entity itself, so it shows green whatever the layer colour.
            var dima = new AlignedDimension(pv1, pv2, offset, dims) {Color = AciColor.Green};
            dxf.AddEntity(dima);
        }





    }
}
