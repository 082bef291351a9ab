/*
 * Binds an order (of either of two order types) and a drawing frame to this control, then
 * refreshes the basic info display, and lets callers switch the selected product script. Both Set
 * methods share the same steps: remember the order and frame, seed the frame's attribute list from
 * the order if the frame has none, make the order's "窗号" attribute replace any the frame holds,
 * then await LoadBasicInfo. SelectByScriptId loads either caller-supplied attributes or the
 * script's order format, and only on a real script change fetches the script info and notifies the
 * registered callback.
 */
using CydeTo.DataTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using Canvas.MyDrawTools;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Canvas.UiTools
{
    public partial class OrderInfoControl : UserControl
    {
        /// <summary>
        /// 加载订单数据，设置订单数据和加载订单基本信息
        /// </summary>
        public async void SetOrder(OrderData order, MyDrawTools.Frame frame)
        {
            _currentOrder = order;
            CurrentFrame = frame;
            if (CurrentFrame != null)
            {
                // Order attributes are copied only when the frame has no list or an empty one, so
                // a frame's own attributes are kept. ToList gives the frame its own list for the
                // edits below.
                if ((CurrentFrame.OrderAttrs == null||CurrentFrame.OrderAttrs.Count==0) && order.OrderAttrs != null)
                {
                    CurrentFrame.OrderAttrs = order.OrderAttrs.ToList();
                }
            }

            if (CurrentFrame != null && CurrentFrame.OrderAttrs != null && order.OrderAttrs!=null)
            {
                // The frame always ends with the order's "窗号" entry. If the frame holds A,
                // "窗号"(old) and B, it ends as A, B, "窗号"(new) from the order.
                if (order.OrderAttrs.FirstOrDefault(o => o.label == "窗号") != null)
                {
                    CurrentFrame.OrderAttrs.RemoveAll(o => o.label == "窗号");
                    CurrentFrame.OrderAttrs.Add(order.OrderAttrs.FirstOrDefault(o => o.label == "窗号"));
                }
            }

            // Basic info loads only after the frame's attributes are settled.
            await LoadBasicInfo();
        }

        /// <summary>
        /// 加载订单数据，设置订单数据和加载订单基本信息
        /// </summary>
        public async void SetCCOrder(CCOrderData order, MyDrawTools.Frame frame)
        {
            _ccOrderData = order;
            CurrentFrame = frame;
            if (CurrentFrame != null)
            {
                if ((CurrentFrame.OrderAttrs == null || CurrentFrame.OrderAttrs.Count <= 0) && order.OrderAttrs != null)
                {
                    CurrentFrame.OrderAttrs = order.OrderAttrs.ToList();
                }
            }

            if (CurrentFrame != null && CurrentFrame.OrderAttrs != null && order.OrderAttrs != null)
            {
                if (order.OrderAttrs.FirstOrDefault(o => o.label == "窗号") != null)
                {
                    CurrentFrame.OrderAttrs.RemoveAll(o => o.label == "窗号");
                    CurrentFrame.OrderAttrs.Add(order.OrderAttrs.FirstOrDefault(o => o.label == "窗号"));
                }
            }

            await LoadBasicInfo();
        }


        public async Task SelectByScriptId(int? script_id, List<OrderAttrData> attr = null)
        {
            // A null script_id never matches and takes the else branch, where it becomes 0 for the
            // format and info lookups and -1 for LoadNullFrameDataSource.
            if (script_id != null && script_id.Equals(tlleProduct.EditValue))
            {
                if (attr != null)
                {
                    // Supplied attributes take precedence over loading the script's order format.
                    LoadNullFrameDataSource(attr, script_id ?? -1);
                }
                else
                {
                    await LoadOrderFormat(script_id.Value);
                }
            }
            else
            {
                //避免执行搜索-选中下拉框-加载工艺-搜索-加载工艺-加载脚本
                tlleProduct.EditValueChanged -= tlleProduct_EditValueChanged;
                tlleProduct.EditValue = script_id;
                tlleProduct.EditValueChanged += tlleProduct_EditValueChanged;
                if (attr != null)
                {
                    LoadNullFrameDataSource(attr, script_id ?? -1);
                }
                else
                {
                    await LoadOrderFormat(script_id ?? 0);
                }

                // The script info is refreshed only when the selection actually changes.
                _currentScriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(script_id ?? 0, false);
               
                // Listeners are told only if one is registered and _ignoreUpdate is off.
                if (_scriptInfoDataCallbackDelegate != null&&!_ignoreUpdate)
                {
                    _scriptInfoDataCallbackDelegate(_currentScriptInfoData, this.GetCompiler());
                }
            }
        }


    }
}
