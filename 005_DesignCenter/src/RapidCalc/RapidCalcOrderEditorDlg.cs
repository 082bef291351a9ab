using CydeTo.DataTools;

namespace DesignCenter.RapidCalc
{
    /// <summary>
    /// An order of a contract made from a design template by its size and count.
    /// </summary>
    public class RapidCalcOrderEditorDlg : Design.MakeupEditorDlg
    {
        public RapidCalcOrderEditorDlg(FinanceOrderGroup group) : base(group)
        {
        }

        public void SetDesignTemplate(DesignData design)
        {
            order.OrderTypeNote = OrderTypeNote.Design;
            order.script_id = design.script_id ?? 0;
            ShowOrderInfo(order);
            Text = design.name;
        }
    }
}
