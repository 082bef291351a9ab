/*
 * Copies report definitions and handles other actions on the report wizard's navigation list. The
 * two clone methods and the copy handler share one flow: find the selected report from
 * MouseClickItem or _lastSelectedBarItem, ask for confirmation, POST a new ReportData built from
 * it, and append the record the server returns to ReportDataHelper.Reports. In those three methods
 * the wait indicator is stopped on both the success path and the catch path. The file also
 * renumbers order_index after a grid sort, renames a report's group through the API, fills the
 * customer brand tree, and opens the report-creation module for the current tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using CydeTo.MainFrame;
using Newtonsoft.Json.Linq;
using CydeTo.DataTools;
using XWidgets;

namespace CydeTo.Report
{
    public partial class ReportWizard : MdiBaseModule
    {

        /// <summary>
        /// Clones the selected report into the "pendingOrder" category, unless the local cache
        /// already holds a matching entry for that category.
        /// </summary>
        private async void CloneToPendingOrder()
        {
            // MouseClickItem takes precedence over _lastSelectedBarItem. If MouseClickItem is set
            // but its Tag is not a ReportData, report is null and _lastSelectedBarItem is not
            // tried.
            var report = this.MouseClickItem != null ? (this.MouseClickItem.Tag as ReportData) : ((this._lastSelectedBarItem != null) ? this._lastSelectedBarItem.Tag as ReportData : null);
            if (report == null) return;
            if (XtraMessageBox.Show(string.Format(Localization.MessageInfo.ShareConfirm, 
                report.name, Localization.CommonWords.PendingOrder), Program.Vendor,
                 MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            try
            {
                // A duplicate is any cached report with the same name, file_url and is_designable
                // under the target tag. Roles and reset_count_mode are not compared, so a report
                // that differs only in roles still counts as already existing. The check reads the
                // local cache only.
                var exists = ReportDataHelper.Reports.FirstOrDefault(
                r => r.name == report.name
                && r.file_url == report.file_url
                && r.tag == "pendingOrder"
                && r.is_designable == report.is_designable
                );
                if (exists != null)
                {
                    XtraMessageBox.Show(string.Format(Localization.MessageInfo.AlreadyExistsReport, Localization.CommonWords.PendingOrder), Program.Vendor);
                    return;
                }

                // The wait indicator starts only after the duplicate check, so returning early on
                // a duplicate leaves nothing to stop.
                WaitHelper.StartWaiting(this);

                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // The new record carries over the source's name, file, count mode,
                    // designability and roles. It resets print_count to 0, fixes order_index at
                    // 100, and stamps the local time and the current username. No id is set here.
                    var postReport = new ReportData()
                    {
                        name = report.name,
                        file_url = report.file_url,
                        reset_count_mode = report.reset_count_mode,
                        print_count = 0,
                        tag = "pendingOrder",
                        order_index = 100,
                        is_designable = report.is_designable,
                        create_time = DateTime.Now,
                        roles = report.roles,
                        create_user = Program.CurrentUserEntity.User.username
                    };

                    var response = await httpClient.PostAsJsonAsync("api/CCReport/Postcc_report/{0}", postReport);
                    // Any non-success status throws here and jumps to the catch block, so nothing
                    // is added to the cache.
                    response.EnsureSuccessStatusCode();

                    var data = await response.Content.ReadAsAsync<ReportData>();

                    // The server's returned record is cached, not postReport. No nav bar item is
                    // added because the clone goes to a different category than the one displayed.
                    ReportDataHelper.Reports.Add(data);
                }

                WaitHelper.StopWaiting();

                XAlertControl.Alert(null, string.Format(Localization.MessageInfo.SuccessInfo,Localization.CommonWords.Clone), Program.Vendor, XWidgets.XAlertPos.ScreenCenter);
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                MessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Clone) + ex.Message);
            }            
        }
        /// <summary>
        /// Same flow as CloneToPendingOrder, with the target tag "order" and the Order wording in
        /// the prompts.
        /// </summary>
        private async void CloneToOrder()
        {
            var report = this.MouseClickItem != null ? (this.MouseClickItem.Tag as ReportData) : ((this._lastSelectedBarItem != null) ? this._lastSelectedBarItem.Tag as ReportData : null);
            if (report == null) return;
            if (XtraMessageBox.Show(string.Format(Localization.MessageInfo.ShareConfirm, report.name,Localization.CommonWords.Order),
                Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            try
            {
                var exists = ReportDataHelper.Reports.FirstOrDefault(
                r => r.name == report.name
                && r.file_url == report.file_url
                && r.tag == "order"
                && r.is_designable == report.is_designable
                );
                if (exists != null)
                {
                    XtraMessageBox.Show(string.Format(Localization.MessageInfo.AlreadyExistsReport, Localization.CommonWords.Order),Program.Vendor);
                    return;
                }

                WaitHelper.StartWaiting(this);

                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var postReport = new ReportData()
                    {
                        name = report.name,
                        file_url = report.file_url,
                        reset_count_mode = report.reset_count_mode,
                        print_count = 0,
                        tag = "order",
                        order_index = 100,
                        is_designable = report.is_designable,
                        create_time = DateTime.Now,
                        roles = report.roles,
                        create_user = Program.CurrentUserEntity.User.username
                    };

                    var response = await httpClient.PostAsJsonAsync("api/CCReport/Postcc_report/{0}", postReport);
                    response.EnsureSuccessStatusCode();

                    var data = await response.Content.ReadAsAsync<ReportData>();

                    ReportDataHelper.Reports.Add(data);
                }

                WaitHelper.StopWaiting();

                XAlertControl.Alert(null, string.Format(Localization.MessageInfo.SuccessInfo, Localization.CommonWords.Clone), Program.Vendor, XWidgets.XAlertPos.ScreenCenter);
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                MessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Clone) + ex.Message);
            }          
        }

        /// <summary>
        /// Duplicates the selected report within the current category (this.reportTag). It does no
        /// duplicate check, appends "_副本" to the name, posts to the Postcc_reportWidthCopy
        /// endpoint, and shows the new record in nbgReports.
        /// </summary>
        private async void nbiCopy_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            var report = this.MouseClickItem != null ? (this.MouseClickItem.Tag as ReportData) : ((this._lastSelectedBarItem != null) ? this._lastSelectedBarItem.Tag as ReportData : null);
            if (report == null) return;
            if (XtraMessageBox.Show(string.Format(Localization.MessageInfo.CopyConfirm, report.name),Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            try
            {
                WaitHelper.StartWaiting(this);

                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var postReport = new ReportData()
                    {
                        name = report.name + "_副本",
                        file_url = report.file_url,
                        reset_count_mode = report.reset_count_mode,
                        print_count = 0,
                        tag = this.reportTag,
                        order_index = 100,
                        is_designable = report.is_designable,
                        create_time = DateTime.Now,
                        roles = report.roles,
                        create_user = Program.CurrentUserEntity.User.username
                    };

                    var response = await httpClient.PostAsJsonAsync("api/CCReport/Postcc_reportWidthCopy/{0}", postReport);
                    response.EnsureSuccessStatusCode();

                    var data = await response.Content.ReadAsAsync<ReportData>();

                    ReportDataHelper.Reports.Add(data);

                    // The returned record is added to the visible group as well as the cache, so
                    // the copy appears in the list without reloading.
                    this.AddNavBarItem(this.nbgReports, null, data);
                }

                WaitHelper.StopWaiting();

                XAlertControl.Alert(null, string.Format(Localization.MessageInfo.SuccessInfo, Localization.CommonWords.Coppy), Program.Vendor, XWidgets.XAlertPos.ScreenCenter);
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                MessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Coppy) + ex.Message);
            }        
                      
        }

        /// <summary>
        /// Renumbers order_index in _currentReportSource to match the current display order of
        /// nbgReports. The new values are only set in memory here and are not sent to the server.
        /// </summary>
        private void grCustomerDefined_SortChanged(object sender, CommonGridSortChangedEventArgs e)
        {
            List<int> ids = new List<int>();

            // Collects report ids in link order. Links whose item Tag is not a ReportData are
            // skipped.
            this.nbgReports.ItemLinks.ForEach(n =>
               {

                   ReportData r = (n.Item as NavBarItem).Tag as ReportData;
                   if (r != null)
                       ids.Add(r.id);
               });


            // Example: links with ids [7, 5, 9], where 5 is not in _currentReportSource, give 7
            // the index 0 and 9 the index 1. idx advances only when a match is found, so unmatched
            // ids leave no gaps.
            int idx = 0;
            ids.ForEach(id =>
                {
                    ReportData r = this._currentReportSource.FirstOrDefault(x => x.id == id);
                    if (r == null)
                        return;
                    r.order_index = idx++;
                });


        }

        /// <summary>
        /// Prompts for a new group name for the report under MouseClickItem, with no fallback to
        /// the last selected item. It sends the name to the server and then rebuilds the report
        /// links.
        /// </summary>
        private async void editGroup()
        {
            ReportData report = this.MouseClickItem.Tag as ReportData;
            using (XInputBox iBox = new XInputBox("组名", report.group_name, "组名", null))
            {

                if (iBox.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        WaitHelper.StartWaiting(this);
                        string group = iBox.GetInputText();
                        // The group name is escaped so that characters such as spaces or "&" stay
                        // inside the query parameter. A null input is sent as an empty string,
                        // because Uri.EscapeDataString rejects null.
                        await MyHttpClient.GetAsyncData2<string>(string.Format("api/CCReport/SetGroupName?id={0}&groupname={1}", report.id, Uri.EscapeDataString(group ?? string.Empty)));
                        // The local value is updated on _selectReportData, not on report, and only
                        // after the server call succeeds. InitReportLinks runs afterwards, so it
                        // sees the new name.
                        this._selectReportData.group_name = group;
                        InitReportLinks();
                        WaitHelper.StopWaiting();
                    }
                    catch (Exception)
                    {
                        WaitHelper.StopWaiting();
                        XtraMessageBox.Show(Localization.MessageInfo.SaveInfoError, Program.Vendor);
                    }
                }
            }

        }

        /// <summary>
        /// Loads customer brands and rebuilds treeList1 from them. It returns true once LoadData
        /// finishes. Load errors are reported through the OnErrorOccurred message box rather than
        /// through the return value.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> LoadCustomerGoodPinPai(bool forceLoad)
        {
            CustomerPinPaiHelper pinpaiData = new CustomerPinPaiHelper(false);
            // Both handlers are attached before LoadData is awaited, so events raised during the
            // load are not missed.
            pinpaiData.OnErrorOccurred += new Action<Exception>(a =>
            {
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.LoadDataError,
                       Localization.CommonWords.CustomerBrand,
                       a.Message), Program.Vendor,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
            pinpaiData.OnLoadDataCompleted += new Action(() =>
            {
                // Root tracking and the tree are cleared first, so repeated loads replace the
                // nodes instead of adding to them.
                this._pinpaiRootNodes.Clear();
                this.treeList1.Nodes.Clear();


                List<NtTreeListNode> tlNodes = new List<NtTreeListNode>();

                // One tree node is built per brand record, filling the id, agency id, name and
                // parent id columns.
                foreach (var de in pinpaiData.CustomerPinPaiData)
                {
                    NtTreeListNode node = new NtTreeListNode();
                    node.SetValue(tlcId, de.id);
                    node.SetValue(tlcAgencyId, (int)de.agency_id);
                    node.SetValue(tlcName, de.name);
                    node.SetValue(tlcParentId, de.parent_id);


                    tlNodes.Add(node);

                }

                this.treeList1.Nodes.AddRange(tlNodes.ToArray());

                // Roots are chosen after AddRange, so ParentNode reflects where the nodes sit in
                // treeList1.
                foreach (var node in tlNodes.FindAll(n => n.ParentNode == null))
                {
                    this._pinpaiRootNodes.Add(node);
                }

                this.treeList1.ExpandAll();

                // With no brand roots, for example when the data is empty, a placeholder node
                // "默认品牌" is shown. It is not added to _pinpaiRootNodes.
                if (this._pinpaiRootNodes.Count == 0)
                {
                    NtTreeListNode node = new NtTreeListNode();
                    node.SetValue(this.tlcName, "默认品牌");
                    this.treeList1.Nodes.Add(node);
                }
                // This checks _rootNodes, a separate collection that this handler does not clear.
                // A placeholder goods-type node is added whenever _rootNodes is empty.
                if (this._rootNodes.Count == 0)
                {
                    NtGoodsTypeTreeListNode node = new NtGoodsTypeTreeListNode();
                    node.SetValue(this.treeListColumn1, "默认类型");
                    this.treeList1.Nodes.Add(node);
                }

            });

            string url = "api/Customer/GetcustomerPinPai";
            // For a user tied to an agency, the request is limited to that agency's id. Otherwise
            // the unfiltered URL is used.
            if (Program.CurrentUserEntity.Agency != null)
            {
                url = string.Format("api/Customer/GetcustomerPinPai?agencyId={0}", Program.CurrentUserEntity.Agency.id);
            }

            // forceLoad is passed through to the helper unchanged.
            await pinpaiData.LoadData(url, forceLoad);

            return true;

        }

        /// <summary>
        /// Opens MallReportMain for the current reportTag through the module navigator. If the
        /// opened module is a MallReportMain, reportTag is also passed to it with SetData.
        /// </summary>
        private async void nbiAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            WaitHelper.StartWaiting(this);
            ModuleTagObject mod = new ModuleTagObject(this.reportTag, typeof(MallReportMain));
            Program.ModulesNavigator.OpenModule(mod, "");
            // mod.Module is read after OpenModule returns. If it is missing or of another type,
            // SetData is skipped.
            var mrm = mod.Module as Report.MallReportMain;
            if (mrm != null)
            {
                mrm.SetData(this.reportTag);

            }
            WaitHelper.StopWaiting();
        }


    }
}
