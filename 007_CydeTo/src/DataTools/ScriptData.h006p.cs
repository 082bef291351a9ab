namespace CydeTo.DataTools
{
    public partial class ScriptData
    {
        public int priority { get; set; }
    }
}
