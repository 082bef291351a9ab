using Newtonsoft.Json;

namespace Canvas
{
    /// <summary>
    /// A window design an agency sends as JSON (CCOrderData.agency_window_design): its outer size in mm.
    /// </summary>
    public class KShowDrawData
    {
        public double width { get; set; }
        public double height { get; set; }

        /// <summary>
        /// The design in the text; null when the text is no design or has no size.
        /// </summary>
        public static KShowDrawData DeserializeFromJson(string json)
        {
            try
            {
                var window = JsonConvert.DeserializeObject<KShowDrawData>(json);
                return window != null && window.width > 0 && window.height > 0 ? window : null;
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
