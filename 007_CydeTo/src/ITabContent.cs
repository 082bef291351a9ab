/*
 * Content placed in a tab exposes a read-only title for it.
 */
namespace CydeTo
{
    public interface ITabContent
    {
        string TabTitle { get; }
    }
}
