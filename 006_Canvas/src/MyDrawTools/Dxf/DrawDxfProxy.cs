/*
 * Writes window designs into a netDxf document. ForEachCanvas walks the active layer of one
 * DataModel and passes frame bars, joint rectangles, dimensions, leaves (alone or inside
 * DoubleLeaf and Sash) and mullions to the DrawDxf writers. The two OrderToDxf overloads turn each
 * order's content into a DataModel and call ForEachCanvas on it. After each drawn model they
 * increase the static DrawDxf.EndPoint.X. StartPoint and EndPoint are set to (0,0) when a call
 * begins and reset to UnitPoint.Empty when it ends, so this placement state only lives for one
 * export call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using netDxf;
using netDxf.Header;
using netDxf.Tables;
using Canvas.DrawTools;
using Canvas.Helper;
using CydeTo;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools.Dxf
{
    public class DrawDxfProxy
    {
        /// <summary>
        /// Frames come from the active layer. The WindowFrame argument is used only when the layer
        /// holds no Frame at all.
        /// </summary>
        public static void ForEachCanvas(DataModel _modelData, List<Frame> WindowFrame, DxfDocument dxf)
        {
            List<Frame> frames = _modelData.ActiveLayer.Objects.OfType<Frame>().ToList();
            frames = frames.Count == 0 ? WindowFrame : frames;
            frames.ForEach(frame =>
            {
                frame.Bars.ForEach(barlist =>
                {
                    DrawDxf.WriterDxfPoint(barlist, dxf);
                })
                ;
                // Draws each couple as the four edges of the axis-aligned rectangle spanned by P1
                // and P2: two horizontal edges at P1.Y and P2.Y, then two vertical edges at P1.X
                // and P2.X. For example, P1 (0,0) and P2 (40,1000) give two edges of length 40 and
                // two of length 1000.
                frame.JoinCoupleObjects.ForEach(couple =>
                {
                    DrawDxf.WriterDxfCouple(new UnitPoint(couple.P1.X, couple.P1.Y), new UnitPoint(couple.P2.X, couple.P1.Y), dxf);
                    DrawDxf.WriterDxfCouple(new UnitPoint(couple.P1.X, couple.P2.Y), new UnitPoint(couple.P2.X, couple.P2.Y), dxf);
                    DrawDxf.WriterDxfCouple(new UnitPoint(couple.P1.X, couple.P1.Y), new UnitPoint(couple.P1.X, couple.P2.Y), dxf);
                    DrawDxf.WriterDxfCouple(new UnitPoint(couple.P2.X, couple.P1.Y), new UnitPoint(couple.P2.X, couple.P2.Y), dxf);
                })
                ;
                // Bottom measures along y = P1.Y with offset -500. Any other non-None value
                // measures along y = P2.Y with offset +500. Both span from P1.X to P2.X.
                if (frame.HorizontalDimPos != DimPosition.None)
                {
                    var p1 = frame.HorizontalDimPos == DimPosition.Bottom ? frame.P1 : new UnitPoint(frame.P1.X, frame.P2.Y);
                    var p2 = frame.HorizontalDimPos == DimPosition.Bottom ? new UnitPoint(frame.P2.X, frame.P1.Y) : frame.P2;

                    DrawDxf.WriterDxfDim(p1, p2, frame.HorizontalDimPos == DimPosition.Bottom ? -500 : 500, dxf);
                }
                // Left measures along x = P1.X with offset +500. Any other non-None value measures
                // along x = P2.X with offset -500. Both span from P1.Y to P2.Y.
                if (frame.VerticalDimPos != DimPosition.None)
                {
                    var p1 = frame.VerticalDimPos == DimPosition.Left ? frame.P1 : new UnitPoint(frame.P2.X, frame.P1.Y);
                    var p2 = frame.VerticalDimPos == DimPosition.Left ? new UnitPoint(frame.P1.X, frame.P2.Y) : frame.P2;

                    DrawDxf.WriterDxfDim(p1, p2, frame.VerticalDimPos == DimPosition.Left ? 500 : -500, dxf);
                }
            })
            ;

            // Each standalone leaf gets the same five writes as the leaves nested in DoubleLeaf
            // and Sash below: WriterDxfleafWard first, then the bottom, top, left and right bars.
            var leaf = _modelData.ActiveLayer.Objects.OfType<Leaf>().ToList();
            leaf.ForEach(leaf1 =>
            {
                DrawDxf.WriterDxfleafWard(leaf1, dxf);
                DrawDxf.WriterDxfPoint(leaf1.BottomBar, dxf);
                DrawDxf.WriterDxfPoint(leaf1.TopBar, dxf);
                DrawDxf.WriterDxfPoint(leaf1.LeftBar, dxf);
                DrawDxf.WriterDxfPoint(leaf1.RightBar, dxf);
            })
            ;
            var doubleLeaf = _modelData.ActiveLayer.Objects.OfType<DoubleLeaf>().ToList();
            doubleLeaf.ForEach(doubleleaf =>
            {
                doubleleaf.LeafWindows.ForEach(leaf =>
                {
                    DrawDxf.WriterDxfleafWard(leaf, dxf);
                    DrawDxf.WriterDxfPoint(leaf.BottomBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.TopBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.LeftBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.RightBar, dxf);
                })
                ;
            })
            ;
            var sash = _modelData.ActiveLayer.Objects.OfType<Sash>().ToList();
            sash.ForEach(sash1 =>
            {
                sash1.LeafWindows.ForEach(leaf =>
                {
                    DrawDxf.WriterDxfleafWard(leaf, dxf);
                    DrawDxf.WriterDxfPoint(leaf.BottomBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.TopBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.LeftBar, dxf);
                    DrawDxf.WriterDxfPoint(leaf.RightBar, dxf);
                })
                ;
            })
            ;
            var mullion = _modelData.ActiveLayer.Objects.OfType<Mullion>().ToList();
            mullion.ForEach(mullion1 =>
            {
                DrawDxf.WriterDxfPoint(mullion1, dxf);
            })
            ;
            var arc = _modelData.ActiveLayer.Objects.OfType<FrameArc>().ToList();
            arc.ForEach(arc1 =>
            {
            })
            ;
            var circle = _modelData.ActiveLayer.Objects.OfType<Circle>().ToList();
            circle.ForEach(circle1 =>
            {
            })
              ;
        }

        /// <summary>
        /// Orders without a CCOrder, without content, with a null model or with no frames are
        /// skipped silently.
        /// </summary>
        public static async Task OrderToDxf(List<OrderData> orders, DxfDocument dxf)
        {
            DrawDxf.StartPoint = new UnitPoint(0, 0);
            DrawDxf.EndPoint = new UnitPoint(0, 0);
            try
            {
                foreach (OrderData order in orders)
                {
                    if (order.CCOrder != null)
                    {
                        if (order.CCOrder.content == null)
                        {
                            // Content is downloaded only when it is missing and a URL is present.
                            // The bytes are stored on the order object, so a later call on the
                            // same order does not fetch them again.
                            if (!string.IsNullOrEmpty(order.CCOrder.content_data_url))
                            {
                                order.CCOrder.content = await CydeTo.MyHttpClient.GetByte(order.CCOrder.content_data_url);

                            }
                        }
                        if (order.CCOrder.content != null)
                        {
                            DataModel modelData = order.CCOrder.content.GetDataModel(true);
                            if (modelData != null)
                            {
                                List<Frame> WindowFrame = modelData.ActiveLayer.Objects.OfType<Frame>().ToList();
                                if (WindowFrame.Count != 0)
                                {
                                    // An empty fallback list is enough here because this branch
                                    // only runs when the layer already holds frames.
                                    ForEachCanvas(modelData, new List<Frame>(), dxf);
                                    // Adds the widest frame's right edge plus a 1500 gap to the
                                    // running EndPoint.X. For example, a first order whose widest
                                    // frame reaches 2000 sets X to 3500. A second order reaching
                                    // 1200 then sets it to 1200 + 3500 + 1500 = 6200. Y stays 0.
                                    var w = WindowFrame.Max(x => x.P2.X);
                                    DrawDxf.EndPoint = new UnitPoint(w + DrawDxf.EndPoint.X + 1500, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged. The finally block still resets
                // the shared points.
                Console.WriteLine(ex);
                throw;
            }
            finally
            {
                // Resetting in finally keeps the static points from leaking into later exports,
                // even after a failure.
                DrawDxf.StartPoint = UnitPoint.Empty;
                DrawDxf.EndPoint = UnitPoint.Empty;
            }
        }

        /// <summary>
        /// Works like the OrderData overload but never downloads anything: orders whose content is
        /// null are skipped.
        /// </summary>
        public static async Task OrderToDxf(List<CCOrderData> orders, DxfDocument dxf)
        {
            DrawDxf.StartPoint = new UnitPoint(0, 0);
            DrawDxf.EndPoint = new UnitPoint(0, 0);
            try
            {
                foreach (CCOrderData order in orders)
                {
                    if (order.content != null)
                    {
                        DataModel modelData = order.content.GetDataModel(true);
                        if (modelData != null)
                        {
                            List<Frame> WindowFrame = modelData.ActiveLayer.Objects.OfType<Frame>().ToList();
                            if (WindowFrame.Count != 0)
                            {
                                ForEachCanvas(modelData, new List<Frame>(), dxf);
                                var w = WindowFrame.Max(x => x.P2.X);
                                // Uses the same running offset as the other overload: EndPoint.X
                                // grows by the widest frame's right X plus 1500 for each drawn
                                // order.
                                DrawDxf.EndPoint = new UnitPoint(w + DrawDxf.EndPoint.X + 1500, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
            finally
            {
                DrawDxf.StartPoint = UnitPoint.Empty;
                DrawDxf.EndPoint = UnitPoint.Empty;
            }
        }
    }
}
