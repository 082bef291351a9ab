using System;

namespace CydeTo.DataTools
{
    public partial class FinanceOrderGroup
    {
        public string brand_name { get; set; }
        public DateTime? due_date { get; set; }
        public bool is_install_upper { get; set; }

        /// <summary>The same time as HandleTime, under the name the editor reads.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? handle_time
        {
            get { return HandleTime; }
            set { HandleTime = value; }
        }
    }
}
