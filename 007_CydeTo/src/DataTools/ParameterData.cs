namespace CydeTo.DataTools
{
    /// <summary>
    /// The sign-in parameters the main server hands out: where the centre service is.
    /// </summary>
    public class ParameterData
    {
        public string cc_centerUrl { get; set; }
    }
}
