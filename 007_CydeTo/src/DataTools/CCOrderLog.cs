/*
 * A plain data holder for one order log entry: handler, user id, note, comment and detail text,
 * plus URLs to the entry's thumbnail, EMF, top-view, wall-container, content and mapper files.
 */
using DevExpress.XtraGrid.Columns;
using CydeTo.Config;
using System.Windows.Forms;

namespace CydeTo.DataTools
{
    public class CCOrderLog
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public string note { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing or validation happens on this type.
        /// </summary>
        public string create_time { get; set; }
        public string handler { get; set; }
        public int uid { get; set; }
        public string comment { get; set; }
        public string detail { get; set; }
        public string thumb_url { get; set; }
        public string emf_url { get; set; }
        public string top_view_url { get; set; }
        public string wall_container_url { get; set; }
        public string content_data_url { get; set; }
        public string mapper_data_url { get; set; }
    }
}
