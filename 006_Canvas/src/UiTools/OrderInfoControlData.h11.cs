using System.Collections.Generic;
using CydeTo.DataTools;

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
