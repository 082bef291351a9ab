/*
 * Edits one order format: a name and English name, default values, an enable condition, several
 * flags, and a grid of option rows with value, English value, price, picture, condition and note.
 * EditOrderFormat loads an existing format into the controls and grid. Leaving currentFormat null
 * makes Save create a new format instead. The grid can be filled by typing, by Add, by pasting
 * copied rows, or by picking colors. Clicking a picture cell uploads an image and stores its URL
 * in the row. Save flattens all rows into delimited strings, POSTs or PUTs them, refreshes the
 * shared OrderFormatDataHelper list, raises the matching event and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using CydeTo.DataTools;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DesignCenter.ColorManagment;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using CydeTo;
using Pinyin4net;
using CydeTo.Extensions.OssApi;
using CydeTo.Extensions;

namespace DesignCenter.ProductManagement
{
    public partial class AddFogOrderFormatDlg : XtraForm, CydeTo.Attributes.IPrivilegeActionControl
    {
        /// <summary>
        /// 新增订单格式后响应的动作
        /// </summary>
        public event Action<OrderFormatData, DataTable> OnCreateFormatCompleted;
        /// <summary>
        /// 编辑订单格式后响应的动作
        /// </summary>
        public event Action<OrderFormatData, DataTable> OnEditFormatCompleted;

        /// <summary>
        /// Format being edited, set by EditOrderFormat; while it is null, sbSave_Click takes the
        /// create (POST) path rather than the update (PUT) path.
        /// </summary>
        OrderFormatData currentFormat = null;
        public AddFogOrderFormatDlg()
        {
            // Controls must exist before the drag-and-drop helper attaches to gridView1 and before
            // InitPrivilege changes layout item visibility.
            InitializeComponent();
            new CydeTo.GridReOrderByDragAndDropHelper(gridView1);
            this.Icon = DesignCenter.Properties.Resources.logo;
            // Runs here so the Save, Add and Delete buttons follow the user's rights even when the
            // dialog is opened for a new format and EditOrderFormat is never called.
            InitPrivilege(Program.CurrentUserEntity.PrivilegeActionList);
        }

        /// <summary>
        /// 编辑订单格式
        /// </summary>
        /// <param name="oformat"></param>
        public async void EditOrderFormat(OrderFormatData oformat)
        {
            // Storing the format first is what switches Save into update mode; passing null leaves
            // every control untouched.
            this.currentFormat = oformat;
            if (this.currentFormat != null)
            {
                // Awaited before any control is filled, so the form stays blank until the stored
                // option list has been parsed into a table with Key, KeyEnglish, Value, Condition,
                // thumb_url and Note columns.
                DataTable table = await currentFormat.ParseValueToDataTable(true);
                DataTable dt = table;
                // A null editable counts as editable: editable 0 gives unchecked, while 1 or null
                // gives checked.
                this.ceAllowInput.Checked = this.currentFormat != null ? (this.currentFormat.editable != 0 || this.currentFormat.editable == null ? true : false) : false;
                this.textEditName.Text = this.currentFormat == null ? "" : this.currentFormat.label;
                this.textEditDefaultValue.Text = this.currentFormat == null ? "" : this.currentFormat.auto_value;
                this.textEditName_En.Text = this.currentFormat == null ? "" : this.currentFormat.english;
                this.textEditDefaultValue_En.Text = this.currentFormat == null ? "" : this.currentFormat.auto_value_english;
                this.ceIDigital.Checked = this.currentFormat == null ? false : this.currentFormat.is_digital;
                this.ceIsHideForAgency.Checked = this.currentFormat == null ? false : this.currentFormat.is_hide_for_agency;
                this.ceIsRequired.Checked = this.currentFormat == null ? false : this.currentFormat.Required;
                this.ceOnlyFrame.Checked = this.currentFormat == null ? false : this.currentFormat.OnlyFrame;
                this.teEnableCondition.Text = this.currentFormat == null ? "" : this.currentFormat.enable_condition;
                // Same rule as textEditName_EditValueChanged, applied here because setting the
                // text programmatically may happen before this check is wanted to hold.
                this.layoutControlItem8.Visibility = this.textEditName.Text.Contains("颜色") ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // Built with the grid's schema, which renames the parsed columns: Key becomes
                // Value, KeyEnglish becomes ValueEnglish and Value becomes Price; sbSave_Click
                // maps them back.
                DataTable showtTable = CreateEmptyDataSource();

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Priorities are renumbered 1, 2, 3, ... in table order, so three parsed rows
                    // get 1, 2 and 3 whatever ordering they had before.
                    int seed = 1;
                    foreach (DataRow row in dt.Rows)
                    {
                        DataRow newRow = showtTable.NewRow();
                        newRow["Value"] = row["Key"];
                        newRow["ValueEnglish"] = row["KeyEnglish"];
                        newRow["Price"] = row["Value"];
                        newRow["Condition"] = row["Condition"];
                        newRow["priority"] = seed++;
                        newRow["thumb_url"] = row["thumb_url"];
                        // Each row's thumbnail is downloaded one after another inside the loop, so
                        // loading time grows with the number of rows that have a thumb_url.
                        newRow["image"] = ImageToBytes(await CydeTo.Extensions.OssExtension.GetImageFromUrl(Convert.ToString(row["thumb_url"])));
                        newRow["Note"] = row["Note"];
                        showtTable.Rows.Add(newRow);
                    }
                }
                // The grid is bound only after every row, including its image bytes, has been
                // built.
                this.gridControl1.DataSource = showtTable;
                this.gridControl1.RefreshDataSource();
                // Reapplied after loading so that button visibility reflects the current user's
                // privileges once the layout has been filled.
                InitPrivilege(Program.CurrentUserEntity.PrivilegeActionList);
            }
        }

        /// <summary>
        /// 根据权限初始化界面
        /// </summary>
        /// <param name="pria"></param>
        public void InitPrivilege(List<CydeTo.DataTools.Privilege_ActionData> pria)
        {
            // Save and Add share the edit privilege name; admins see all three buttons regardless
            // of the list contents.
            this.layoutControlItem9.Visibility = pria.Any(pri => pri.Name == "公式模块--->编辑公式") || CydeTo.Program.CurrentUserEntity.IsAdmin ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciDelete.Visibility = pria.Any(pri => pri.Name == "公式模块--->删除公式") || CydeTo.Program.CurrentUserEntity.IsAdmin ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciAdd.Visibility = pria.Any(pri => pri.Name == "公式模块--->编辑公式") || CydeTo.Program.CurrentUserEntity.IsAdmin ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// 复制数据到剪切板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbCopy_Click(object sender, EventArgs e)
        {
            // Because CopyToClipboardWithColumnHeaders is false in the designer, the copied text
            // holds only data rows, which is the shape AddRow expects when pasted back.
            this.gridView1.CopyToClipboard();
        }
        /// <summary>
        /// 获取剪切板中的数据
        /// </summary>
        private string ClipboardData
        {
            // Returns an empty string when the clipboard is empty or holds no text, so paste never
            // sees null.
            get
            {
                IDataObject iData = Clipboard.GetDataObject();
                if (iData == null) return "";

                if (iData.GetDataPresent(DataFormats.Text))
                    return (string)iData.GetData(DataFormats.Text);

                return "";
            }
            set
            {
                // Places the given string on the clipboard.
                Clipboard.SetDataObject(value);
            }
        }

        /// <summary>
        /// 从剪切板中添加数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // Each clipboard line becomes one grid row; a line that is empty after splitting
                // is dropped inside AddRow.
                string[] rows = ClipboardData.Split('\n');
                if (rows.Length < 1)
                {
                    return;
                }
                // A lone row gets the trailing '\r' that lines split at '\n' from multi-line
                // copied text already carry, so every row ends the same way before AddRow splits
                // it.
                if (rows.Length == 1)
                {
                    rows[0] += '\r';
                }
                foreach (string row in rows)
                {
                    AddRow(row);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a pasted line with too few fields, is shown to the user,
                // and rows already added before the failure stay in the grid.
                XtraMessageBox.Show(ex.Message, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 添加一行数据到数据库
        /// </summary>
        /// <param name="data"></param>
        private void AddRow(string data)
        {
            // Skips blank lines, such as the empty piece after a final newline.
            if (data == string.Empty)
            {
                return;
            }
            // The grid may not be bound yet for a new format, so an empty table with the standard
            // schema is bound on first use.
            DataTable dt = this.gridControl1.DataSource as DataTable;
            if (dt == null)
            {
                dt = CreateEmptyDataSource();
                this.gridControl1.DataSource = dt;
            }
            // Splitting on both tab and carriage return turns a copied line into fields whose
            // positions match the columns' VisibleIndex values from the designer: 1 Value, 2
            // ValueEnglish, 3 Price, 5 Condition, 6 Note. Field 4, the picture column, is not
            // read.
            string[] fields = data.Split('\r', '\t');
            DataRow newRow = dt.NewRow();
            newRow["Value"] = fields[1];
            newRow["ValueEnglish"] = fields[2];
            newRow["Price"] = fields[3];
            newRow["Condition"] = fields[5];
            newRow["Note"] = fields[6];

            // The new row's priority is read from the last row of the table; an empty table starts
            // from 0.
            double priority = 0;
            if (dt.Rows.Count > 0)
            {
                priority = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["priority"]);
            }
            newRow["priority"] = priority++;
            dt.Rows.Add(newRow);
        }
        /// <summary>
        /// 根据数量判断界面布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            // The allow-input and pure-digit checkboxes swap places: with at least one option row
            // only allow-input shows, and with no rows only pure-digit shows.
            this.lciAllowInput.Visibility = this.gridView1.DataRowCount > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciIsDigital.Visibility = this.gridView1.DataRowCount > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// 添加行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            // Same lazy binding as AddRow, so Add works on a dialog that never loaded a format.
            DataTable dt = this.gridControl1.DataSource as DataTable;
            if (dt == null)
            {
                dt = CreateEmptyDataSource();
                this.gridControl1.DataSource = dt;
            }


            // Priority comes from the last row in table order, which is not necessarily the row
            // shown last, since the view sorts by priority.
            double priority = 0;
            if (dt.Rows.Count > 0)
            {
                priority = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["priority"]);
            }
            DataRow newRow = dt.NewRow();
            newRow["priority"] = priority++;
            dt.Rows.Add(newRow);
            // Forces the grid to show the new blank row at once; its cells are then filled in by
            // the user.
            this.gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbDel_Click(object sender, EventArgs e)
        {
            // Removes the rows ticked in the checkbox selector column, since the view uses
            // CheckBoxRowSelect multi-select.
            this.gridView1.DeleteSelectedRows();
        }
        /// <summary>
        /// 添加或编辑订单格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void sbSave_Click(object sender, EventArgs e)
        {
            //获取属性名
            string label = this.textEditName.Text.Trim();
            // Optional; only the Chinese label is required.
            string english = this.textEditName_En.Text.Trim();
            //如果用户没有填写名称
            if (string.IsNullOrEmpty(label))
            {
                this.textEditName.Properties.Appearance.BorderColor = Color.Red;
                this.textEditName.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                this.textEditName.LookAndFeel.UseDefaultLookAndFeel = false;
                // Setting None keeps the dialog open after the click so the user can fill in the
                // name highlighted in red.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // Same column layout that EditOrderFormat reads from ParseValueToDataTable; it is
            // passed to the completion events so callers get the option table without parsing the
            // saved strings.
            DataTable showTable = new DataTable();
            showTable.Columns.Add("Key", typeof(string));
            showTable.Columns.Add("KeyEnglish", typeof(string));
            showTable.Columns.Add("Value", typeof(string));
            showTable.Columns.Add("Condition", typeof(string));
            showTable.Columns.Add("thumb_url", typeof(string));
            showTable.Columns.Add("Note", typeof(string));
            string auto_value = this.textEditDefaultValue.Text.Trim();
            string auto_value_english = this.textEditDefaultValue_En.Text.Trim();
            // One list per field, filled for every grid row in view order, so that item n of each
            // joined string refers to the same option row.
            List<string> vlist = new List<string>();
            List<string> vlistEnglish = new List<string>();
            List<string> plist = new List<string>();
            List<string> clist = new List<string>();
            List<string> thumb_UrlList = new List<string>();
            List<string> noteList = new List<string>();
            // Rows are read in view order, which follows the ascending priority sort, so the saved
            // order is the order shown.
            for (int i = 0; i < this.gridView1.DataRowCount; i++)
            {
                DataRow row = this.gridView1.GetDataRow(i);
                string val = row["Value"].ToString().Trim();
                string val_en = row["ValueEnglish"].ToString().Trim();
                string price = row["Price"].ToString().Trim();
                string condition = row["Condition"].ToString().Trim();
                string thumb_url = row["thumb_url"].ToString().Trim();
                string note_url = row["Note"].ToString().Trim();
                vlist.Add(val);
                vlistEnglish.Add(val_en);
                plist.Add(price);
                clist.Add(condition);
                thumb_UrlList.Add(thumb_url);
                noteList.Add(note_url);
                // Rows with an empty value still add entries to the lists, keeping positions
                // aligned, but they are left out of the table handed to the events.
                if (!string.IsNullOrEmpty(val))
                {
                    DataRow newRow = showTable.NewRow();
                    newRow["Key"] = val;
                    newRow["KeyEnglish"] = val_en;
                    newRow["Value"] = price;
                    newRow["Condition"] = condition;
                    newRow["thumb_url"] = thumb_url;
                    newRow["Note"] = note_url;
                    showTable.Rows.Add(newRow);
                }
            }
            // Builds the format's name field from the label. Characters outside the range U+4E00
            // to U+9FA5 are copied as they are. A character inside that range is replaced by its
            // first Hanyu Pinyin reading with the last character cut off, so a reading "yan2" adds
            // "yan".
            var script_id = string.Empty;
            //把汉字转为拼音
            for (int i = 0; i < label.Length; i++)
            {
                char temp = label[i];
                try
                {
                    // Checks one character at a time against the CJK Unified Ideographs range that
                    // the pattern names.
                    System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(temp.ToString(), "[\u4e00-\u9fa5]");
                    if (!m.Success)
                    {
                        script_id += temp;
                    }
                    else
                    {
                        //判断字符串是否可以转换为数字
                        double f;
                        // Only reached for a character in the CJK range; one that parses as a
                        // number is kept as it is.
                        if (double.TryParse(temp.ToString(), out f))
                        {
                            script_id += temp;
                        }
                        else
                        {
                            string[] tempScript_id = PinyinHelper.ToHanyuPinyinStringArray(temp);
                            // Characters with no known reading add nothing to the name.
                            if (tempScript_id == null || tempScript_id.Length == 0)
                            {
                                continue;
                            }
                            // The existing note refers to the trailing tone digit of the pinyin
                            // reading.
                            string pin = tempScript_id[0].Substring(0, tempScript_id[0].Length - 1);//去掉属性
                            script_id += pin + "";
                        }
                    }

                }
                catch (Exception)
                {
                    // If any character throws, everything built so far is discarded and building
                    // restarts with the next character.
                    script_id = "";
                    continue;
                }
            }

            //格式若为空，则为新增
            if (this.currentFormat == null)
            {
                // The wait indicator is stopped on both the success and the failure path.
                try
                {
                    WaitHelper.StartWaiting(this);
                    // The empty argument is passed straight to MyHttpClient.GetHttpClient; the
                    // client is disposed once the request and the event handlers have finished.
                    using (var client = MyHttpClient.GetHttpClient(""))
                    {
                        //优先级，使用默认值0
                        OrderFormatData data = new OrderFormatData()
                        {
                            id = -1,
                            script_id = null,
                            label = label,
                            english = english,
                            name = script_id,
                            priority = 0,
                            role = "经销商",
                            rule_type = false,//只经过当前计算取值，不经过上一步
                            auto_value = auto_value,//有默认值的时候默认值
                            auto_value_english = auto_value_english,//有默认值的时候默认值
                            editable = this.ceAllowInput.Checked ? 1 : 0,
                            is_digital = this.ceIDigital.Checked,
                            is_hide_for_agency = this.ceIsHideForAgency.Checked,
                            enable_condition = this.teEnableCondition.Text,
                            combox_list = vlist.Count == 0 ? "" : string.Join(";", vlist.ToArray()),
                            combox_english = vlistEnglish.Count == 0 ? "" : string.Join(";", vlistEnglish.ToArray()),
                            price_list = plist.Count == 0 ? "" : string.Join(";", plist.ToArray()),
                            condition_list = clist.Count == 0 ? "" : string.Join("|", clist.ToArray()),
                            thumb_url = thumb_UrlList.Count == 0 ? "" : string.Join("|", thumb_UrlList.ToArray()),
                            note_list = noteList.Count == 0 ? "" : string.Join("|", noteList.ToArray()),
                            Required = this.ceIsRequired.Checked,
                            OnlyFrame = this.ceOnlyFrame.Checked
                        };

                        // Joined list example: option values A and B with prices 10 and empty give
                        // combox_list "A;B" and price_list "10;". Conditions, thumbnails and notes
                        // are joined with '|' instead of ';'.
                        var response = await client.PostAsJsonAsync("api/OrderForm/Postorder_format", data);
                        // A non-success status throws here, which skips the cache update and the
                        // event and shows the save-error message instead.
                        response.EnsureSuccessStatusCode();
                        // The server's copy replaces the local object, so the cache and the event
                        // receive the values the server assigned, such as the new id.
                        data = await response.Content.ReadAsAsync<OrderFormatData>();
                        OrderFormatDataHelper.OrderFormatDatas.Add(data);
                        if (OnCreateFormatCompleted != null)
                        {
                            // Handlers receive the saved format and the table of options with a
                            // non-empty value.
                            OnCreateFormatCompleted(data, showTable);
                        }
                    }
                    WaitHelper.StopWaiting();
                    // The dialog closes only after a successful round trip; on failure it stays
                    // open with the user's input.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.SaveError, CommonWords.OrderFormat), Program.Vendor);
                }
            }
            else
            {
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var client = MyHttpClient.GetHttpClient(""))
                    {
                        // Same payload as the create path, except that the id and priority are
                        // kept from the loaded format instead of -1 and 0.
                        var formatData = new OrderFormatData
                        {
                            id = this.currentFormat.id,
                            script_id = null,
                            label = this.textEditName.Text.Trim(),
                            english = this.textEditName_En.Text.Trim(),
                            name = script_id,
                            priority = this.currentFormat.priority,
                            role = "经销商",
                            rule_type = false,//只经过当前计算取值，不经过上一步
                            auto_value = auto_value, //有默认值的时候默认值
                            auto_value_english = auto_value_english,
                            editable = this.ceAllowInput.Checked ? 1 : 0,
                            is_digital = this.ceIDigital.Checked,
                            is_hide_for_agency = this.ceIsHideForAgency.Checked,
                            enable_condition = this.teEnableCondition.Text,
                            combox_list = vlist.Count == 0 ? "" : string.Join(";", vlist.ToArray()),
                            combox_english = vlistEnglish.Count == 0 ? "" : string.Join(";", vlistEnglish.ToArray()),
                            price_list = plist.Count == 0 ? "" : string.Join(";", plist.ToArray()),
                            condition_list = clist.Count == 0 ? "" : string.Join("|", clist.ToArray()),
                            thumb_url = thumb_UrlList.Count == 0 ? "" : string.Join("|", thumb_UrlList.ToArray()),
                            note_list = noteList.Count == 0 ? "" : string.Join("|", noteList.ToArray()),
                            Required = this.ceIsRequired.Checked,
                            OnlyFrame = this.ceOnlyFrame.Checked
                        };
                        // The id is sent both in the URL and in the body.
                        string url = string.Format("api/OrderForm/Putorder_format/{0}", this.currentFormat.id);

                        // As on create, a failed status goes to the catch block, and the cache and
                        // event are left untouched.
                        var response = await client.PutAsJsonAsync(url, formatData);
                        response.EnsureSuccessStatusCode();
                        formatData = await response.Content.ReadAsAsync<OrderFormatData>();
                        // Only the last cached entry with this id is removed before the server's
                        // copy is appended, so the cache holds the updated format at its end.
                        var formatExisted = OrderFormatDataHelper.OrderFormatDatas.LastOrDefault(o => o.id == formatData.id);
                        if (formatExisted != null)
                        {
                            OrderFormatDataHelper.OrderFormatDatas.Remove(formatExisted);
                        }
                        OrderFormatDataHelper.OrderFormatDatas.Add(formatData);
                        if (OnEditFormatCompleted != null)
                        {
                            // Handlers get the server's version of the format and the non-empty
                            // option rows.
                            OnEditFormatCompleted(formatData, showTable);
                        }
                    }

                    WaitHelper.StopWaiting();
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.ModifyError, CommonWords.OrderFormat), Program.Vendor);
                }
            }

        }
        private void sbCancel_Click(object sender, EventArgs e)
        {
            // sbCancel also has DialogResult Cancel and is the form's CancelButton, so Escape
            // closes the dialog the same way.
            this.Close();
        }

        /// <summary>
        /// The button is only reachable while layoutControlItem8 is visible, which depends on the
        /// name text.
        /// </summary>
        private void sb_ImportColor_Click(object sender, EventArgs e)
        {
            using (ColorSelectorDlg dlg = new ColorSelectorDlg())
            {
                // Ensures a bound table exists so the chosen colors have somewhere to go.
                DataTable dt = this.gridControl1.DataSource as DataTable;
                if (dt == null)
                {
                    dt = CreateEmptyDataSource();
                    this.gridControl1.DataSource = dt;
                }
                // The existing option values are passed as the preselected colors.
                List<string> colors = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    object val = row["Value"];
                    colors.Add(val.ToString());
                }
                dlg.SetSelectedColor(colors);
                // The handler runs while ShowDialog is open and adds each chosen color whose name
                // is not already a Value in the table, giving each new row priority 0; rows
                // already present are never removed.
                dlg.OnColorSelected += new Action<List<CCColor>>
                (
                    result =>
                    {
                        foreach (var r in result)
                        {
                            bool ifExisted = false;
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["Value"].ToString() == r.name)
                                {
                                    ifExisted = true;
                                }
                            }
                            if (!ifExisted)
                            {
                                DataRow newRow = dt.NewRow();
                                newRow["Value"] = r.name;
                                newRow["priority"] = 0;
                                dt.Rows.Add(newRow);
                            }
                        }

                    }
                );

                // Modal: the using block disposes the color dialog only after the user closes it.
                dlg.ShowDialog();
            }
        }

        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            // The import-color button is shown only while the name contains the substring tested
            // here; the same test runs when a format is loaded.
            this.layoutControlItem8.Visibility = this.textEditName.Text.Contains("颜色") ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// 创建空数据源
        /// </summary>
        /// <returns></returns>
        private DataTable CreateEmptyDataSource()
        {
            return new DataTable()
            {
                Columns = 
                {
                    {"Value", System.Type.GetType("System.String")},
                    {"ValueEnglish", System.Type.GetType("System.String")},
                    {"Price", System.Type.GetType("System.String")},
                    {"Condition",System.Type.GetType("System.String")},
                    {"priority",System.Type.GetType("System.Double")},
                    {"image",System.Type.GetType("System.Byte[]")},
                    {"thumb_url",System.Type.GetType("System.String")},
                    {"Note",System.Type.GetType("System.String")}
                }
            };
        }

        private async void gridView1_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // The focused row is taken before the column check; a click on any cell other than the
            // picture cell does nothing.
            DataRowView data = this.gridView1.GetFocusedRow() as DataRowView;
            if (e.Column.FieldName == "image")
            {
                // Only one file can be picked, limited to PNG, JPG or BMP by the filter.
                OpenFileDialog dlg = new OpenFileDialog()
                {
                    Multiselect = false,
                    Title = "请选择文件",
                    Filter = "*.png|*.png|*.jpg|*.jpg|*.bmp|*.bmp"
                };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Image  newImg = new Bitmap(dlg.FileName);
                        // A row without a thumbnail name gets one made from "OrderFormat", an
                        // underscore and the current time to the second, ending in .png; a row
                        // that already has a name reuses it for the upload.
                        if (string.IsNullOrEmpty(Convert.ToString(data["thumb_url"])))
                        {
                            data["thumb_url"] = string.Format("{0}_{1}.png","OrderFormat",DateTime.Now.ToString("yyyyMMddHHmmss"));
                        }
                       // The value returned by UploadImage replaces thumb_url, and this is what
                       // Save later sends in the joined thumbnail list.
                       data["thumb_url"]= CydeTo.Extensions.OssApi.Oss.UploadImage(Convert.ToString(data["thumb_url"]), newImg, OssDirection.ImageBank, true);
                        // The image is downloaded again from the stored URL so the cell shows what
                        // is held at that URL.
                        data["image"]= ImageToBytes(await CydeTo.Extensions.OssExtension.GetImageFromUrl(Convert.ToString(data["thumb_url"])));
                        // Any exception in loading, uploading or downloading is caught and
                        // ignored. If it comes after the name was generated or the upload
                        // returned, the row keeps that new thumb_url.
                        this.gridControl1.RefreshDataSource();
                    }
                    catch
                    { }
                }
            }
        }
        /// <summary>
        /// Image转换为byte数组
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(Image image)
        {
            // For a null image, such as a failed download, the result is an empty array, not null.
            byte[] buffer = new byte[0];
            if (image != null)
            {
                // The image is re-encoded in its own format for JPEG, PNG, BMP, GIF and Icon; any
                // other format is saved as PNG.
                ImageFormat format = image.RawFormat;
                using (MemoryStream ms = new MemoryStream())
                {
                    if (format.Equals(ImageFormat.Jpeg))
                    {
                        image.Save(ms, ImageFormat.Jpeg);
                    }
                    else if (format.Equals(ImageFormat.Png))
                    {
                        image.Save(ms, ImageFormat.Png);
                    }
                    else if (format.Equals(ImageFormat.Bmp))
                    {
                        image.Save(ms, ImageFormat.Bmp);
                    }
                    else if (format.Equals(ImageFormat.Gif))
                    {
                        image.Save(ms, ImageFormat.Gif);
                    }
                    else if (format.Equals(ImageFormat.Icon))
                    {
                        image.Save(ms, ImageFormat.Icon);
                    }
                    else
                    {
                        image.Save(ms, ImageFormat.Png);
                    }
                    // The buffer is sized to the whole encoded stream before it is read back.
                    buffer = new byte[ms.Length];
                    //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin 
                    ms.Seek(0, SeekOrigin.Begin);
                    ms.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            else
            {
                // Same empty array as above, so callers always receive a non-null array.
                return buffer;
            }

        }


    }
}
