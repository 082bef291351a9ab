using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A report printed for a contract.
    /// </summary>
    public class PrintLogItem
    {
        public int id { get; set; }
        public string report { get; set; }
        public DateTime? print_time { get; set; }
    }
}
