namespace CydeTo.DataTools
{
    /// <summary>
    /// The profile kind and spec of a bar, by which a saved profile finds the bar it is cut from.
    /// </summary>
    public partial class CCBar
    {
        public BarType barType { get; set; }
        public string barSpec { get; set; }
    }
}
