/*
 * Edits which actions a chosen role is granted and writes the changes back to the server. The
 * designer builds one checklist per module and passes each to AddGroup. AddGroup adds a check-all
 * box and keeps it in step with its list. ShowModule fills the role chooser on first display, and
 * SetData loads a role's grants. The save button runs SaveRolePrivilege, which posts new grants,
 * deletes withdrawn ones, and reloads the grant list that the next save compares against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DesignCenter.SystemConfiguration
{
    public partial class PrivilegeActionSetDlg
    {
        /// <summary>
        /// The shown role's granted actions.
        /// </summary>
        private List<Privilege_ActionData> _privilegeActionDatas = new List<Privilege_ActionData>();

        /// <summary>
        /// Every action the server knows.
        /// </summary>
        private List<Privilege_ActionData> _allprivilegeActionDatas = new List<Privilege_ActionData>();

        /// <summary>
        /// Actions queued for registration on the server.
        /// </summary>
        private readonly List<Privilege_ActionData> _addprivilegeActionDatas = new List<Privilege_ActionData>();

        /// <summary>
        /// Each checklist's check-all box.
        /// </summary>
        private readonly Dictionary<CheckedListBox, CheckEdit> _checkAlls = new Dictionary<CheckedListBox, CheckEdit>();

        /// <summary>
        /// Set while InitCheckAllState writes the check-all boxes, so their handlers do not re-tick
        /// whole lists.
        /// </summary>
        private bool _settingCheckAll;

        public PrivilegeActionSetDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the role chooser with the roles of the company's users.
        /// </summary>
        public override async void ShowModule(bool firstShow, object data)
        {
            base.ShowModule(firstShow, data);
            // Roles are fetched only on first display, so showing the module again adds no
            // duplicate entries.
            if (!firstShow)
                return;
            try
            {
                var users = await MyHttpClient.GetAsyncData2<List<UserData>>("api/User/GetUser");
                // Users with a null or empty role are skipped, and each role name appears once.
                rg_role.Properties.Items.AddRange(users.Select(u => u.role).Where(r => !string.IsNullOrEmpty(r)).Distinct().ToArray());
            }
            catch (Exception ex)
            {
                // The method is async void, so a failed load is reported here rather than thrown
                // to the caller.
                XtraMessageBox.Show(ex.Message, string.Format(MessageInfo.LoadErrorMsg, CommonWords.Info));
            }
        }

        /// <summary>
        /// Shows a role's granted actions.
        /// </summary>
        internal Task SetData(List<Privilege_ActionData> pria)
        {
            return GetPrivilege_Action(pria);
        }

        private void AddGroup(string caption, CheckedListBox list)
        {
            var group = new GroupControl { Text = caption, Size = new System.Drawing.Size(230, 300) };
            var checkAll = new CheckEdit { Text = "全选", Dock = DockStyle.Top };
            list.Dock = DockStyle.Fill;
            group.Controls.Add(list);
            // The list is added before the Top-docked box, so the box takes its strip first and
            // the list fills the rest.
            group.Controls.Add(checkAll);
            flowPanel.Controls.Add(group);
            _checkAlls[list] = checkAll;
            checkAll.CheckedChanged += (s, e) =>
            {
                // Ignores changes made by InitCheckAllState. Without this, refreshing a box's
                // state would tick or untick every item in its list.
                if (_settingCheckAll)
                    return;
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, checkAll.Checked);
            };
            // ItemCheck fires before the item's state changes, so the recount is queued to run
            // after the change lands.
            list.ItemCheck += (s, e) => BeginInvokeIfCreated(InitCheckAllState);
        }

        private void BeginInvokeIfCreated(Action action)
        {
            // BeginInvoke needs a window handle, and none exists yet while InitializeComponent
            // runs. Checks made before the handle exists are skipped.
            if (IsHandleCreated)
                BeginInvoke(action);
        }

        /// <summary>
        /// Ticks each check-all box whose checklist is wholly ticked.
        /// </summary>
        private void InitCheckAllState()
        {
            _settingCheckAll = true;
            foreach (var pair in _checkAlls)
                pair.Value.Checked = pair.Key.Items.Count > 0 && pair.Key.CheckedIndices.Count == pair.Key.Items.Count;
            _settingCheckAll = false;
        }

        private async void btn_save_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                WaitHelper.StartWaiting(this);
                await SaveRolePrivilege();
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.SaveSuccess, CommonWords.Info), Program.Vendor);
            }
            catch (Exception ex)
            {
                // The wait indicator is stopped on both paths, so a failed save does not leave it
                // showing.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }

        /// <summary>
        /// Grants the shown role the ticked actions it lacks and takes back the unticked ones it has.
        /// </summary>
        internal async Task SaveRolePrivilege()
        {
            string role = rg_role.Text;
            // Collects the Value of every ticked item across all registered lists.
            var ticked = _checkAlls.Keys.SelectMany(list => list.Items.Cast<CheckedListBoxItem>().Where((item, i) => list.GetItemChecked(i)))
                .Select(item => (string)item.Value).ToList();
            using (var client = MyHttpClient.GetHttpClient(""))
            {
                // Example: the role holds {A, B} and {B, C} is ticked. C is posted here and A is
                // deleted below. A name missing from _allprivilegeActionDatas is sent with a null
                // code and priority.
                foreach (var name in ticked.Where(n => _privilegeActionDatas.All(p => p.Name != n)))
                {
                    var action = _allprivilegeActionDatas.FirstOrDefault(p => p.Name == name);
                    var response = await client.PostAsJsonAsync("api/Role/PostPrivilegeActionByRole", new { Name = name, action_code = action?.action_code, Priority = action?.Priority, rolename = role });
                    // The first failed request throws and stops the loop, but requests already
                    // sent stay applied on the server.
                    response.EnsureSuccessStatusCode();
                }
                foreach (var granted in _privilegeActionDatas.Where(p => !ticked.Contains(p.Name)).ToList())
                {
                    var response = await client.DeleteAsync(string.Format("api/Role/DeletePrivilegeActionByRole/{0}", granted.ID));
                    response.EnsureSuccessStatusCode();
                }
            }
            // Reloads the role's grants so the next save compares against the server's state,
            // including the IDs the deletes rely on.
            _privilegeActionDatas = await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>(string.Format("api/Role/GetPrivilegeActionByRole?rolename={0}", role));
        }
    }
}
