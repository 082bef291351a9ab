namespace CydeTo.DataTools
{
    /// <summary>
    /// A company registration that a phone, install code or space name leads to.
    /// </summary>
    public class ErpRegisterDto
    {
        public int id { get; set; }
        public string company { get; set; }
    }
}
