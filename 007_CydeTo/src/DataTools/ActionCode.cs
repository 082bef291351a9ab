namespace CydeTo.DataTools
{
    /// <summary>
    /// The codes of the rights a user's role holds (Privilege_ActionData.action_code).
    /// </summary>
    public static class ActionCode
    {
        public const string ReportDesign = "ReportDesign";
    }
}
