using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of an addon relation that a bill of materials reads: the linked addon's count formula, colour and
    /// the condition that enables it.
    /// </summary>
    public partial class AddonRelationData
    {
        public string count { get; set; }
        public string color { get; set; }
        public string enable_condition { get; set; }
        public bool? is_factory_install { get; set; }
    }
}
