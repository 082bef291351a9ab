namespace CydeTo.DataTools
{
    /// <summary>
    /// The roles that rights are given to; DesignReportRoleId is the role that may design reports.
    /// </summary>
    public class Privilege_RoleData
    {
        public const int DesignReportRoleId = 4;

        public int id { get; set; }
        public string name { get; set; }
    }
}
