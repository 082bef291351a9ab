using System;
using CydeTo.DataTools;

namespace DesignCenter.Order
{
    /// <summary>
    /// The design templates; a double-click or OK imports the one chosen, or in the editing mode
    /// opens its price lines.
    /// </summary>
    public class DesignLibraryDlg : Finance.GridDlg
    {
        public event Action<DesignData> OnDesignImported;

        public DesignLibraryDlg()
            : base("图库", false, "name:名称")
        {
            gridView.DoubleClick += (s, e) => OnOK();
            Load += async (s, e) =>
            {
                await new DesignDataHelper().LoadData(true);
                gridControl.DataSource = DesignDataHelper.Designs;
            };
        }

        /// <summary>
        /// True when the templates are opened to be edited rather than chosen.
        /// </summary>
        public bool EditMode { get; set; }

        protected override void OnOK()
        {
            if (!(gridView.GetFocusedRow() is DesignData design))
                return;
            if (!EditMode)
            {
                OnDesignImported?.Invoke(design);
                base.OnOK();
                return;
            }
            using (var dlg = new Money.OutitemMoneyDlg(design))
                dlg.ShowDialog(this);
        }
    }
}
