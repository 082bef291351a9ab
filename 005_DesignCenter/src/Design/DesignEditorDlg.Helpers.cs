using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// The small selectors and sums that saving an order runs over its lists.
    /// </summary>
    public partial class DesignEditorDlg
    {
        // The privileges are matched by their names, as the privilege list shows them.
        private bool IsNotAddOrderAction(Privilege_ActionData p) { return p.Name != "订单模块--->添加订单"; }

        private bool IsNotModifyOrderAction(Privilege_ActionData p) { return p.Name != "订单模块--->修改CC订单"; }

        private bool IsQuoteAction(Privilege_ActionData p) { return p.Name != null && p.Name.Contains("报价"); }

        private bool IsModifyQuoteAction(Privilege_ActionData p) { return p.Name == "订单模块--->修改订单报价"; }

        private bool IsNonZeroMoney(OutitemMoneyData o) { return (o.money ?? 0) != 0; }

        private bool IsNonZeroEndUserMoney(OutitemMoneyEndUserData o) { return (o.money ?? 0) != 0; }

        private bool IsNonZeroCost(OutitemCostData o) { return (o.money ?? 0) != 0; }

        /// <summary>A price row typed in by hand rather than compiled from the script.</summary>
        private bool IsManualMoney(OutitemMoneyData o) { return !o.is_auto; }

        private bool IsCurrentOrder(OrderData o) { return o.id == _currentOrder.id; }

        private bool IsCurrentCCOrder(CCOrderData o) { return _ccOrderData != null && o.id == _ccOrderData.id; }

        private string GetOrderCode(OrderData o) { return o.cc_code; }

        private string GetCCOrderCode(CCOrderData o) { return o.cc_code; }

        /// <summary>The window-code attribute, the one the panel fills from the order's code.</summary>
        private bool IsCodeAttr(OrderAttrData a) { return a.label == "窗号"; }

        // A saved order's rows are posted as new rows.
        private void ResetBomId(OutitemBomData o) { o.id = 0; }

        private void ResetGlassId(OutitemGlassData o) { o.id = 0; }

        private void ResetAddonId(OutitemAddonData o) { o.id = 0; }

        private void ResetOrderAttrId(OrderAttrData a) { a.id = 0; }

        private IEnumerable<Glass> GetFrameGlasses(Frame frame) { return frame.GlassList; }

        private double GetBomCost(OutitemBomData o) { return o.cc_outitem_bom_item == null ? 0 : o.cc_outitem_bom_item.Sum(i => i.cost ?? 0); }

        private double GetBomRebate(OutitemBomData o) { return GetBomRebatesMoney(o); }

        private double GetBomRebatesMoney(OutitemBomData o) { return o.cc_outitem_bom_item == null ? 0 : o.cc_outitem_bom_item.Sum(i => i.rebate_money ?? 0); }

        private double GetGlassCost(OutitemGlassData o) { return o.cost ?? 0; }

        private double GetGlassRebate(OutitemGlassData o) { return GetGlassRebatesMoney(o); }

        private double GetGlassRebatesMoney(OutitemGlassData o) { return o.rebate_money ?? 0; }

        private double? GetGlassWeight(OutitemGlassData o) { return o.weight ?? 0; }

        private double GetAddonCost(OutitemAddonData o) { return o.cost ?? 0; }

        private double GetAddonRebate(OutitemAddonData o) { return GetAddonRebatesMoney(o); }

        private double GetAddonRebatesMoney(OutitemAddonData o) { return o.rebate_money ?? 0; }

        private double GetAddonWeight(OutitemAddonData o) { return o.weight ?? 0; }

        /// <summary>The glass panes selected on the canvas.</summary>
        private List<Glass> GetSelectedGlasses() { return m_canvas.Model.SelectedObjects.OfType<Glass>().ToList(); }

        /// <summary>A formula log is filed under the order just saved.</summary>
        private void UpdateFormulaLogOrder(CCFormulaVaildHelper.CCFormulaValidaLog log)
        {
            log.order_id = _currentOrder.id;
            log.order_code = _currentOrder.cc_code;
        }

        // The rows added by hand last time leave a changed bill of materials before they are added
        // again.
        private void RemoveFromBomList(OutitemBomData p) { _outitemBomList.Remove(p); }

        /// <summary>The tag whose note and formats the rows added by hand take.</summary>
        private static bool IsSecondaryFormulaTag(ScriptTagData t) { return t.calculation == CalculationType.次公式; }
    }
}
