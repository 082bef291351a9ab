namespace CydeTo.DataTools
{
    /// <summary>
    /// A folder of the design library that templates are saved into (DesignData.catelog_id).
    /// </summary>
    public class DesignCatelogData
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
