/*
 * Lists order statuses, each with its Chinese label in a Description attribute, and the statuses
 * of orders a dealer sends.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Where an order stands; the orders store the member's name as text.
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// Values are explicit only up to Completed; the members from 录入 on are numbered
        /// implicitly.
        /// </summary>
        [Description("未发送")] not_sent = 0,
        [Description("已保存")] Saved = 1,
        [Description("已审核")] Checked = 2,
        [Description("部门审批")] DepartmentApprove = 3,
        [Description("已确认")] Confirmed = 4,
        [Description("订单已确认")] had_confirm = 5,
        [Description("已生产")] Producted = 6,
        [Description("已完成")] Completed = 7,
        /// <summary>
        /// From here each member takes the next integer: 录入 is 8, CustomerService is 11, Finish is
        /// 17 and 财务审核通过 is 32. Several members share a label, such as Completed and Finish, so a
        /// label alone does not identify one member.
        /// </summary>
        [Description("录入")] 录入,
        /// <summary>
        /// These two members carry no Description attribute.
        /// </summary>
        wulicreate468,
        wulihanghuizhizong484,
        [Description("客服审核")] CustomerService,
        [Description("审核客服")] 审核客服,
        [Description("审核业务")] 审核业务,
        [Description("财务审核")] Financial,
        [Description("已接收")] Receive,
        [Description("已出库")] OutBound,
        [Description("已完成")] Finish,
        [Description("结案")] 结案,
        [Description("新订单")] NewOrder,
        [Description("补图")] AddDrawing,
        [Description("待确认")] WaitConfirm,
        [Description("订单已确认")] OrderConfirmed,
        [Description("财务审核中")] FinancialApproving,
        [Description("财务审核通过")] FinancialApproved,
        [Description("财务审核")] FinanceCheck,
        [Description("业务审核")] Clerk,
        [Description("已接收")] Received,
        [Description("已导出")] Exported,
        [Description("客服审核")] 客服审核,
        [Description("客服已受理")] 客服已受理,
        [Description("业务已审核")] 业务已审核,
        [Description("财务审核通过")] 财务审核通过
    }

    /// <summary>
    /// Where an order that a dealer sends stands.
    /// </summary>
    public enum SenderOrderStatus
    {
        /// <summary>
        /// Explicit values 0 to 3; pending is the default for an unset field.
        /// </summary>
        [Description("待发送")] pending = 0,
        [Description("已发送")] sent = 1,
        [Description("已审核")] verify = 2,
        [Description("未通过")] not_verify = 3
    }
}
