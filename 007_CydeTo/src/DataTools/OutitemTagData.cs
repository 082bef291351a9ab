/*
 * A tag of a part, found by part_code; isUse is 1 on a new object.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OutitemTagData
    {
        public bool IsSystem { get; set; }
        public int isUse { get; set; } = 1;
        public string part_code { get; set; }
    }
}
