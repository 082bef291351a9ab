/*
 * Manages an order group inside an MDI module. It fills the customer and end-user pickers from
 * cached basic form data and opens a design editor for a new order, feeding saved orders back
 * through UpdateAndAddImageCurrentFog. It appends orders to CurrentGroup.CCOrders, loads customer
 * brand data, and rebuilds layoutControl3 from order-format rules sorted by priority. Most methods
 * read CurrentGroup, which must be set before they run. The remaining members are small
 * lambda-style helpers that map, test or change single orders and attribute values.
 */
#region Using Directives
using CydeTo.DataTools;
using CydeTo.Localization;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CydeTo.MainFrame;
using CydeTo.Utils;
using CydeTo;
using System.Linq;
using System.Collections;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DesignCenter.Design;
#endregion

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {            
        /// <summary>
        /// Changes the attribute in place by replacing its value with the Util.ToDBC result.
        /// Nothing is returned, so callers see the change only through the same object.
        /// </summary>
        private static void ToHalfWidthAttrValue(CydeTo.DataTools.OrderAttrData o)
        {
            o.value = CydeTo.Utils.Util.ToDBC(o.value);
        }
        
        /// <summary>
        /// Null and "" both count as empty. A string of spaces counts as not empty.
        /// </summary>
        private static bool IsNotEmpty(string x)
        {
            return !string.IsNullOrEmpty(x);
        }
        
        private static bool HasText(string x)
        {
            return !string.IsNullOrEmpty(x);
        }
        
        /// <summary>
        /// Compares the privilege name to one fixed string by exact, case-sensitive equality, so
        /// any difference in spacing or arrow characters gives false.
        /// </summary>
        private static bool IsModifyDealerAction(CydeTo.DataTools.Privilege_ActionData pr)
        {
            return pr.Name == "cc合同管理--->修改经销商";
        }
        
        private void ShowModuleFromBase(bool a, object b)
        {
            base.ShowModule(a, b);
        }

        private static void ShowCustomerInfoLoadError(System.Exception ex)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.CustomerInfo), CydeTo.Program.Vendor);
        }

        /// <summary>
        /// Returns at once when the cached basic data is null, leaving both pickers untouched.
        /// </summary>
        private void BindCustomerData()
        {
            CydeTo.DataTools.OrderFormBasicData basicData;
            bool found;
            System.Collections.Generic.List<CydeTo.DataTools.CCCustomerEndUser> endUsers;
            CydeTo.DataTools.CCCustomerEndUser matched;
            System.Collections.Generic.List<CydeTo.DataTools.CCCustomerEndUser> newEndUsers;
            CydeTo.DataTools.CCCustomerEndUser endUser;
            System.Func<CydeTo.DataTools.CCCustomerEndUser, bool> matchBuyer = null;
            basicData = CydeTo.DataTools.OrderFormBasicHelper.OrderFormBasicItemDatas;
            if ((object)basicData == null)
            {
                return;
            }

            this.slueCustomer.Properties.DataSource = basicData.CustomersForOrder;
            if ((object)this.CurrentGroup != null)
            {
                if ((object)this.CurrentGroup.Customer != null)
                {
                    this.slueCustomer.EditValue = this.CurrentGroup.Customer.id;
                    // End-user matching runs only when the current user's cc_useEndUserSelect
                    // parameter is on and the group has a customer.
                    if (CydeTo.Program.CurrentUserEntity.Parameters.cc_useEndUserSelect)
                    {
                        found = false;
                        // The as-cast gives null when the picker's data source is not a list of
                        // CCCustomerEndUser, and that case falls through to building a new entry.
                        endUsers = this.sule_EndUser.Properties.DataSource as System.Collections.Generic.List<CydeTo.DataTools.CCCustomerEndUser>;
                        if ((object)endUsers != null)
                        {
                            if (endUsers.Count > 0)
                            {
                                System.Collections.Generic.List<CydeTo.DataTools.CCCustomerEndUser> list = endUsers;
                                if (matchBuyer == null)
                                {
                                    matchBuyer = new System.Func<CydeTo.DataTools.CCCustomerEndUser, bool>((CydeTo.DataTools.CCCustomerEndUser p) =>
                                        {
                                            // A match needs both name and mobile to equal the
                                            // group's buyer fields exactly. A buyer with the right
                                            // name but a different phone is not found.
                                            return p.name == this.CurrentGroup.buyer && p.mobile == this.CurrentGroup.buyer_phone;
                                        });
                                }

                                matched = System.Linq.Enumerable.FirstOrDefault<CydeTo.DataTools.CCCustomerEndUser>((System.Collections.Generic.IEnumerable<CydeTo.DataTools.CCCustomerEndUser>)list, matchBuyer);
                                if ((object)matched != null)
                                {
                                    found = true;
                                    this.sule_EndUser.EditValue = matched;
                                }
                            }
                        }

                        // When no entry matches, the data source is replaced by a one-item list
                        // built from the group's buyer name, phone and address. The picker can
                        // then show the buyer, but any earlier entries are dropped.
                        if (!found)
                        {
                            newEndUsers = new System.Collections.Generic.List<CydeTo.DataTools.CCCustomerEndUser>();
                            endUser = new CydeTo.DataTools.CCCustomerEndUser();
                            endUser.name = this.CurrentGroup.buyer;
                            endUser.mobile = this.CurrentGroup.buyer_phone;
                            endUser.address = this.CurrentGroup.buyer_address;
                            newEndUsers.Add(endUser);
                            this.sule_EndUser.Properties.DataSource = newEndUsers;
                            this.sule_EndUser.EditValue = endUser;
                        }
                    }
                }                
            }

            // This runs after the group's customer was set, so an agency user's own id wins. For
            // example, with group customer 12 and agency id 5, the picker ends on 5.
            if ((object)CydeTo.Program.CurrentUserEntity.Agency != null)
            {
                this.slueCustomer.EditValue = CydeTo.Program.CurrentUserEntity.Agency.id;
            }         
        }

        private bool HasSizeWithoutProfileSolution(CydeTo.DataTools.OrderData o)
        {
            // True when the order has no profile solution and at least one dimension is non-zero.
            // For example, Width 0 and Height 1200 with no solution gives true, while 0 by 0 gives
            // false.
            return !this.IfOrderSetProfileSolution(o) && (o.Width != 0.0 || !(o.Height == 0.0));
        }
        
        private static bool IsStatusConfirmedOrLater(CydeTo.DataTools.OrderData p)
        {
            // The status string is parsed by enum name and compared by enum value, so the result
            // depends on the declared order of OrderStatus members.
            return CydeTo.Extensions.EnumConvertorHelper.GetEnumByName<CydeTo.DataTools.OrderStatus>(p.status) >= CydeTo.DataTools.OrderStatus.Confirmed;
        }
        
        private static string GetOrderCode(CydeTo.DataTools.OrderData f)
        {
            return f.order_code;
        }
        
        private static int GetOrderId(CydeTo.DataTools.OrderData o)
        {
            return o.id;
        }
        
        private static void SetOrderConfirmed(CydeTo.DataTools.OrderData o)
        {
            // Sets the status name and its display label together so the two stay consistent.
            o.status = CydeTo.DataTools.OrderStatus.Confirmed.ToString();
            o.status_label = CydeTo.Extensions.EnumConvertorHelper.GetDescription(CydeTo.DataTools.OrderStatus.Confirmed, false);
        }

        private void OpenDesignEditorForNewOrder(DesignData design)
        {
            ModuleTagObject tag;
            System.Action<OrderData> onSaved = null;
            System.Action onShown = null;
            {
                // The module tag is keyed by group id, so group 42 gives "new_order-42".
                tag = new ModuleTagObject(string.Format("new_order-{0}", CurrentGroup.id), typeof(DesignEditorDlg));
                Program.MainWindow.ModulesNavigator.OpenModule(tag, CurrentGroup);
                DesignEditorDlg dlg = tag.Module as DesignEditorDlg;
                // If the opened module is not a DesignEditorDlg, no handlers are attached and the
                // design is never shown.
                if ((object)dlg != null)
                {
                    DesignEditorDlg saveEditor = dlg;
                    if (onSaved == null)
                    {
                        onSaved = new System.Action<OrderData>((OrderData @or) =>
                            {
                                this.UpdateAndAddImageCurrentFog(@or);
                                return;
                            });
                    }

                    // A saved order from the editor goes to UpdateAndAddImageCurrentFog on this
                    // module.
                    saveEditor.OnSaveOrderCompleted += onSaved;
                    DesignEditorDlg shownEditor = dlg;
                    if (onShown == null)
                    {
                        // The design is passed to the editor only once its shown event fires, not
                        // right after opening.
                        onShown = new System.Action(() =>
                        {
                            dlg.ShowAddOrderInfo(design);
                            return;
                        });
                    }

                    shownEditor.OnShownCompleted += onShown;
                    dlg.ClearFrameScript();
                }
            }
        }
        
        private static int GetOrderKey(CydeTo.DataTools.OrderData o)
        {
            return o.id;
        }

        /// <summary>
        /// Requires CurrentGroup and its CCOrders list to be non-null. The order is appended to the
        /// group first and then passed to AddPending.
        /// </summary>
        private void AddOrderToGroup(CydeTo.DataTools.CCOrderData r)
        {
            CurrentGroup.CCOrders.Add(r);
            AddPending(r);
        }

        private void AddNewOrderToGroup(CydeTo.DataTools.CCOrderData r)
        {
            CurrentGroup.CCOrders.Add(r);
            AddPending(r);
        }

        private void AddCreatedOrderToGroup(CydeTo.DataTools.CCOrderData r)
        {
            CurrentGroup.CCOrders.Add(r);
            AddPending(r);
        }

        private async System.Threading.Tasks.Task LoadCustomerBrands()
        {
            // Errors raised by the helper are shown as a message box with the exception text
            // appended, rather than being thrown to the awaiting caller.
            CydeTo.DataTools.CustomerPinPaiHelper helper = new CydeTo.DataTools.CustomerPinPaiHelper(false);
            helper.OnErrorOccurred += (System.Exception ex) =>
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.CustomerBrand) + ex, CydeTo.Program.Vendor);
                };
            string url = "api/Customer/GetcustomerPinPai";
            await helper.LoadData(url, true);
        }

        private async System.Threading.Tasks.Task LoadOrderFormatLayout()
        {
            // Existing controls and items are cleared before the fetch. On an empty or failed
            // result the area stays blank, and the new root group is not installed as Root.
            this.layoutControl3.Controls.Clear();
            this.layoutControl3.Clear(true, true);
            DevExpress.XtraLayout.LayoutControlGroup root = new DevExpress.XtraLayout.LayoutControlGroup();
            root.GroupBordersVisible = false;
            root.Name = "Root";
            root.TextVisible = false;
            this.layoutControlGroup6 = root;

            try
            {
                System.Collections.Generic.List<CydeTo.DataTools.OrderFormatData> formats = await CydeTo.DataTools.ScriptInfoDataHelper.GetOrderFormatByFog(false);
                // A null or empty format list returns quietly with no message.
                if (formats == null || formats.Count == 0)
                {
                    return;
                }

                // Sorts by nullable priority. Nulls come first under the default comparer, so
                // priorities 2, null, 1 become null, 1, 2.
                System.Linq.IOrderedEnumerable<CydeTo.DataTools.OrderFormatData> orderedFormats = formats.OrderBy<CydeTo.DataTools.OrderFormatData, double?>((CydeTo.DataTools.OrderFormatData s) => s.priority);
                // Layout updates are suspended while items are added and resumed after Root is
                // assigned, so the control redraws once for the whole batch.
                this.layoutControl3.SuspendLayout();
                this.layoutControl3.BeginUpdate();
                this.layoutControlGroup6.BeginInit();
                foreach (CydeTo.DataTools.OrderFormatData rule in orderedFormats)
                {
                    DevExpress.XtraLayout.LayoutControlGroup group = this.layoutControlGroup6;
                    // Each rule's item is awaited one at a time, which keeps the items in priority
                    // order.
                    DevExpress.XtraLayout.LayoutControlItem item = await this.SetLayoutControl(rule);
                    group.Add(item);
                }

                this.layoutControl3.Root = this.layoutControlGroup6;
                this.layoutControlGroup6.EndInit();
                this.layoutControl3.EndUpdate();
                this.layoutControl3.ResumeLayout();
            }
            catch (System.Exception)
            {
                // Any exception during fetch or item creation ends in this generic product-info
                // load error. The exception details are not shown.
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.ProductInfo), CydeTo.Program.Vendor);
            }
        }
    }
}
