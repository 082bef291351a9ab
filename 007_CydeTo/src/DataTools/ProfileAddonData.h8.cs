using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ProfileAddonData
    {
        public string Name => name;
        public string Code => code;
        public string Spec => spec;
        public string Color => color;
        public string price { get; set; }
    }
}
