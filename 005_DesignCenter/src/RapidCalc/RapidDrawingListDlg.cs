using System;
using CydeTo.DataTools;

namespace DesignCenter.RapidCalc
{
    /// <summary>
    /// The design templates to make an order from.
    /// </summary>
    public class RapidDrawingListDlg : Order.DesignLibraryDlg
    {
        public RapidDrawingListDlg(bool selectOnly)
        {
            EditMode = !selectOnly;
        }

        public event Action<DesignData> DesignSelected
        {
            add { OnDesignImported += value; }
            remove { OnDesignImported -= value; }
        }
    }
}
