using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // The bill of materials' view of a glass: its name, spec and thickness (those of its glass data), its gaskets,
    // layers, split into panes, its shape and the formulas of its size as SetNumResult works them out.
    public partial class Glass
    {
        public string Name
        {
            get { return GlassData == null ? null : GlassData.name; }
        }

        public string Spec
        {
            get { return GlassData == null ? null : GlassData.spec; }
        }

        public double GlassThick
        {
            get { return GlassData == null ? 0 : GlassData.thick; }
        }

        public GasketData GlassGasketData { get; set; }

        public GasketData BeadGasketData { get; set; }

        public GasketData BigFaceGasketData { get; set; }

        public ScriptGlassDesign ScriptGlassDesign { get; set; }

        public GlassCombineData GlassCombine { get; set; }

        public List<GlassLayer> Layers { get; set; } = new List<GlassLayer>();

        /// <summary>
        /// The panes the glass is split into, side by side, GapSize apart.
        /// </summary>
        public int GapSplitCount { get; set; } = 1;

        public double GapSize { get; set; }

        public bool HasLouver { get; set; }

        /// <summary>
        /// 0 for a rectangle; above 0 for a glass of another shape (its outline goes with the order as a picture).
        /// </summary>
        public int IsAbnormalShape { get; set; }

        /// <summary>
        /// The shape's data of a glass of another shape.
        /// </summary>
        public string Data { get; set; }

        public string WidthFormulaString { get; set; }

        public string HeightFormulaString { get; set; }

        /// <summary>
        /// The formulas of the glass's size: its width and height as they stand.
        /// </summary>
        public void SetNumResult(Compiler compiler)
        {
            WidthFormulaString = ActualWidth.ToString("0.##");
            HeightFormulaString = ActualHeight.ToString("0.##");
        }
    }

    /// <summary>
    /// A layer of a glass: a pane (片形) with its glass type and thickness.
    /// </summary>
    public class GlassLayer
    {
        public GlassLayerType LayerType { get; set; }
        public int GlassId { get; set; }
        public double Thick { get; set; }
    }

    public enum GlassLayerType
    {
        片形 = 0,
    }

    /// <summary>
    /// A group of glasses combined in one (its group name goes with the order).
    /// </summary>
    public class GlassCombineData
    {
        public string group_glass_name { get; set; }
    }

    public partial class GlassInfo
    {
        /// <summary>
        /// The combination's name: its face and bottom glass joined by "+", or else the pattern's combination.
        /// </summary>
        public string CombinationName
        {
            get
            {
                if (GlassCombination != null && (!string.IsNullOrEmpty(GlassCombination.up_glass) || !string.IsNullOrEmpty(GlassCombination.down_glass)))
                    return GlassCombination.up_glass + "+" + GlassCombination.down_glass;
                return GlassPattern == null ? "" : GlassPattern.glass_combination;
            }
        }
    }
}
