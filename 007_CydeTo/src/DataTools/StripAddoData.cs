/*
 * An addon of a strip: its name, code, a nullable count and an enable condition text.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class StripAddoData
    {
        public string name { get; set; }
        public string code { get; set; }
        public double? count { get; set; }
        public string enable_condition { get; set; }
    }
}
