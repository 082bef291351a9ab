/*
 * Two setting kinds, System 0 and Custom 1; the last two names alias these.
 */
namespace CydeTo.DataTools
{
    public enum Settingtype
    {
        System = 0,
        Custom,
        SystemGenar = System,
        Standard_text = Custom,
    }
}
