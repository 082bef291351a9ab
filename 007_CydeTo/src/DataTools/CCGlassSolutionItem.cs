/*
 * Adds the glass link, the series and the series price to glass solution items, split over two
 * partial parts.
 */
namespace CydeTo.DataTools
{
    public partial class CCGlassSolutionItem
    {
        /// <summary>
        /// Nullable, so an item may carry no glass id at all.
        /// </summary>
        public int? glass_id { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class CCGlassSolutionItem
    {
        public int series_id { get; set; }
        public double series_price { get; set; }
    }
}
