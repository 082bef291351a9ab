/*
 * Puts a fixed fly screen into the clicked frame cell in place of glass. It draws the cell outline
 * with a diagonal mesh clipped to it. ActualWidth and ActualHeight measure the inner A points
 * rather than the outer ones. The glass data, bead and formula strings are plain properties that
 * are not serialized.
 */
using System.Drawing;
using Canvas.DrawTools;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 固定纱网：装在框格里、代替玻璃的一块纱
    /// </summary>
    [ProtoContract]
    public class FlyScreen : ClosedObjectLite
    {
        public static string ObjectType
        {
            get { return "flyScreen"; }
        }

        public FlyScreen()
        {
            IsFixed = true;
        }

        [ProtoMember(1)]
        public bool IsFixed { get; set; }

        [ProtoMember(2)]
        public string Mark { get; set; }

        public GlassData GlassData { get; set; }

        public Bead DockingBead { get; set; }

        public string WidthFormulaString { get; set; }

        public string HeightFormulaString { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        public double ActualWidth
        {
            // Not taken as absolute, so the value is negative if the A points run right to left;
            // the same holds for the height.
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        /// <summary>
        /// 纱网放进点所在的框格，格子里的玻璃去掉
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            var frame = Frame.FindFrame(canvas, Layer, point);
            if (frame == null || frame.AddOpening(this, point) == null)
                return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            // Succeeds with DoneRepeat, unlike the fence's Done.
            return eDrawObjectMouseDown.DoneRepeat;
        }

        public override IDrawObject Clone()
        {
            // The glass data is passed by reference, not duplicated. The bead and the formulas are
            // not carried over.
            var screen = new FlyScreen { IsFixed = IsFixed, Mark = Mark, GlassData = GlassData };
            screen.Copy(this);
            screen.m_p1 = m_p1;
            screen.m_p2 = m_p2;
            return screen;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
            // A mesh of diagonal lines every 12 pixels.
            using (var mesh = new Pen(Color.Gray, 1))
            {
                // The existing clip is saved and restored, so restricting the mesh to the
                // rectangle does not cut off later drawing.
                var clip = canvas.Graphics.Clip;
                canvas.Graphics.SetClip(rc);
                // d starts at minus the height so that lines entering through the left edge are
                // drawn as well. Each line climbs one pixel per pixel across, giving 45-degree
                // strokes.
                for (float d = -rc.Height; d < rc.Width; d += 12)
                    canvas.Graphics.DrawLine(mesh, rc.X + d, rc.Bottom, rc.X + d + rc.Height, rc.Y);
                canvas.Graphics.Clip = clip;
            }
        }
    }
}
