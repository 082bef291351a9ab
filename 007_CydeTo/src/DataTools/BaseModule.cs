namespace CydeTo.MainFrame
{
    /// <summary>
    /// A module page with a menu of lists: reloads the data of the list its menu shows.
    /// </summary>
    public class BaseModule : MdiBaseModule
    {
        public event System.Action CurrentMenuDataReloading;

        public void ReLoadCurrentMenuData()
        {
            CurrentMenuDataReloading?.Invoke();
        }
    }
}
