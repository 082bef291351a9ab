/*
 * A script group with its f_id and a priority number.
 */
namespace CydeTo.DataTools
{
    public partial class ScriptGroupData
    {
        public int f_id { get; set; }
        public int priority { get; set; }
    }
}
