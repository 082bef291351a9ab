/*
 * A parameter record that holds one item as a string.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ParamData
    {
        public string item { get; set; }
    }
}
