using System;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// The user changed the order of a list's rows.
    /// </summary>
    public class CommonGridSortChangedEventArgs : EventArgs
    {
    }
}
