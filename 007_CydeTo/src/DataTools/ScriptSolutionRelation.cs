/*
 * Record linking a script to a solution and an addon solution under an enable condition string.
 */
namespace CydeTo.DataTools
{
    public class ScriptSolutionRelation
    {
        public int id { get; set; }
        public int script_id { get; set; }
        public int solution_id { get; set; }
        public int addon_solution_id { get; set; }
        public string enable_condition { get; set; }
    }
}
