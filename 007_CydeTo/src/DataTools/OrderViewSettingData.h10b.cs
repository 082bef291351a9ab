namespace CydeTo.DataTools
{
    public partial class OrderViewSettingData
    {
        /// <summary>
        /// The column's text is typed in the list, one order at a time.
        /// </summary>
        public bool? is_eidtable { get; set; }
    }
}
