namespace CydeTo.DataTools
{
    /// <summary>
    /// An addon that stands in a hardware slot where no real addon was chosen; it is never billed.
    /// </summary>
    public class FakeAddonData : AddonData
    {
    }
}
