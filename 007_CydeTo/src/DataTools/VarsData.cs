namespace CydeTo.DataTools
{
    /// <summary>
    /// A named value a template hands to the formula compiler.
    /// </summary>
    public class VarsData
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
