using System;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The names the report centre's order confirmation writes a log under, each the field that the
    /// log stores it in; CreatedUserId is who confirmed.
    /// </summary>
    public partial class CCOrderConfirmLog
    {
        [JsonIgnore]
        public int CCOrderId { get { return ccorder_id; } set { ccorder_id = value; } }

        [JsonIgnore]
        public string ImageUrl { get { return confirm_image_url; } set { confirm_image_url = value; } }

        [JsonIgnore]
        public ReportType ReportType { get { return type; } set { type = value; } }

        [JsonIgnore]
        public DateTime CreatedTime { get { return create_time; } set { create_time = value; } }

        public int CreatedUserId { get; set; }
    }
}
