using System;
using System.Linq;

namespace DesignCenter.Order
{
    /// <summary>
    /// The special colours of an order (ordercolors, separated by ';' or ','): an order takes at
    /// most three.
    /// </summary>
    public class SetSpecialColorOperator
    {
        private const int MaxColors = 3;
        private readonly string colors;

        public SetSpecialColorOperator(string colors)
        {
            this.colors = colors ?? "";
        }

        /// <summary>
        /// False when the order already holds more special colours than it may.
        /// </summary>
        public bool Invoke()
        {
            return colors.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().Count() <= MaxColors;
        }
    }
}
