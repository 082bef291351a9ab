namespace CydeTo.DataTools
{
    public partial class CustomerData
    {
        /// <summary>
        /// A test customer's orders are not numbered by the solution's status rules.
        /// </summary>
        public bool IsTest { get; set; }
    }
}
