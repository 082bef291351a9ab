/*
 * Data model for grille design. It registers the grille drawing types under their ObjectType keys
 * on top of the base types, and keeps the flower-break commands recorded through AddUndoCommand. A
 * click beside the frame selects a whole column or row of glasses for sizing.
 * EditCommandBreakByFlower only holds the state of one break: frame, flower, layer, the bars
 * involved, the new bars and which bars were removed.
 */
using System.Collections.Generic;
using System.Linq;
using Canvas;
using Canvas.DrawTools;
using GridCanvas.MyDrawTools;

namespace GridCanvas
{
    /// <summary>
    /// 格条设计的模型：外框、格条、玻璃、花件、交点，和断开格条的撤销记录
    /// </summary>
    public class ModelDesign : DataModel
    {
        protected override void InitDrawToolsType()
        {
            base.InitDrawToolsType();
            // Keys are each type's ObjectType, the same string its Id returns.
            m_toolTypes[GridFrame.ObjectType] = typeof(GridFrame);
            m_toolTypes[GridBar.ObjectType] = typeof(GridBar);
            m_toolTypes[GridGlass.ObjectType] = typeof(GridGlass);
            m_toolTypes[CrossPoint.ObjectType] = typeof(CrossPoint);
            m_toolTypes[Flower.ObjectType] = typeof(Flower);
            m_toolTypes[Line.ObjectType] = typeof(Line);
            m_toolTypes[Canvas.MyDrawTools.Edge.ObjectType] = typeof(Canvas.MyDrawTools.Edge);
            m_toolTypes[CuttingCurve.ObjectType] = typeof(CuttingCurve);
            m_toolTypes[GridReferenceLine.ObjectType] = typeof(GridReferenceLine);
            m_toolTypes[Tooltip.ObjectType] = typeof(Tooltip);
        }

        public List<EditCommandBreakByFlower> UndoCommands { get; } = new List<EditCommandBreakByFlower>();

        /// <summary>
        /// 点在外框下面一条宽的尺寸带里时选中那一列的玻璃，在左边时选中那一行的，以便设定尺寸
        /// </summary>
        public bool TryEditDim(ICanvas canvas, UnitPoint point)
        {
            var frame = GridFrame.FindFrame(ActiveLayer);
            if (frame == null) return false;
            // The band is four bar widths deep. With BarWidth 20, a point up to 80 units beyond
            // P1.Y and within the frame's X span picks every glass whose X range contains it,
            // which is one column.
            double band = frame.BarWidth * 4;
            List<GridGlass> hit = null;
            if (point.Y < frame.P1.Y && point.Y > frame.P1.Y - band && point.X > frame.P1.X && point.X < frame.P2.X)
                hit = frame.AllGlasses.Where(g => g.P1.X <= point.X && g.P2.X >= point.X).ToList();
            else if (point.X < frame.P1.X && point.X > frame.P1.X - band && point.Y > frame.P1.Y && point.Y < frame.P2.Y)
                hit = frame.AllGlasses.Where(g => g.P1.Y <= point.Y && g.P2.Y >= point.Y).ToList();
            // Returns false and leaves the selection untouched when the point is in neither band
            // or hits no glass.
            if (hit == null || hit.Count == 0) return false;
            ClearSelectedObjects();
            hit.ForEach(AddSelectedObject);
            return true;
        }
    }

    /// <summary>
    /// Lets callers holding only IModel record a break; any model other than ModelDesign ignores
    /// the command.
    /// </summary>
    public static class ModelDesignExtension
    {
        /// <summary>
        /// 记下一次可撤销的修改(只有格条设计的模型记)
        /// </summary>
        public static void AddUndoCommand(this IModel model, EditCommandBreakByFlower command)
        {
            (model as ModelDesign)?.UndoCommands.Add(command);
        }
    }

    /// <summary>
    /// 花件断开格条的一次修改：所断的格条，新出的格条，去掉了的格条
    /// </summary>
    public class EditCommandBreakByFlower
    {
        public EditCommandBreakByFlower(GridFrame frame, Flower flower, DrawingLayer layer, List<GridBar> bars)
        {
            Frame = frame;
            Flower = flower;
            Layer = layer;
            Bars = bars;
        }

        public GridFrame Frame { get; }

        public Flower Flower { get; }

        public DrawingLayer Layer { get; }

        public List<GridBar> Bars { get; }

        public List<GridBar> NewBars { get; } = new List<GridBar>();

        public Dictionary<GridBar, bool> BarRemoved { get; } = new Dictionary<GridBar, bool>();
    }
}
