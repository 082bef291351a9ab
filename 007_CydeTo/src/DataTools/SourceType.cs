using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Where a profile comes from.
    /// </summary>
    public enum SourceType
    {
        [Description("自产")] SelfMade = 0,
        [Description("外购")] Purchased = 1
    }
}
