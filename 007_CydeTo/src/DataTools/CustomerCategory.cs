/*
 * A plain data holder for a customer category, where discount is null when no value is given.
 */
using Newtonsoft.Json;
using System.Net.Http;

namespace CydeTo.DataTools
{
    public class CustomerCategory
    {
        public int id { get; set; }
        public string name { get; set; }
        public double? discount { get; set; }
        public string note { get; set; }
    }
}
