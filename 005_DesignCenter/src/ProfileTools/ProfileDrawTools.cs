/*
 * Provides the draw objects, model and canvas of a profile section editor. A shared base hit-tests
 * an object by its unit-space bounding box widened by a few screen pixels, and selects it by
 * rectangle. Profile keeps its outline as point arrays, which it can build from DXF lines and arcs
 * or from the edges of dark pixels in a bitmap, transform in place, and write back out as DXF
 * lines. CenterPoint, ReferenceLine and ProfileDimension are placed with mouse clicks and follow
 * the mouse until placement ends. ProfileImageEditorModel maps type keys to these classes, and
 * ProfileCanvas fits its view to the active layer's objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Canvas.DrawTools;
using CydeTo.DataTools;
using CydeTo.Extensions;
using netDxf;
using netDxf.Entities;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// What the objects of the profile editor's canvas share: they are placed with clicks and
    /// hit within a few pixels of their lines.
    /// </summary>
    [ProtoContract]
    public abstract class ProfileDrawObject : DrawObjectBase, IDrawObject
    {
        /// <summary>
        /// The runtime type name, so each subclass reports its own name; GetInfoAsString returns it
        /// unless overridden.
        /// </summary>
        public string Id => GetType().Name;
        public abstract IDrawObject Clone();
        public abstract void Draw(ICanvas canvas, RectangleF unitrect);
        public abstract RectangleF GetUnitRect();
        public abstract void Move(UnitPoint offset);

        /// <summary>
        /// Only sets the layer and a red colour; subclasses that need the clicked point override
        /// this and call it first.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Layer = layer;
            Color = Color.Red;
        }

        /// <summary>
        /// The tolerance is 4 screen pixels converted to units, so it stays the same on screen at
        /// any zoom; any point inside the widened bounding box counts as a hit.
        /// </summary>
        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            var rect = GetUnitRect();
            var margin = canvas.ToUnit(4);
            rect.Inflate((float)margin, (float)margin);
            return rect.Contains((float)point.X, (float)point.Y);
        }

        /// <summary>
        /// With anyPoint an overlap is enough; without it the whole bounding box must lie inside
        /// rect.
        /// </summary>
        public bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            var own = GetUnitRect();
            return anyPoint ? rect.IntersectsWith(own) : rect.Contains(own);
        }

        public RectangleF GetBoundingRect(ICanvas canvas) => GetUnitRect();
        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point) { }
        /// <summary>
        /// By default one click finishes placing the object.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint) => eDrawObjectMouseDown.Done;
        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint) { }
        public void OnKeyDown(ICanvas canvas, KeyEventArgs e) { }
        public UnitPoint RepeatStartingPoint => UnitPoint.Empty;
        public INodePoint NodePoint(ICanvas canvas, UnitPoint point) => null;
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype) => null;
        public virtual string GetInfoAsString() => Id;

        /// <summary>
        /// Empty input gives RectangleF.Empty. Otherwise the field named Top holds the smallest Y,
        /// the bottom in unit space: points (1,2) and (4,-1) give left 1, Top -1, width 3, height
        /// 3.
        /// </summary>
        protected static RectangleF RectOf(IEnumerable<UnitPoint> points)
        {
            var list = points.ToList();
            if (list.Count == 0) return RectangleF.Empty;
            float left = (float)list.Min(p => p.X), bottom = (float)list.Min(p => p.Y);
            return new RectangleF(left, bottom, (float)list.Max(p => p.X) - left, (float)list.Max(p => p.Y) - bottom);
        }
    }

    /// <summary>
    /// A profile's section: its outline as polylines (an arc is kept as short chords). Its centre is
    /// the origin of its drawing, given from the lower left corner of its outline.
    /// </summary>
    [ProtoContract]
    public class Profile : ProfileDrawObject, ITransform
    {
        public static string ObjectType => "profile";

        /// <summary>
        /// Each array is a polyline whose consecutive points are joined; an array with a single
        /// point draws nothing.
        /// </summary>
        public List<UnitPoint[]> Segments { get; private set; } = new List<UnitPoint[]>();

        public ProfileData ProfileData { get; set; }

        public double TotalWidth => GetUnitRect().Width;

        /// <summary>
        /// The negated lower-left corner of the outline: an outline spanning (10,5) to (30,25)
        /// gives (-10,-5).
        /// </summary>
        public UnitPoint Center
        {
            get
            {
                var rect = GetUnitRect();
                return new UnitPoint(-rect.Left, -rect.Top);
            }
        }

        public override RectangleF GetUnitRect() => RectOf(Segments.SelectMany(s => s));

        /// <summary>
        /// Segments is assigned after Copy, with each point array cloned, so the clone never shares
        /// arrays with this profile; ProfileData is shared by reference.
        /// </summary>
        public override IDrawObject Clone()
        {
            var clone = new Profile { ProfileData = ProfileData };
            clone.Copy(this);
            clone.Segments = Segments.Select(s => (UnitPoint[])s.Clone()).ToList();
            return clone;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // A selected profile is drawn magenta, otherwise black.
            using (var pen = canvas.CreatePen(Selected ? Color.Magenta : Color.Black, 0))
            {
                foreach (var segment in Segments)
                {
                    for (int i = 1; i < segment.Length; i++)
                        canvas.DrawLine(canvas, pen, segment[i - 1], segment[i]);
                }
            }
        }

        public override void Move(UnitPoint offset) => Transform(p => new UnitPoint(p.X + offset.X, p.Y + offset.Y));

        /// <summary>
        /// Turns the outline by angle degrees, counter-clockwise, about the pivot.
        /// </summary>
        public void Rotate(UnitPoint pivot, double angle)
        {
            // Standard rotation about the pivot: point (1,0) turned 90 degrees about (0,0) becomes
            // (0,1).
            double r = angle * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
            Transform(p => new UnitPoint(pivot.X + (p.X - pivot.X) * cos - (p.Y - pivot.Y) * sin,
                                         pivot.Y + (p.X - pivot.X) * sin + (p.Y - pivot.Y) * cos));
        }

        /// <summary>
        /// Mirrors the outline across the horizontal line through the pivot: top and bottom change places.
        /// </summary>
        public void FlipHorizontal(UnitPoint pivot) => Transform(p => new UnitPoint(p.X, 2 * pivot.Y - p.Y));

        /// <summary>
        /// Mirrors the outline across the vertical line through the pivot: left and right change places.
        /// </summary>
        public void FlipVertical(UnitPoint pivot) => Transform(p => new UnitPoint(2 * pivot.X - p.X, p.Y));

        /// <summary>
        /// Builds new arrays and a new list rather than changing points in place, so a list
        /// obtained from Segments earlier keeps the old points.
        /// </summary>
        private void Transform(Func<UnitPoint, UnitPoint> f)
        {
            Segments = Segments.Select(s => s.Select(f).ToArray()).ToList();
        }

        /// <summary>
        /// Only LINE and ARC entities are read, and Z is dropped; every other entity in the
        /// document is ignored.
        /// </summary>
        public static Profile FromDxf(DxfDocument doc)
        {
            var profile = new Profile();
            foreach (var line in doc.Lines)
                profile.Segments.Add(new[] { new UnitPoint(line.StartPoint.X, line.StartPoint.Y), new UnitPoint(line.EndPoint.X, line.EndPoint.Y) });
            foreach (var arc in doc.Arcs)
            {
                // Arcs run counter-clockwise in degrees; when the end angle is below the start
                // angle it gets 360 added, so start 350 and end 10 give end 370 and a sweep of 20.
                double end = arc.EndAngle < arc.StartAngle ? arc.EndAngle + 360 : arc.EndAngle;
                // One chord for every 5 degrees or part of 5, with at least 2: a sweep of 20 gives
                // 4 chords, and a sweep of 3 gives 2.
                int steps = Math.Max(2, (int)Math.Ceiling((end - arc.StartAngle) / 5));
                // steps + 1 points, so both ends of the arc are included.
                profile.Segments.Add(Enumerable.Range(0, steps + 1).Select(i =>
                {
                    double a = (arc.StartAngle + (end - arc.StartAngle) * i / steps) * Math.PI / 180;
                    return new UnitPoint(arc.Center.X + arc.Radius * Math.Cos(a), arc.Center.Y + arc.Radius * Math.Sin(a));
                }).ToArray());
            }
            return profile;
        }

        /// <summary>
        /// The outline as DXF lines, with the origin at the given point.
        /// </summary>
        public DxfDocument ToDxf(UnitPoint origin)
        {
            // Every chord becomes its own LINE, so arcs read by FromDxf are written back as
            // straight pieces.
            var doc = new DxfDocument();
            foreach (var segment in Segments)
            {
                for (int i = 1; i < segment.Length; i++)
                    doc.AddEntity(new Line(new Vector3(segment[i - 1].X - origin.X, segment[i - 1].Y - origin.Y, 0),
                                           new Vector3(segment[i].X - origin.X, segment[i].Y - origin.Y, 0)));
            }
            return doc;
        }

        /// <summary>
        /// The outline of the dark pixels of an image that stands with its lower left corner at
        /// origin, one unit a pixel: the sides of each dark pixel that face a light one.
        /// </summary>
        public static Profile FromImageEdges(Bitmap image, UnitPoint origin)
        {
            // Each exposed pixel side becomes a separate two-point segment; the sides are not
            // joined, so a lone dark pixel yields four segments.
            var profile = new Profile();
            // Pixels outside the image count as light, so dark pixels on the border get edges on
            // the border side too; dark means brightness below 0.5.
            Func<int, int, bool> dark = (x, y) => x >= 0 && y >= 0 && x < image.Width && y < image.Height && image.GetPixel(x, y).GetBrightness() < 0.5f;
            Func<double, double, UnitPoint> at = (x, y) => new UnitPoint(origin.X + x, origin.Y + image.Height - y);
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    if (!dark(x, y)) continue;
                    // y - 1 is the row above in the image, so this edge lies on image line y, the
                    // higher of the pixel's two horizontal sides in unit space.
                    if (!dark(x, y - 1)) profile.Segments.Add(new[] { at(x, y), at(x + 1, y) });
                    if (!dark(x, y + 1)) profile.Segments.Add(new[] { at(x, y + 1), at(x + 1, y + 1) });
                    if (!dark(x - 1, y)) profile.Segments.Add(new[] { at(x, y), at(x, y + 1) });
                    if (!dark(x + 1, y)) profile.Segments.Add(new[] { at(x + 1, y), at(x + 1, y + 1) });
                }
            }
            return profile;
        }
    }

    /// <summary>
    /// The centre of a profile's section, placed with one click.
    /// </summary>
    [ProtoContract]
    public class CenterPoint : ProfileDrawObject
    {
        public static string ObjectType => "centerPoint";

        public UnitPoint Point { get; set; }

        /// <summary>
        /// Starts at the point where the tool was activated, so the marker is visible before the
        /// first click.
        /// </summary>
        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(canvas, point, layer, snap);
            Point = point;
        }

        /// <summary>
        /// A zero-size box; hit-testing depends entirely on the pixel margin added in
        /// PointInObject.
        /// </summary>
        public override RectangleF GetUnitRect() => new RectangleF((float)Point.X, (float)Point.Y, 0, 0);

        public override IDrawObject Clone() => new CenterPoint { Point = Point, Color = Color, Layer = Layer };

        public override void Move(UnitPoint offset) => Point = Point.Move(offset.X, offset.Y);

        /// <summary>
        /// The marker follows the mouse until the first click fixes it there.
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            Point = point;
            return eDrawObjectMouseDown.Done;
        }

        public override void OnMouseMove(ICanvas canvas, UnitPoint point) => Point = point;

        /// <summary>
        /// Drawn straight in screen pixels, so the marker keeps its size at any zoom: a circle of
        /// radius 5 with cross arms 8 pixels long.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            var p = canvas.ToScreen(Point);
            using (var pen = new Pen(Color.Red))
            {
                canvas.Graphics.DrawEllipse(pen, p.X - 5, p.Y - 5, 10, 10);
                canvas.Graphics.DrawLine(pen, p.X - 8, p.Y, p.X + 8, p.Y);
                canvas.Graphics.DrawLine(pen, p.X, p.Y - 8, p.X, p.Y + 8);
            }
        }

        public override string GetInfoAsString() => Point.PosAsString();
    }

    /// <summary>
    /// A dashed guide line between two clicks.
    /// </summary>
    [ProtoContract]
    public class ReferenceLine : ProfileDrawObject
    {
        public static string ObjectType => "referenceLine";

        public UnitPoint P1 { get; set; }
        public UnitPoint P2 { get; set; }
        /// <summary>
        /// Set by the first click. Before it, mouse moves are ignored; after it, P2 follows the
        /// mouse until the second click.
        /// </summary>
        private bool _firstDone;

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            base.InitializeFromModel(canvas, point, layer, snap);
            P1 = P2 = point;
        }

        public override RectangleF GetUnitRect() => RectOf(new[] { P1, P2 });

        public override IDrawObject Clone()
        {
            // The member-wise copy also copies _firstDone, so a clone of a finished line takes its
            // next click as the end point.
            var clone = (ReferenceLine)MemberwiseClone();
            return clone;
        }

        public override void Move(UnitPoint offset)
        {
            P1 = P1.Move(offset.X, offset.Y);
            P2 = P2.Move(offset.X, offset.Y);
        }

        /// <summary>
        /// The first click puts both ends on the point and returns Continue so the canvas keeps
        /// sending clicks; the second sets P2 and returns Done.
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            if (!_firstDone)
            {
                P1 = P2 = point;
                _firstDone = true;
                return eDrawObjectMouseDown.Continue;
            }
            P2 = point;
            return eDrawObjectMouseDown.Done;
        }

        public override void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            if (_firstDone) P2 = point;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            using (var pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
                canvas.Graphics.DrawLine(pen, canvas.ToScreen(P1), canvas.ToScreen(P2));
        }
    }

    /// <summary>
    /// A measured distance between two clicks.
    /// </summary>
    [ProtoContract]
    public class ProfileDimension : ReferenceLine
    {
        /// <summary>
        /// Hides the base ObjectType so that this class is registered under its own key.
        /// </summary>
        public new static string ObjectType => "profileDimension";

        public double Length => HitUtil.Distance(P1, P2);

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            PointF a = canvas.ToScreen(P1), b = canvas.ToScreen(P2);
            using (var pen = new Pen(Color.Green))
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                canvas.Graphics.DrawLine(pen, a, b);
                // Shows at most two decimals, 5.126 as "5.13" and 5.0 as "5", 14 pixels above the
                // midpoint of the line.
                canvas.Graphics.DrawString(Length.ToString("0.##"), font, Brushes.Green, (a.X + b.X) / 2, (a.Y + b.Y) / 2 - 14);
            }
        }

        public override string GetInfoAsString() => Length.ToString("0.##");
    }

    /// <summary>
    /// A picture of a section to trace, one unit a pixel, with its lower left corner at Origin.
    /// </summary>
    public class ProfileImage : ProfileDrawObject
    {
        public Bitmap Image { get; set; }
        public UnitPoint Origin { get; set; }

        /// <summary>
        /// Origin is the lower-left corner in unit space, and the size in units equals the size in
        /// pixels.
        /// </summary>
        public override RectangleF GetUnitRect() => new RectangleF((float)Origin.X, (float)Origin.Y, Image.Width, Image.Height);

        public override IDrawObject Clone() => new ProfileImage { Image = Image, Origin = Origin, Layer = Layer };

        public override void Move(UnitPoint offset) => Origin = Origin.Move(offset.X, offset.Y);

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The image has to be placed at its top-left corner on screen, which in unit space
            // lies Image.Height above Origin because Y grows upward.
            var topLeft = canvas.ToScreen(new UnitPoint(Origin.X, Origin.Y + Image.Height));
            canvas.Graphics.DrawImage(Image, topLeft.X, topLeft.Y, canvas.ToScreen(Image.Width), canvas.ToScreen(Image.Height));
        }
    }

    /// <summary>
    /// The profile editor's drawing: a profile's section with its centre, guides and dimensions.
    /// </summary>
    [ProtoContract]
    public class ProfileImageEditorModel : DataModel
    {
        /// <summary>
        /// The folder name passed to ProfileData.GetCadFile when the section drawing is looked up.
        /// </summary>
        public const string CadFolder = "profileCad";

        /// <summary>
        /// The base keys are registered first, so these entries are added after them and replace
        /// any base entry with the same key.
        /// </summary>
        protected override void InitDrawToolsType()
        {
            base.InitDrawToolsType();
            m_toolTypes[Profile.ObjectType] = typeof(Profile);
            m_toolTypes[CenterPoint.ObjectType] = typeof(CenterPoint);
            m_toolTypes[ReferenceLine.ObjectType] = typeof(ReferenceLine);
            m_toolTypes[ProfileDimension.ObjectType] = typeof(ProfileDimension);
        }

        /// <summary>
        /// The profile's section as a draw object, read from the drawing the editor wrote for it.
        /// </summary>
        public static Profile CreateProfile(ProfileData profileData)
        {
            // Without a drawing file the profile is empty, so the caller always gets a Profile
            // with ProfileData set.
            var file = profileData.GetCadFile(CadFolder);
            var profile = File.Exists(file) ? Profile.FromDxf(DxfDocument.Load(file)) : new Profile();
            profile.ProfileData = profileData;
            return profile;
        }
    }

    /// <summary>
    /// The profile editor's canvas; it fits its view to whatever it draws.
    /// </summary>
    public class ProfileCanvas : CanvasCtrl
    {
        public ProfileCanvas(ICanvasOwner owner, IModel datamodel) : base(owner, datamodel)
        {
        }

        public void ZoomToObjects()
        {
            var rects = m_model.ActiveLayer.Objects.OfType<ProfileDrawObject>().Select(o => o.GetUnitRect()).ToList();
            // Does nothing when the layer has no profile objects or the client area is narrower or
            // lower than 40 pixels.
            if (rects.Count == 0 || ClientRectangle.Width < 40 || ClientRectangle.Height < 40) return;
            float left = rects.Min(r => r.Left), right = rects.Max(r => r.Right);
            // RectangleF.Top holds the smallest Y here, so bottom and top are swapped relative to
            // the field names.
            float bottom = rects.Min(r => r.Top), top = rects.Max(r => r.Bottom);
            // The smaller of the two fits, leaving 120 pixels of margin in each direction. For a
            // 600 by 400 client area and an extent of 100 by 50 units: min(480/100, 280/50) = 4.8.
            // Math.Max(1, ...) keeps a zero extent, such as a single point, from dividing by zero.
            m_screenResolution = Math.Min((ClientRectangle.Width - 120) / Math.Max(1, right - left), (ClientRectangle.Height - 120) / Math.Max(1, top - bottom));
            SetCenter(new UnitPoint((left + right) / 2, (bottom + top) / 2));
        }
    }
}
