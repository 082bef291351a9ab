/*
 * Records a confirmation image for an order, with its report type and creation time, linked back
 * to the order entity.
 */
using System;

namespace CydeTo.DataTools
{
    public partial class CCOrderConfirmLog
    {
        public int id { get; set; }
        public int ccorder_id { get; set; }
        public string confirm_image_url { get; set; }
        public ReportType type { get; set; }
        public DateTime create_time { get; set; }
        public virtual CCOrderData cc_order { get; set; }
    }
}
