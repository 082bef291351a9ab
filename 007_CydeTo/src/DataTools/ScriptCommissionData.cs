namespace CydeTo.DataTools
{
    /// <summary>
    /// A commission row of a script, as the clone dialog posts it to the server.
    /// </summary>
    public class ScriptCommissionData
    {
        public int id { get; set; }
    }
}
