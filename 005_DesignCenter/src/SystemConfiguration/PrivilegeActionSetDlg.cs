/*
 * Syncs a fixed set of privilege action names with the server, then shows which of them the
 * caller's list holds. GetPrivilege_Action stores the passed list in _privilegeActionDatas and
 * downloads the full catalogue into _allprivilegeActionDatas. It queues in
 * _addprivilegeActionDatas each hard-coded name the catalogue lacks and posts the queue back in
 * one request. It then ticks or clears each box in the checked list controls using only the passed
 * list. A failed download ends the method before any box changes, while a failed upload is ignored
 * and the boxes are still set; InitCheckAllState is called last.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using CydeTo.DataTools;
using System.Net.Http;
using CydeTo;
using CydeTo.MainFrame;
namespace DesignCenter.SystemConfiguration
{
    /// <summary>
    /// 权限分配窗体
    /// </summary>
    public partial class PrivilegeActionSetDlg : MdiBaseModule
    {
        /// <summary>
        /// pria must not be null: it is only stored at first, but every SetItemChecked call below
        /// runs Any on it, which throws on null. The method awaits two HTTP calls. When it starts
        /// on the WinForms UI thread, those awaits resume there, so the control updates below run
        /// on that thread. A failed download reaches the caller only through the returned Task, so
        /// the Task has to be awaited or observed.
        /// </summary>
        private async Task GetPrivilege_Action(List<Privilege_ActionData> pria)
        {
            // Stored before any network call, so the field holds the new list even if the download
            // below throws and the method ends early.
            _privilegeActionDatas = pria;
            // A new client is taken for each request and disposed when its block ends. The paths
            // passed to it are relative, so they resolve only if the client returned by
            // MyHttpClient carries a base address.
            using (HttpClient client = MyHttpClient.GetHttpClient(""))
            {
                HttpResponseMessage response = await client.GetAsync("api/Role/GetPrivilegeAction");
                // A non-success status throws HttpRequestException here. It is not caught in this
                // method, so neither the name registration nor any check-box step runs, and the
                // caller's awaited Task faults.
                response.EnsureSuccessStatusCode();
                // Replaces the catalogue field with the deserialized response body. Every block
                // below compares names against this list and nothing else.
                _allprivilegeActionDatas = await response.Content.ReadAsAsync<List<Privilege_ActionData>>();
            }

            // Each block below follows one pattern. All returns true only when no catalogue entry
            // has exactly this Name, so a missing name is queued once per call. The == comparison
            // is exact, so a server entry "cc订单列表--->导出excel" would not match the "导出Excel" check,
            // and a new entry would be queued. An empty catalogue makes All true for every name,
            // so every block queues its entry.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->添加订单"))
            {
                // New entries go out with ID -1 and Priority 414, the same two values used by
                // every block in this method; only Name differs from one block to the next.
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->添加订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->删除"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->删除", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->业务审核"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->业务审核", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->客服审核"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->客服审核", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->财务审核"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->财务审核", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->反审核"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->反审核", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->正在生产"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->正在生产", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->完成生产"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->完成生产", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->发货"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->发货", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->导出Excel"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->导出Excel", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc订单列表--->导出CAD"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc订单列表--->导出CAD", Priority = 414 });
            }
            // The "cc材料参数" names are queued in an order that differs from the clbc_material boxes
            // further down. "锁具方案" is queued before "打孔设置" here, but its box is index 12, after
            // "打孔设置" at 10. Adding a name means editing both places and matching the control's
            // item position, not this list's position.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->型材方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->型材方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->配件方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->配件方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->玻璃方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->玻璃方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->胶条方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->胶条方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->格条方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->格条方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->勾企方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->勾企方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->平开设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->平开设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->颜色设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->颜色设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->排水孔设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->排水孔设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->产品、系列方案绑定"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->产品、系列方案绑定", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->锁具方案"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->锁具方案", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->打孔设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->打孔设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->设备对接"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->设备对接", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->推拉设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->推拉设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc材料参数--->安装间隙设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc材料参数--->安装间隙设置", Priority = 414 });
            }
            // In the "功能模块" group, "cc订单列表" is checked here before "cc合同管理". clbc_gongneng
            // reverses them: "cc合同管理" is at index 6 and "cc订单列表" at index 7.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->客户资料"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->客户资料", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->公式管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->公式管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->仓库管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->仓库管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc材料参数"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc材料参数", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc窗型图库"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc窗型图库", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc意向订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc意向订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc订单列表"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc订单列表", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc合同管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc合同管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->系统设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->系统设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->经销商审核"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->经销商审核", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->型材优化"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->型材优化", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->生产管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->生产管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->cc材料单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->cc材料单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->财务管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->财务管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "功能模块--->余料仓库"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "功能模块--->余料仓库", Priority = 414 });
            }
            // The "系统设置模块" names feed clbc_sys, whose indices 0 to 6 follow this same order.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->修改密码"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->修改密码", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->参数设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->参数设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->公司信息"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->公司信息", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->用户权限"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->用户权限", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->经销商帐号管理"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->经销商帐号管理", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->操作日志"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->操作日志", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "系统设置模块--->标记设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "系统设置模块--->标记设置", Priority = 414 });
            }
            // All "cc合同管理" names are registered whatever the user's parameters, including "合同标记"
            // and "查看标记过的合同". Their boxes, however, are set only when cc_vipCustomer equals 8.
            // Here "查看产品成本" is queued before "删除", the reverse of their box indices 2 and 1 in
            // clbc_fog.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->添加合同"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->添加合同", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->查看产品成本"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->查看产品成本", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->删除"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->删除", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->合同标记"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->合同标记", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->查看标记过的合同"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->查看标记过的合同", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->查看报价"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->查看报价", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->修改经销商"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->修改经销商", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->导出Excel"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->导出Excel", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->导出CAD"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->导出CAD", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc合同管理--->合同折扣调整"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc合同管理--->合同折扣调整", Priority = 414 });
            }
            // The "cc意向订单" names map one to one onto clbc_pendingorder indices 0 to 5, in this
            // same order.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->添加意向单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->添加意向单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->修改意向单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->修改意向单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->删除"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->删除", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->批量下单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->批量下单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->审核图纸"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->审核图纸", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc意向订单--->审核报价"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc意向订单--->审核报价", Priority = 414 });
            }
            // The "cc窗型图案" group has two names, and they drive clbc_lib indices 0 and 1. The
            // module entry "功能模块--->cc窗型图库" is registered separately above under a different name.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc窗型图案--->添加模版"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc窗型图案--->添加模版", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc窗型图案--->删除模版"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc窗型图案--->删除模版", Priority = 414 });
            }
            // "订单模块" names are registered on every call, including "分单" in tenth place among them.
            // Its box, though, is index 16 of clbc_mainorder and is set only when
            // cc_enableAssignOrder is true.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->查看订单成本"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->查看订单成本", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->只能查看自己下的订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->只能查看自己下的订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->添加订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->添加订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->修改CC订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->修改CC订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->删除订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->删除订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->查看自己负责客户订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->查看自己负责客户订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->查看门的订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->查看门的订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->查看窗的订单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->查看窗的订单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->修改订单报价"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->修改订单报价", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->分单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->分单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->禁用查看材料清单"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->禁用查看材料清单", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->禁用手柄设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->禁用手柄设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->禁用锁具设置"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->禁用锁具设置", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->下单时禁止更改产品"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->下单时禁止更改产品", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->报价项仅允许修改折扣"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->报价项仅允许修改折扣", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->修改交货日期"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->修改交货日期", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "订单模块--->锁定"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "订单模块--->锁定", Priority = 414 });
            }
            // "公式模块" names pair with clbc_gongshi indices 0 and 1, in this order.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "公式模块--->删除公式"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "公式模块--->删除公式", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "公式模块--->编辑公式"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "公式模块--->编辑公式", Priority = 414 });
            }
            // "经销商模块" names pair with clbc_agent indices 0 to 3, in this order. "经销商模块--->修改经销商"
            // is a different name from "cc合同管理--->修改经销商", so each is checked and registered on its
            // own.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "经销商模块--->添加经销商"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "经销商模块--->添加经销商", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "经销商模块--->修改经销商"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "经销商模块--->修改经销商", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "经销商模块--->删除经销商"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "经销商模块--->删除经销商", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "经销商模块--->查看自己负责客户"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "经销商模块--->查看自己负责客户", Priority = 414 });
            }
            // "cc报表" names pair with clbc_report indices 0 to 5, in this order.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->报表设计"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->报表设计", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->报表移除"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->报表移除", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->增加报表"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->增加报表", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->重命名"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->重命名", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->报表共享"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->报表共享", Priority = 414 });
            }
            if (_allprivilegeActionDatas.All(pri => pri.Name != "cc报表--->报表复制"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "cc报表--->报表复制", Priority = 414 });
            }
            // This is the last name queued. The field is not emptied at the start of the method,
            // so after this block it holds this call's entries plus any an earlier call queued but
            // did not clear.
            if (_allprivilegeActionDatas.All(pri => pri.Name != "余料仓库--->申请余料入库"))
            {
                _addprivilegeActionDatas.Add(new Privilege_ActionData { ID = -1, Name = "余料仓库--->申请余料入库", Priority = 414 });
            }
            // Nothing is sent when every name already exists, so a fully registered catalogue
            // costs only the one GET per call. For example, if only "余料仓库--->申请余料入库" is absent,
            // the list holds one entry and a single POST carries it.
            if (_addprivilegeActionDatas.Any())
            {
                // Any exception from the upload, including a non-success status, is caught and
                // dropped. The check-box steps below therefore run whatever the server answers,
                // and no error reaches the caller from this part.
                try
                {
                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        // All queued entries travel in one JSON body. The catalogue field is not
                        // updated with them, so _allprivilegeActionDatas still holds the list as
                        // downloaded.
                        HttpResponseMessage response = await client.PostAsJsonAsync("api/Role/PostPrivilegeAction", _addprivilegeActionDatas);
                        // On a non-success status this throws into the empty catch, skipping the
                        // Clear below.
                        response.EnsureSuccessStatusCode();
                        // Reached only after a success status. On any failure the queued entries
                        // stay in the field and go out again with the next call's upload.
                        _addprivilegeActionDatas.Clear();
                    }
                }
                catch (Exception)
                {
                }
            }
            // From here on, box states come only from pria, not from the catalogue or the upload
            // result. Each call passes true when any entry's Name matches exactly, and false
            // otherwise, so a box whose name is absent is cleared rather than left as it was. The
            // first argument is the item's position in clbc_order, so the control's items must
            // stay in this order.
            clbc_order.SetItemChecked(0, pria.Any(pri => pri.Name == "cc订单列表--->添加订单"));
            clbc_order.SetItemChecked(1, pria.Any(pri => pri.Name == "cc订单列表--->删除"));
            clbc_order.SetItemChecked(2, pria.Any(pri => pri.Name == "cc订单列表--->业务审核"));
            clbc_order.SetItemChecked(3, pria.Any(pri => pri.Name == "cc订单列表--->客服审核"));
            clbc_order.SetItemChecked(4, pria.Any(pri => pri.Name == "cc订单列表--->财务审核"));
            clbc_order.SetItemChecked(5, pria.Any(pri => pri.Name == "cc订单列表--->反审核"));
            clbc_order.SetItemChecked(6, pria.Any(pri => pri.Name == "cc订单列表--->正在生产"));
            clbc_order.SetItemChecked(7, pria.Any(pri => pri.Name == "cc订单列表--->完成生产"));
            clbc_order.SetItemChecked(8, pria.Any(pri => pri.Name == "cc订单列表--->发货"));
            clbc_order.SetItemChecked(9, pria.Any(pri => pri.Name == "cc订单列表--->导出Excel"));
            clbc_order.SetItemChecked(10, pria.Any(pri => pri.Name == "cc订单列表--->导出CAD"));
            // Material indices follow the control's item order, not the registration order above:
            // 9 is "产品、系列方案绑定", 10 is "打孔设置", 11 is "设备对接" and 12 is "锁具方案". Moving a block in the
            // registration list does not change these positions.
            clbc_material.SetItemChecked(0, pria.Any(pri => pri.Name == "cc材料参数--->型材方案"));
            clbc_material.SetItemChecked(1, pria.Any(pri => pri.Name == "cc材料参数--->配件方案"));
            clbc_material.SetItemChecked(2, pria.Any(pri => pri.Name == "cc材料参数--->玻璃方案"));
            clbc_material.SetItemChecked(3, pria.Any(pri => pri.Name == "cc材料参数--->胶条方案"));
            clbc_material.SetItemChecked(4, pria.Any(pri => pri.Name == "cc材料参数--->格条方案"));
            clbc_material.SetItemChecked(5, pria.Any(pri => pri.Name == "cc材料参数--->勾企方案"));
            clbc_material.SetItemChecked(6, pria.Any(pri => pri.Name == "cc材料参数--->平开设置"));
            clbc_material.SetItemChecked(7, pria.Any(pri => pri.Name == "cc材料参数--->颜色设置"));
            clbc_material.SetItemChecked(8, pria.Any(pri => pri.Name == "cc材料参数--->排水孔设置"));
            clbc_material.SetItemChecked(9, pria.Any(pri => pri.Name == "cc材料参数--->产品、系列方案绑定"));
            clbc_material.SetItemChecked(10, pria.Any(pri => pri.Name == "cc材料参数--->打孔设置"));
            clbc_material.SetItemChecked(11, pria.Any(pri => pri.Name == "cc材料参数--->设备对接"));
            clbc_material.SetItemChecked(12, pria.Any(pri => pri.Name == "cc材料参数--->锁具方案"));
            clbc_material.SetItemChecked(13, pria.Any(pri => pri.Name == "cc材料参数--->推拉设置"));
            clbc_material.SetItemChecked(14, pria.Any(pri => pri.Name == "cc材料参数--->安装间隙设置"));
            // Each index must match the item at that place in clbc_gongneng, or the wrong box is
            // ticked. Here index 6 is "cc合同管理" and index 7 is "cc订单列表".
            clbc_gongneng.SetItemChecked(0, pria.Any(pri => pri.Name == "功能模块--->客户资料"));
            clbc_gongneng.SetItemChecked(1, pria.Any(pri => pri.Name == "功能模块--->公式管理"));
            clbc_gongneng.SetItemChecked(2, pria.Any(pri => pri.Name == "功能模块--->仓库管理"));
            clbc_gongneng.SetItemChecked(3, pria.Any(pri => pri.Name == "功能模块--->cc材料参数"));
            clbc_gongneng.SetItemChecked(4, pria.Any(pri => pri.Name == "功能模块--->cc窗型图库"));
            clbc_gongneng.SetItemChecked(5, pria.Any(pri => pri.Name == "功能模块--->cc意向订单"));
            clbc_gongneng.SetItemChecked(6, pria.Any(pri => pri.Name == "功能模块--->cc合同管理"));
            clbc_gongneng.SetItemChecked(7, pria.Any(pri => pri.Name == "功能模块--->cc订单列表"));
            clbc_gongneng.SetItemChecked(8, pria.Any(pri => pri.Name == "功能模块--->系统设置"));
            clbc_gongneng.SetItemChecked(9, pria.Any(pri => pri.Name == "功能模块--->经销商审核"));
            clbc_gongneng.SetItemChecked(10, pria.Any(pri => pri.Name == "功能模块--->型材优化"));
            clbc_gongneng.SetItemChecked(11, pria.Any(pri => pri.Name == "功能模块--->生产管理"));
            clbc_gongneng.SetItemChecked(12, pria.Any(pri => pri.Name == "功能模块--->cc材料单"));
            clbc_gongneng.SetItemChecked(13, pria.Any(pri => pri.Name == "功能模块--->财务管理"));
            clbc_gongneng.SetItemChecked(14, pria.Any(pri => pri.Name == "功能模块--->余料仓库"));
            // For example, if pria holds only "系统设置模块--->修改密码", index 0 is ticked and indices 1 to
            // 6 are cleared.
            clbc_sys.SetItemChecked(0, pria.Any(pri => pri.Name == "系统设置模块--->修改密码"));
            clbc_sys.SetItemChecked(1, pria.Any(pri => pri.Name == "系统设置模块--->参数设置"));
            clbc_sys.SetItemChecked(2, pria.Any(pri => pri.Name == "系统设置模块--->公司信息"));
            clbc_sys.SetItemChecked(3, pria.Any(pri => pri.Name == "系统设置模块--->用户权限"));
            clbc_sys.SetItemChecked(4, pria.Any(pri => pri.Name == "系统设置模块--->经销商帐号管理"));
            clbc_sys.SetItemChecked(5, pria.Any(pri => pri.Name == "系统设置模块--->操作日志"));
            clbc_sys.SetItemChecked(6, pria.Any(pri => pri.Name == "系统设置模块--->标记设置"));
            // In clbc_fog, "删除" is index 1 and "查看产品成本" is index 2. Names carry their group
            // prefix, so "cc合同管理--->删除" does not match "cc意向订单--->删除" or "cc订单列表--->删除" in pria.
            clbc_fog.SetItemChecked(0, pria.Any(pri => pri.Name == "cc合同管理--->添加合同"));
            clbc_fog.SetItemChecked(1, pria.Any(pri => pri.Name == "cc合同管理--->删除"));
            clbc_fog.SetItemChecked(2, pria.Any(pri => pri.Name == "cc合同管理--->查看产品成本"));
            clbc_fog.SetItemChecked(3, pria.Any(pri => pri.Name == "cc合同管理--->查看报价"));
            clbc_fog.SetItemChecked(4, pria.Any(pri => pri.Name == "cc合同管理--->修改经销商"));
            clbc_fog.SetItemChecked(5, pria.Any(pri => pri.Name == "cc合同管理--->导出Excel"));
            clbc_fog.SetItemChecked(6, pria.Any(pri => pri.Name == "cc合同管理--->导出CAD"));
            clbc_fog.SetItemChecked(7, pria.Any(pri => pri.Name == "cc合同管理--->合同折扣调整"));
            // Indices 8 and 9 are set only when the current user's cc_vipCustomer parameter equals
            // 8. For any other value those two boxes are not touched and keep the state they had
            // before this call.
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
            {
                clbc_fog.SetItemChecked(8, pria.Any(pri => pri.Name == "cc合同管理--->合同标记"));
                clbc_fog.SetItemChecked(9, pria.Any(pri => pri.Name == "cc合同管理--->查看标记过的合同"));
            }
            // clbc_pendingorder indices 0 to 5 follow the registration order of the "cc意向订单"
            // names. "cc意向订单--->删除" matches only entries with that exact prefix.
            clbc_pendingorder.SetItemChecked(0, pria.Any(pri => pri.Name == "cc意向订单--->添加意向单"));
            clbc_pendingorder.SetItemChecked(1, pria.Any(pri => pri.Name == "cc意向订单--->修改意向单"));
            clbc_pendingorder.SetItemChecked(2, pria.Any(pri => pri.Name == "cc意向订单--->删除"));
            clbc_pendingorder.SetItemChecked(3, pria.Any(pri => pri.Name == "cc意向订单--->批量下单"));
            clbc_pendingorder.SetItemChecked(4, pria.Any(pri => pri.Name == "cc意向订单--->审核图纸"));
            clbc_pendingorder.SetItemChecked(5, pria.Any(pri => pri.Name == "cc意向订单--->审核报价"));
            // clbc_lib has two positions, and both are set on every call from the two "cc窗型图案"
            // names.
            clbc_lib.SetItemChecked(0, pria.Any(pri => pri.Name == "cc窗型图案--->添加模版"));
            clbc_lib.SetItemChecked(1, pria.Any(pri => pri.Name == "cc窗型图案--->删除模版"));
            // clbc_mainorder indices 0 to 15 are set on every call. "分单" is not among them, and
            // the indices from 9 on sit one lower than the registration position of their names.
            clbc_mainorder.SetItemChecked(0, pria.Any(pri => pri.Name == "订单模块--->查看订单成本"));
            clbc_mainorder.SetItemChecked(1, pria.Any(pri => pri.Name == "订单模块--->只能查看自己下的订单"));
            clbc_mainorder.SetItemChecked(2, pria.Any(pri => pri.Name == "订单模块--->添加订单"));
            clbc_mainorder.SetItemChecked(3, pria.Any(pri => pri.Name == "订单模块--->修改CC订单"));
            clbc_mainorder.SetItemChecked(4, pria.Any(pri => pri.Name == "订单模块--->删除订单"));
            clbc_mainorder.SetItemChecked(5, pria.Any(pri => pri.Name == "订单模块--->查看自己负责客户订单"));
            clbc_mainorder.SetItemChecked(6, pria.Any(pri => pri.Name == "订单模块--->查看门的订单"));
            clbc_mainorder.SetItemChecked(7, pria.Any(pri => pri.Name == "订单模块--->查看窗的订单"));
            clbc_mainorder.SetItemChecked(8, pria.Any(pri => pri.Name == "订单模块--->修改订单报价"));
            clbc_mainorder.SetItemChecked(9, pria.Any(pri => pri.Name == "订单模块--->禁用查看材料清单"));
            clbc_mainorder.SetItemChecked(10, pria.Any(pri => pri.Name == "订单模块--->禁用手柄设置"));
            clbc_mainorder.SetItemChecked(11, pria.Any(pri => pri.Name == "订单模块--->禁用锁具设置"));
            clbc_mainorder.SetItemChecked(12, pria.Any(pri => pri.Name == "订单模块--->下单时禁止更改产品"));
            clbc_mainorder.SetItemChecked(13, pria.Any(pri => pri.Name == "订单模块--->报价项仅允许修改折扣"));
            clbc_mainorder.SetItemChecked(14, pria.Any(pri => pri.Name == "订单模块--->修改交货日期"));
            clbc_mainorder.SetItemChecked(15, pria.Any(pri => pri.Name == "订单模块--->锁定"));
            // Index 16 is set only when cc_enableAssignOrder is true; otherwise it keeps its
            // previous state. For example, a pria containing "订单模块--->分单" changes nothing at index
            // 16 while the parameter is false.
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_enableAssignOrder == true)
            {
                clbc_mainorder.SetItemChecked(16, pria.Any(pri => pri.Name == "订单模块--->分单"));
            }
            // Both formula boxes are set on every call, and each is cleared when its name is
            // missing from pria.
            clbc_gongshi.SetItemChecked(0, pria.Any(pri => pri.Name == "公式模块--->删除公式"));
            clbc_gongshi.SetItemChecked(1, pria.Any(pri => pri.Name == "公式模块--->编辑公式"));
            // clbc_agent indices 0 to 3 take the four "经销商模块" names in registration order.
            clbc_agent.SetItemChecked(0, pria.Any(pri => pri.Name == "经销商模块--->添加经销商"));
            clbc_agent.SetItemChecked(1, pria.Any(pri => pri.Name == "经销商模块--->修改经销商"));
            clbc_agent.SetItemChecked(2, pria.Any(pri => pri.Name == "经销商模块--->删除经销商"));
            clbc_agent.SetItemChecked(3, pria.Any(pri => pri.Name == "经销商模块--->查看自己负责客户"));
            // clbc_report indices 0 to 5 take the six "cc报表" names in registration order.
            clbc_report.SetItemChecked(0, pria.Any(pri => pri.Name == "cc报表--->报表设计"));
            clbc_report.SetItemChecked(1, pria.Any(pri => pri.Name == "cc报表--->报表移除"));
            clbc_report.SetItemChecked(2, pria.Any(pri => pri.Name == "cc报表--->增加报表"));
            clbc_report.SetItemChecked(3, pria.Any(pri => pri.Name == "cc报表--->重命名"));
            clbc_report.SetItemChecked(4, pria.Any(pri => pri.Name == "cc报表--->报表共享"));
            clbc_report.SetItemChecked(5, pria.Any(pri => pri.Name == "cc报表--->报表复制"));
            // clbc_WarehoseRemain is set at index 0 only, from the single "余料仓库" name.
            clbc_WarehoseRemain.SetItemChecked(0, pria.Any(pri => pri.Name == "余料仓库--->申请余料入库"));
            // Called once, after every box above has been set for this list. It is not reached if
            // the download fails, because that exception leaves the method earlier.
            InitCheckAllState();
        }
    }
}
