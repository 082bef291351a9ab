/*
 * Holds one order validation record: its time, a note and the command text.
 */
using System;

namespace CydeTo.DataTools
{
    public class OrderValidationLog
    {
        public DateTime validation_time { get; set; }

        public string validation_note { get; set; }

        public string validation_command { get; set; }
    }
}
