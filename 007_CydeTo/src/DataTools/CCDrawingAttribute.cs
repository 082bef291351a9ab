/*
 * Named drawing attribute with a field name, value, note and tag, optionally tied to an order.
 */
namespace CydeTo.DataTools
{
    public class CCDrawingAttribute
    {
        public int id { get; set; }
        public int? order_id { get; set; }
        public string name { get; set; }
        public string field_name { get; set; }
        public string value { get; set; }
        public string note { get; set; }
        public string tag { get; set; }
    }
}
