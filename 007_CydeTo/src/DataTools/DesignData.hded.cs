namespace CydeTo.DataTools
{
    public partial class DesignData
    {
        /// <summary>How often the template was used; the library lists the most used first.</summary>
        public int? frequency { get; set; }
    }
}
