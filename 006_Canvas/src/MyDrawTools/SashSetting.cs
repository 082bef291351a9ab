/*
 * Draws a sash layout as a row of leaf rectangles followed by screen rectangles. Each rectangle
 * has two numbered red circles at its ends, and each circle maps to an entry of SashLockModels.
 * SetSashOpenWay stores the open-way string, builds the lock models from it and calls
 * GenerateRect, which parses the string into rectangles kept in _rectDictForDraw. Draw rebuilds
 * those rectangles when they are missing, centres them about Center and records each circle's
 * screen rectangle in _markHotspots. EditDim hit-tests against those hotspots, so a click finds
 * nothing until Draw has run; only SashOpenWay and SashLockModels are serialized by protobuf.
 */
using Canvas.DrawTools;
using Canvas.LockSettingTool;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    [ProtoContract]
    public class SashSetting : DrawObjectBase, IDrawObject, ISerialize
    {
        public static String MenuName = "SashSetting";


        /// <summary>
        /// 宽度
        /// </summary>
        private const float defaultWidth = 500;

        /// <summary>
        /// Height of every rectangle and the base size of the numbered circles; GenerateRect also
        /// adds it to every rectangle's Y.
        /// </summary>
        private const float handleH = 80;

        /// <summary>
        /// Invoked after the lock dialog saves; only SetSashOpenWay with a non-null argument sets
        /// it, and Copy does not carry it over.
        /// </summary>
        public Action RefreshDatasource;
        /// <summary>
        /// Keys 0 to LeafCount-1 hold leaf rectangles in order and higher keys hold screen
        /// rectangles; positions are stored before Draw subtracts Center.
        /// </summary>
        private Dictionary<int, RectangleF> _rectDictForDraw;

        /// <summary>
        /// Set from the first token of SashOpenWay; a token not in the switch keeps the previous
        /// value, which is 0 on a new instance.
        /// </summary>
        private int LeafCount;

        /// <summary>
        /// EditDim opens the lock dialog only when this is SashSettingMode.Usage.
        /// </summary>
        public SashSettingMode SashSettingMode;


        public static string ObjectType
        {
            get
            {
                return "sashSetting";
            }
        }

        /// <summary>
        /// Screen-space circle rectangles mapped to their lock model; Draw clears and refills it on
        /// every call.
        /// </summary>
        protected Dictionary<RectangleF, SashLockModel> _markHotspots = new Dictionary<RectangleF, SashLockModel>();


        public SashSetting()
        {
        }

        [ProtoMember(1)]
        public string SashOpenWay { get; set; }

        [ProtoMember(2)]
        public List<SashLockModel> SashLockModels { get; set; }


        /// <summary>
        /// Replaces the lock models with the ones Sash computes for the new open way, so earlier
        /// edits to SashLockModels are dropped. A null reFresh keeps the previous callback, and the
        /// rectangles are rebuilt right away.
        /// </summary>
        public void SetSashOpenWay(string sashOpenWay, Action reFresh)
        {
            Sash sash = new Sash();

            this.SashOpenWay = sashOpenWay;
            this.SashLockModels = sash.CalcInitLockSettingItemByOpenWay(sashOpenWay);
            if (reFresh != null)
            {
                RefreshDatasource = reFresh;


            }

            GenerateRect();
        }

        /// <summary>
        /// Parses SashOpenWay as a type token, then LeafCount leaf tokens, then screen tokens, all
        /// separated by '_'. Example: "TwoLeaf_00_11_210" gives a leaf at (0,80), a leaf at
        /// (420,-10) and a screen at (0,-10), each 500 by 80.
        /// </summary>
        private void GenerateRect()
        {
            _rectDictForDraw = new Dictionary<int, RectangleF>();
            var arrs = SashOpenWay.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            switch (arrs[0])
            {
                case "OneLeaf":
                    LeafCount = 1;
                    break;
                case "TwoLeaf":
                    LeafCount = 2;
                    break;
                case "ThreeLeaf":
                    LeafCount = 3;
                    break;
                case "FourLeaf":
                    LeafCount = 4;
                    break;
                case "FiveLeaf":
                    LeafCount = 5;
                    break;
                case "SixLeaf":
                    LeafCount = 6;
                    break;
                case "SevenLeaf":
                    LeafCount = 7;
                    break;
                case "EightLeaf":
                    LeafCount = 8;
                    break;
            }

            // Drops the type token so leaf tokens start at position 0.
            arrs.RemoveAt(0);//remove type String
            var glasses = arrs.Take(LeafCount).ToList();
            float startX = 0;
            Dictionary<int, float> startPointDict = new Dictionary<int, float>();
            glasses.ForEach(g =>
            {
                // IndexOf gives the first equal token, so the key is the token's position only
                // when no two leaf tokens are identical.
                var count = glasses.IndexOf(g);
                // Each leaf token starts with its own index digits; the character after them is
                // read as curLeft, so "11" at position 1 gives curLeft 1.
                var b = g.Substring(count.ToString().Length);
                var ch = b[0];
                var curLeft = int.Parse(ch.ToString());

                var nextObj = count < glasses.Count - 1 ? glasses[count + 1] : null;
                // For the following leaf, the value is read from its last character; the last leaf
                // compares with itself, so nextLeft equals curLeft.
                var nextLeft = nextObj == null ? curLeft : int.Parse(nextObj[nextObj.Length - 1].ToString());

                // Each curLeft step raises the rectangle by 90 units (500 - 410): curLeft 0 gives
                // Y 80, curLeft 1 gives Y -10.
                var hh = -curLeft * (defaultWidth - 410) + handleH;
                var pt = new UnitPoint(startX, hh);
                var rect = new RectangleF((float)pt.X, (float)pt.Y, defaultWidth, handleH);
                _rectDictForDraw.Add(count, rect);

                startPointDict.Add(count, startX);
                // Equal values put the next leaf 530 units along, leaving a 30 gap; different
                // values give 420, so the rectangles overlap by 80.
                startX += (defaultWidth + (nextLeft == curLeft ? 30 : -80));
            });

            var screens = arrs.Skip(LeafCount).ToList();
            screens.ForEach(g =>
            {
                var count = screens.IndexOf(g);
                // Screen tokens carry their overall index (position plus leaf count) first, then
                // curLeft, then the index of the leaf they line up with: "210" gives curLeft 1 and
                // leaf 0.
                var b = g.Substring((count + glasses.Count).ToString().Length);

                var curLeft = int.Parse(b[0].ToString());
                var curIndex = int.Parse(b.Substring(1));

                // The leaf index must exist in startPointDict, so a screen can only align with one
                // of the parsed leaves.
                startX = startPointDict[curIndex];

                var hh = -curLeft * (defaultWidth-410) + handleH;
                var pt = new UnitPoint(startX, hh);
                var rect = new RectangleF((float)pt.X, (float)pt.Y, defaultWidth, handleH);
                _rectDictForDraw.Add(count + glasses.Count,rect );

            });
        }

        private UnitPoint Center
        {
            get
            {
                if (_rectDictForDraw == null)
                {
                    return UnitPoint.Empty;
                }
                else
                {
                    // X is half the rightmost edge, which is the midpoint because the first leaf
                    // starts at 0. Y is (max top + min top - 80) / 2. For tops 80 and -10 with
                    // rightmost edge 920, the centre is (460, -5).
                    return new UnitPoint((_rectDictForDraw.Select(s => s.Value).Max(s => s.X + defaultWidth) / 2),
                    (_rectDictForDraw.Select(s => s.Value).Max(s => s.Y) + _rectDictForDraw.Select(s => s.Value).Min(s => s.Y) - handleH) / 2);
                }
            }
        }



        private bool m_isEmpty;

        public bool IsEmpty
        {
            get { return m_isEmpty; }
        }

        public static SashSetting Empty
        {
            // Returns a new instance on each access, so comparisons should use IsEmpty rather than
            // reference equality.
            get { return new SashSetting { m_isEmpty = true }; }
        }

        /// <summary>
        /// Copy
        /// </summary>
        public virtual void Copy(SashSetting acopy)
        {
            base.Copy(acopy);
            Selected = acopy.Selected;
            SashOpenWay = acopy.SashOpenWay;
            // The new list holds the same SashLockModel references, so edits to a model show in
            // both copies. Hotspots, mode and the refresh callback are not copied.
            SashLockModels = acopy.SashLockModels == null ? null : new List<SashLockModel>(acopy.SashLockModels);
            _rectDictForDraw = acopy._rectDictForDraw == null ? null : new Dictionary<int, RectangleF>(acopy._rectDictForDraw);
            LeafCount = acopy.LeafCount;
        }


        /// <summary>
        /// Only style and selection are taken from the layer; the point and snap are ignored and no
        /// geometry is built here.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            Selected = true;
        }

        /// <summary>
        /// Returns a String that identifies this object.
        /// </summary>
        public string Id
        {
            get
            {
                return ObjectType;
            }
        }


        /// <summary>
        /// 复制预置图元时，插入的起始点
        /// </summary>
        public UnitPoint RepeatStartingPoint
        {
            get
            {
                return new UnitPoint();
            }
        }


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public IDrawObject Clone()
        {
            SashSetting clone = new SashSetting();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// Test if the point is "in" the object; distance is in UnitPoint units
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return false;
        }

        /// <summary>
        /// 是否是包含在矩形select区域的图元
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="selectrect"></param>
        /// <param name="anyPoint">是否是相交的图元，还是完全包含的图元</param>
        /// <returns></returns>
        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            return false;
        }


        public void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Hotspots are cleared first so a draw that returns early leaves none to click.
            _markHotspots.Clear();
            if (!(SashLockModels != null && SashLockModels.Count > 0))
            {
                return;
            }

            if (string.IsNullOrEmpty(SashOpenWay))
            {
                return;
            }
            // Rectangles are not serialized, so after loading they are rebuilt here from
            // SashOpenWay.
            if (_rectDictForDraw == null)
            {
                GenerateRect();
            }
            //gap between top or bottom rect and word
            int gapWordWithRect = -5;

            // Uses a pen Width * 2 wide in the object colour unless the object is selected.
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width * 2);


            _rectDictForDraw.ForEach(r =>
            {
                var rect = r.Value;
                // Center is a property computed on each access, so every rectangle is shifted by
                // the same offset.
                var newRect = new RectangleF(rect.X - (float)Center.X, r.Value.Y - (float)Center.Y, r.Value.Width, r.Value.Height);
                var index = r.Key;
                //矩形框              
                canvas.Graphics.DrawRectangles(pen, new RectangleF[] { canvas.ToScreen(newRect) });

                var font = new Font("微软雅黑", canvas.ToScreen(15), FontStyle.Bold);
                var font2 = new Font("微软雅黑", canvas.ToScreen(10), FontStyle.Bold);

                StringFormat strformat = new StringFormat();
                strformat.Alignment = StringAlignment.Center;
                strformat.LineAlignment = StringAlignment.Center;


                // gapWordWithRect is -5, so the circle is a 70 by 70 square inset 5 units from the
                // rectangle's left end.
                RectangleF leftRect = new RectangleF(newRect.X - gapWordWithRect,
                     newRect.Y + gapWordWithRect,
                     handleH + 2 * gapWordWithRect,
                     handleH + 2 * gapWordWithRect);

                //mark
                canvas.Graphics.DrawArc(canvas.CreatePen(Color.Red, Width * 2), canvas.ToScreen(leftRect), 0, 360);
                // Rectangle k owns marks 2k+1 and 2k+2, backed by SashLockModels[2k] and [2k+1],
                // so the list needs two entries per rectangle.
                var textIndex = index * 2 + 1;
                _markHotspots.Add(canvas.ToScreen(leftRect), SashLockModels[textIndex - 1]);

                // One-digit numbers use the 15-point font and longer numbers the 10-point one, so
                // they fit the same circle.
                canvas.Graphics.DrawString(textIndex.ToString(), textIndex.ToString().Length == 1 ? font : font2, new SolidBrush(Color.Red), canvas.ToScreen(leftRect), strformat);

                // Mirrors the left circle at the right end: it starts 425 units in and ends 5
                // units before the edge.
                RectangleF rightRect = new RectangleF(newRect.X + defaultWidth - handleH - gapWordWithRect,
                     newRect.Y + gapWordWithRect,
                     handleH + 2 * gapWordWithRect,
                     handleH + 2 * gapWordWithRect);


                var textIndex2 = (index + 1) * 2;
                _markHotspots.Add(canvas.ToScreen(rightRect), SashLockModels[textIndex2 - 1]);
                //mark
                canvas.Graphics.DrawArc(canvas.CreatePen(Color.Red, Width * 2), canvas.ToScreen(rightRect), 0, 360);
                canvas.Graphics.DrawString(textIndex2.ToString(), textIndex2.ToString().Length == 1 ? font : font2, new SolidBrush(Color.Red), canvas.ToScreen(rightRect), strformat);



                // Screen rectangles also get a zigzag line drawn across them.
                if (index >= LeafCount)
                {
                    newRect.Inflate(-80, 0);
                    List<PointF> pgs = new List<PointF>();
                    var size = 80;
                    var side = 6;
                    var xx = newRect.X;
                    var yy = newRect.Y;
                    var height = newRect.Height;
                    // After shrinking by 80 on each side, a 500-wide rectangle is 340 wide, so
                    // total is 4.25. That gives five points, each 80 apart, alternating between
                    // the top and one rectangle height below it.
                    var total = newRect.Width / size;
                    var ptn = new PointF(xx + side, yy);
                    pgs.Add(canvas.ToScreen(new UnitPoint((double)ptn.X, (double)ptn.Y)));
                    for (int i = 1; i < total; i++)
                    {
                        PointF pt = new PointF(xx + i * size + side, i % 2 == 0 ? yy : yy - height);
                        pgs.Add(canvas.ToScreen(new UnitPoint((double)pt.X, (double)pt.Y)));
                    }
                    canvas.Graphics.DrawLines(pen, pgs.ToArray());
                }
            });


        }


        /// <summary>
        /// 获得图元的最小边框
        /// </summary>
        /// <returns></returns>
        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            // With no rectangles, for example before GenerateRect has run, an empty rectangle is
            // returned.
            if (_rectDictForDraw == null || _rectDictForDraw.Count == 0)
            {
                return new RectangleF();
            }

            var minX = _rectDictForDraw.Min(t => t.Value.X);
            var maxX = _rectDictForDraw.Max(t => t.Value.X + t.Value.Width);

            var minY = _rectDictForDraw.Min(t => t.Value.Y); ;
            var maxY = _rectDictForDraw.Max(t => t.Value.Y + t.Value.Height);

            var w = maxX - minX;

            var h = maxY - minY;


            // Uses the stored, unshifted rectangles and puts maxY in the Y slot; for tops 80 and
            // -10 this gives (0, 160, 920, 170).
            return new RectangleF(minX, (float)maxY, w, h);
        }


        public virtual bool EditDim(ICanvas canvas, UnitPoint point)
        {
            var pf = canvas.ToScreen(point);

            // The click is converted to screen space because hotspot keys were stored in screen
            // coordinates during Draw.
            var val = _markHotspots.FirstOrDefault(k => k.Key.Contains(pf));
            if (val.Value != null)
            {
                if (SashSettingMode == SashSettingMode.Usage)
                {
                    // The dialog is modal and receives the model itself, so saved changes land in
                    // SashLockModels before RefreshDatasource runs.
                    using (SingleSashAddonSettingDlg sashAddonConfigDlg = new SingleSashAddonSettingDlg(val.Value))
                    {
                        sashAddonConfigDlg.OnSaveComplete += (SashLockModel sash) =>
                        {

                            if (RefreshDatasource != null)
                            {
                                RefreshDatasource();
                            }
                        };
                        sashAddonConfigDlg.ShowDialog();
                    }
                }
             
            }


            // Always reports false, whether or not a dialog was shown.
            return false;
        }


        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }


        public eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Deselects the object and returns DoneRepeat.
            Selected = false;
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        private static int ThresholdPixel = 6;

        private static float ThresholdWidth(ICanvas canvas, float objectwidth)
        {
            return ThresholdWidth(canvas, objectwidth, ThresholdPixel);
        }

        /// <summary>
        /// 精度范围是贞诶的还是其他的  为了算柱子那一条线都需要捉取到
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="objectwidth"></param>
        /// <param name="pixelwidth"></param>
        /// <returns></returns>
        public static float ThresholdWidth(ICanvas canvas, float objectwidth, float pixelwidth)
        {
            // Takes the larger of half the object width and the pixel width converted to model
            // units; 6 pixels worth 3 units against width 2 gives 3.
            var PixelWidthInModelSpace = canvas.ToUnit(pixelwidth);
            var t = Math.Max(objectwidth / 2, PixelWidthInModelSpace);
            return (float)t;
        }

        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }


        public void Move(UnitPoint offset)
        {
            return;
        }


        public string GetInfoAsString()
        {
            // Only the open way is filled in; the code and profile width slots are written as
            // empty strings.
            return string.Format("型材:{0}, CODE:{1}, ProfileWidth:{2}", this.SashOpenWay, string.Empty, string.Empty);
        }


        #region Serialization

        public void GetObjectData(XmlWriter wr)
        {
        }

        public void AfterSerializedIn()
        {
        }
        #endregion
    }
}
