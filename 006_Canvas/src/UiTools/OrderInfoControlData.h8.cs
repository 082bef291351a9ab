using CydeTo.DataTools;

namespace Canvas.UiTools
{
    // An order's colours as the bill of materials reads them.
    public partial class OrderInfoControlData : IColorInfo
    {
        public string Color
        {
            get { return color; }
        }

        /// <summary>
        /// The colour of the other side: the inner colour when the order's colour is the outer one, else the outer.
        /// </summary>
        public string ReverseColor
        {
            get { return color == outterColor ? innerColor : outterColor; }
        }

        public string Method { get; set; }

        public bool Rationale { get; set; }
    }
}
