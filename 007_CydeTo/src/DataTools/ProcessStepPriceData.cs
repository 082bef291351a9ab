/*
 * Price of one process step: its step id, optional product sequence and photo ids, names, line, a
 * nullable money and a nullable disable flag.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ProcessStepPriceData
    {
        public int step_id { get; set; }
        public int? product_seq_id { get; set; }
        public int? photo_id { get; set; }
        public string step_name { get; set; }
        public string tag_name { get; set; }
        public string line { get; set; }
        public double? money { get; set; }
        public bool? disable { get; set; }
    }
}
