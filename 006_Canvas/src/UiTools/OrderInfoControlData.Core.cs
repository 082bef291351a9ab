using System.Collections.Generic;
using CydeTo.DataTools;
using System;

namespace Canvas.UiTools
{
    public partial class OrderInfoControlData
    {
        /// <summary>How the order's bill of materials was made (its profile solution's status).</summary>
        public ProfileSolutionData.SolutionStatus solution_status { get; set; }

        public int? currency_id { get; set; }
        public double? currency_rate { get; set; }
        public double? money_without_rate { get; set; }

        /// <summary>The checks the order failed before it was saved.</summary>
        public List<OrderValidationLog> order_validation_logs { get; set; }

        /// <summary>The note the user gives a change of the order, kept in its log.</summary>
        public string order_log_note { get; set; }
    }
}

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

namespace Canvas.UiTools
{
    public partial class OrderInfoControlData
    {
        public int? brand_id { get; set; }
        /// <summary>True while only the frame is drawn (no sashes or glass priced yet).</summary>
        public bool isFraming { get; set; }
        public double? money { get; set; }
        public double? cost { get; set; }
        public List<OutitemBomData> outitem_bom { get; set; }
        public List<OutitemAddonData> outitem_addons { get; set; }
        public List<OutitemGlassData> outitem_glasss { get; set; }
    }
}
