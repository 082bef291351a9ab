/*
 * An addon attached to a profile, written as two partial declarations: the stored fields in snake
 * case, and read-only PascalCase views of name, code, spec and color plus a price text.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// An addon that goes with a profile; a new one has no id until it is saved.
    /// </summary>
    public partial class ProfileAddonData
    {
        public int? id { get; set; }
        public int? profile_id { get; set; }
        public int? addon_id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string spec { get; set; }
        public string color { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// Held as text, not a number, so it must be parsed before any arithmetic.
        /// </summary>
        public string quantity { get; set; }
        public double? cost { get; set; }
        public string category { get; set; }
        public string position { get; set; }
        public bool is_factory_install { get; set; }
        public string enable_condition { get; set; }
        public bool optimizerable { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class ProfileAddonData
    {
        /// <summary>
        /// These read straight through to the lower-case fields, so setting name changes Name at
        /// once; they have no setters of their own.
        /// </summary>
        public string Name => name;
        public string Code => code;
        public string Spec => spec;
        public string Color => color;
        public string price { get; set; }
    }
}
