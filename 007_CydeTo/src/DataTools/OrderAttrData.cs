namespace CydeTo.DataTools
{
    public partial class OrderAttrData
    {
        /// <summary>
        /// A locked attribute must be filled (and not zero) before the order is saved.
        /// </summary>
        public bool locked { get; set; }

        /// <summary>
        /// Shown on the order's node; with the format check on, it must be filled before saving.
        /// </summary>
        public bool ShowOnOrderNode { get; set; }
    }
}
