/*
 * Catalogue entry for a produced glass product: supplier name and optional id, designer, product
 * type, decimal buy and sale prices, steel flag, sort order and note.
 */
namespace CydeTo.DataTools
{
    public class CCProductedGlass
    {
        public int id { get; set; }
        public string supplier { get; set; }

        public int? supplier_id { get; set; }

        public string designer { get; set; }
        public GlassProductType type { get; set; }
        public decimal buy_price { get; set; }
        public decimal sale_price { get; set; }
        public bool can_steel { get; set; }
        public int sort { get; set; }
        public string note { get; set; }

    }
}
