namespace CydeTo.DataTools
{
    /// <summary>
    /// A self-check item of a script, as the clone dialog posts it to the server.
    /// </summary>
    public class ScriptSelfCheckItemData
    {
        public int id { get; set; }
    }
}
