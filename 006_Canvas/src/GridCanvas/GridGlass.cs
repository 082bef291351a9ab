/*
 * One cell of the grille. GridFrame creates these with a row and column Locator and positions
 * them, and their optional fixed width and height feed back into the frame's layout. A glass drawn
 * by hand snaps onto whichever existing cell is clicked, taking its corners and locator. Cloning
 * rebuilds the locator and variables so copies edit independently.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas;
using Canvas.DrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格条分出的一块玻璃：所在行列，可定宽、定高，可带变量
    /// </summary>
    [ProtoContract]
    public class GridGlass : RectangleObject
    {
        public static string ObjectType
        {
            get { return "GridGlass"; }
        }

        public GridGlass()
        {
            // (-1, -1) marks an unplaced glass, which GridFrame's layout skips.
            Locator = new Locator(-1, -1);
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        [ProtoMember(1)]
        public Locator Locator { get; set; }

        /// <summary>
        /// 定宽、定高；没有时与同排不定的玻璃平分
        /// </summary>
        [ProtoMember(2)]
        public double? FixedWidth { get; set; }

        [ProtoMember(3)]
        public double? FixedHeight { get; set; }

        /// <summary>
        /// 玻璃的变量，下料、报价时代入
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<string, string> Vars { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 画出的玻璃长满它所在的格子
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Searches the layer frame's glasses under the click, skipping this one. With no frame
            // or no cell hit, the new glass is removed.
            var cell = GridFrame.FindFrame(Layer)?.AllGlasses.FirstOrDefault(g => g != this && g.PointInObject(canvas, point));
            if (cell == null) return eDrawObjectMouseDown.FinishCommand_RemoveObject;
            P1 = cell.P1;
            P2 = cell.P2;
            Locator = new Locator(cell.Locator.Row, cell.Locator.Col);
            return eDrawObjectMouseDown.Done;
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = GetBoundingRect(canvas);
            // Translucent fill: alpha 140 when highlighted or selected, 70 otherwise.
            using (var brush = new SolidBrush(Color.FromArgb(Highlighted || Selected ? 140 : 70, Color.LightSkyBlue)))
                canvas.Graphics.FillRectangle(brush, rc);
            if (Selected) canvas.Graphics.DrawRectangle(DrawUtils.SelectedPen, rc.X, rc.Y, rc.Width, rc.Height);
        }

        public override IDrawObject Clone()
        {
            // Locator and Vars are rebuilt so the clone shares neither with the original.
            var glass = (GridGlass)base.Clone();
            glass.Locator = new Locator(Locator.Row, Locator.Col);
            glass.Vars = new Dictionary<string, string>(Vars);
            return glass;
        }
    }
}
