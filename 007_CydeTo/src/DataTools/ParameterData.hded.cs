namespace CydeTo.DataTools
{
    public partial class ParameterData
    {
        /// <summary>
        /// The kind of program the company runs; none set is the full one.
        /// </summary>
        public CCVersionType? cc_version { get; set; }
    }
}
