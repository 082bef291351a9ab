/*
 * Holds one record's values as plain settable properties with no logic; price and color id are
 * strings, while priority is a number and image is raw bytes.
 */
namespace DesignCenter.ProductManagement
{
    public class GVShowOrderFormat
    {
        public string Value { get; set; }
        public string ValueEnglish { get; set; }
        public string Price { get; set; }
        public string Condition { get; set; }
        public double priority { get; set; }
        public byte[] image { get; set; }
        public string thumb_url { get; set; }
        public string Note { get; set; }
        public string ColorId { get; set; }
    }
}
