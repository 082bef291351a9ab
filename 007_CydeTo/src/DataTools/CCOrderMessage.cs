/*
 * One message on an order: its text, sender and receiver, a status flag, a short origin code, and
 * when it was created and, if ever, read.
 */
using System;
using System.Linq;

namespace CydeTo.DataTools
{
    public class CCOrderMessage
    {
        public int id { get; set; }
        public int ccorder_id { get; set; }
        public string message { get; set; }
        public bool status { get; set; }
        public short from { get; set; }
        public string sender { get; set; }
        public string recevier { get; set; }
        public DateTime create_time { get; set; }
        public DateTime? read_time { get; set; }

    }

}
