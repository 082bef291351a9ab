/*
 * Gives the product type its english text as a plain string.
 */
namespace CydeTo.DataTools
{
    public partial class ProductType
    {
        public string english { get; set; }
    }
}
