/*
 * Fixed status lists used as filters. The first three hold SenderOrderStatus values cast to int,
 * and the last holds an OrderStatus name as a string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CydeTo.Utils;
namespace CydeTo.DataTools
{
    public class StatusFilter
    {
        public static readonly List<int> CCOrderFilterAgencyOrder = new List<int> { (int)SenderOrderStatus.pending };
        public static readonly List<int> CCOrderFilterOrder = new List<int> { (int)SenderOrderStatus.sent};
        /// <summary>
        /// Includes pending alongside sent, verify and not_verify.
        /// </summary>
        public static readonly List<int> CCOrderFilterNotPendingOrder = new List<int> { (int)SenderOrderStatus.pending, (int)SenderOrderStatus.sent,(int)SenderOrderStatus.verify,(int)SenderOrderStatus.not_verify };
        public static readonly List<string> OrderFilterNotOrder = new List<string> { OrderStatus.not_sent.ToString() };
    }
}
