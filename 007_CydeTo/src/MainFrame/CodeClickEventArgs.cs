using System;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// A code of a code list was clicked.
    /// </summary>
    public class CodeClickEventArgs : EventArgs
    {
        public string Code { get; set; }
    }
}
