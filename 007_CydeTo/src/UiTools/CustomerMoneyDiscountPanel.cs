/*
 * Shows customers in a grid with one editable discount column per script money type, and saves an
 * edited row back to the server as JSON. LoadScriptMoneyType starts the chain: once the money
 * types arrive it stores them, loads customers (ProductDataBinding builds the DataTable), and
 * BrandDataBinding adds the matching grid columns. Each customer's discount_json holds a list of
 * type name and discount; ProductDataBinding and UpdateRowCustomer turn it into cells, and
 * FillCustomer turns cells back into it. The click handler, the editor gate and the cell painter
 * share _allowEditRow, so at most one row is in edit mode at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.Caching;

using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using CydeTo.DataTools;
using CydeTo.Localization;

using CydeTo.Extensions;
using Helper;
using DevExpress.XtraEditors;


namespace CydeTo.UiTools
{
    public class CustomerMoneyDiscountPanel : UserControl
    {
        /// <summary>
        /// Backing table for the grid. Each money type gets a Double column named by its id, so the
        /// dynamic grid columns bind to it by FieldName.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Money types in load order. The column sets in the table and the grid, and the JSON
        /// written by FillCustomer, all follow this list, so it must be set before
        /// ProductDataBinding runs.
        /// </summary>
        List<CCScriptMoneyTypeData> ScriptMoneyTypes = null;
        /// <summary>
        /// The row now in edit mode, or null when none is. It is also the only row whose money
        /// cells gv_customer_ShowingEditor lets the user edit.
        /// </summary>
        DataRowView _allowEditRow=null;
        /// <summary>
        /// Grid handle of _allowEditRow, used to reset its button text when another row's edit
        /// button is clicked. It is -1 while no row is being edited.
        /// </summary>
        int _alloweditrowhandle = -1;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gc_control;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_customer;
        private DevExpress.XtraGrid.Columns.GridColumn gcname;
        private DevExpress.XtraGrid.Columns.GridColumn gctype;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public CustomerMoneyDiscountPanel()
        {
            InitializeComponent();
           
        }

        public  async System.Threading.Tasks.Task LoadScriptMoneyType()
        {
            ScriptMoneyTypeHelper _ScriptMoneyTypeHelper = new ScriptMoneyTypeHelper();

            // A load failure only shows a message, so ScriptMoneyTypes stays null and no grid is
            // built.
            _ScriptMoneyTypeHelper.OnErrorOccurred += ex =>
            {
                XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, CommonWords.ScriptMoneyType), Program.Vendor);
            };

            _ScriptMoneyTypeHelper.OnLoadDataCompleted += async () =>
            {
                // The type list must be stored before LoadCustomerData, because ProductDataBinding
                // builds one table column per entry.
                ScriptMoneyTypes = ScriptMoneyTypeHelper.ScriptMoneyTypes.ToList<CCScriptMoneyTypeData>();

                await LoadCustomerData();

                BrandDataBinding();
            };

            await _ScriptMoneyTypeHelper.LoadData(false);
        }

        /// <summary>
        /// Rebuilds the dynamic grid columns to match ScriptMoneyTypes, keeping the three designer
        /// columns (name, type, id) at indexes 0 to 2.
        /// </summary>
        private void BrandDataBinding()
        {
            try
            {
                int count = gv_customer.Columns.Count;

                // Always removes index 3 rather than i, because each removal shifts the later
                // columns down. For example, with 7 columns the loop runs 4 times and leaves 3.
                for (int i = 3; i < count; i++)
                {
                    this.gv_customer.Columns.RemoveAt(3);
                }

                foreach (CCScriptMoneyTypeData type in ScriptMoneyTypes)
                {
                    DevExpress.XtraGrid.Columns.GridColumn newcol = new DevExpress.XtraGrid.Columns.GridColumn();

                    newcol.Caption = type.type_name;
                    newcol.Tag = type.id;
                    // The FieldName is the type id as a string, the same name ProductDataBinding
                    // gives the table column, so the cell binds to that customer's discount for
                    // this type.
                    newcol.FieldName = type.id.ToString();
                    newcol.Visible = true;

                    if (Program.CurrentUserEntity.Parameters.cc_useDiscOff == true)
                    {
                        // With cc_useDiscOff on, the cell holds the stored fraction and the "p"
                        // format shows it as a percent, so 0.7 appears as 70%. With it off, no
                        // format string is set and the value shown is the stored value times ten,
                        // as set in ProductDataBinding.
                        newcol.DisplayFormat.FormatString = "p";
                    }
                    newcol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

                    this.gv_customer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { newcol });
                }
                {
                    DevExpress.XtraGrid.Columns.GridColumn newcol = new DevExpress.XtraGrid.Columns.GridColumn();

                    // Action column bound to "gcedit". Its text switches between 修改 and 保存 to show
                    // whether the row is in edit mode, and gv_customer_RowCellClick reads that
                    // text.
                    newcol.Caption = "操作";
                    newcol.Tag = "gcedit";
                    newcol.FieldName = "gcedit";
                    newcol.Visible = true;
                    newcol.OptionsColumn.AllowEdit = false;
                    newcol.OptionsColumn.ReadOnly = true;
                    newcol.MaxWidth = 80;
                    newcol.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
                    newcol.AppearanceCell.Options.UseForeColor = true;
                    newcol.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);

                    this.gv_customer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { newcol });


                    // Second action column, bound to "gccale". Clicking it on the row in edit mode
                    // restores the saved discounts.
                    DevExpress.XtraGrid.Columns.GridColumn newcol1 = new DevExpress.XtraGrid.Columns.GridColumn();

                    newcol1.Caption = "操作";
                    newcol1.Tag = "gccale";
                    newcol1.FieldName = "gccale";
                    newcol1.Visible = true;
                    newcol1.OptionsColumn.AllowEdit = false;
                    newcol1.OptionsColumn.ReadOnly = true;
                    newcol1.MaxWidth = 80;
                    newcol1.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
                    newcol1.AppearanceCell.Options.UseForeColor = true;
                    newcol1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);

                    this.gv_customer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { newcol1 });

                    gv_customer.RefreshData();
                    this.gc_control.RefreshDataSource();
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show("品牌绑定显示失败", Program.Vendor);
            }
        }      

        private async System.Threading.Tasks.Task LoadCustomerData()
        {
            CustomerDataHelper _customerDataHelper = new CustomerDataHelper();

            _customerDataHelper.OnErrorOccurred += ex =>
            {
                XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, CommonWords.CustomerInfo), Program.Vendor);
            };

            // The handler passes the helper's static CustomerDatas rather than anything carried by
            // the event.
            _customerDataHelper.OnLoadDataCompleted += async () =>
            {
                ProductDataBinding(CustomerDataHelper.CustomerDatas);
            };

            await _customerDataHelper.LoadData(false);
        }

        /// <summary>
        /// Builds a fresh DataTable: fixed columns id, name and type, "Obj" holding the
        /// CustomerData itself, one Double column per money type, and the two action text columns.
        /// It then fills one row per customer.
        /// </summary>
        private void ProductDataBinding(IEnumerable<CustomerData> customerDatas)
        {
            try
            {
                dt = new DataTable();
                dt.Columns.Add("id", System.Type.GetType("System.Int32"));
                dt.Columns.Add("name", System.Type.GetType("System.String"));
                dt.Columns.Add("type", System.Type.GetType("System.String"));
                // Later code reads this column as "obj". DataTable column lookup by name ignores
                // case, so both spellings reach the same column.
                dt.Columns.Add("Obj", System.Type.GetType("System.Object"));//存储客户对象

                this.ScriptMoneyTypes.ForEach(o => { dt.Columns.Add(o.id.ToString(), System.Type.GetType("System.Double")); });

                dt.Columns.Add("gcedit", System.Type.GetType("System.String"));
                dt.Columns.Add("gccale", System.Type.GetType("System.String"));

                foreach (var of in customerDatas)
                {
                    DataRow dr = dt.NewRow();

                    dr["id"] = of.id;
                    dr["name"] = of.name;
                    dr["type"] = of.type;
                    dr["Obj"] = of;

                    ScriptMoneyTypes.ForEach(o =>
                        {
                            // Each type starts at DefaultDiscount and keeps it when the JSON is
                            // empty or has no entry whose typename matches the type's type_name.
                            double discount = DiscountExtension.DefaultDiscount;

                            //根据客户的设置条件，获取折扣数据，格式如下：[{typename:'牛皮',discount:0.7},{typename:'猪皮',discount:0.7}]

                            List<DiscountInfo> discounts = JsonConvert.DeserializeObject<List<DiscountInfo>>(of.discount_json ??"");//有可能为空
                            if (discounts != null)
                            {
                                DiscountInfo di = discounts.FirstOrDefault(d => d.typename == o.type_name);

                                if (di != null)
                                {

                                    // Converts the stored fraction for display. With cc_useDiscOff
                                    // off, a stored 0.7 shows as 7; FillCustomer multiplies by 0.1
                                    // on save to get 0.7 back.
                                    discount = Program.CurrentUserEntity.Parameters.cc_useDiscOff ? di.discount : di.discount * 10;
                                }
                            }

                            dr[o.id.ToString()] = discount;
                        });

                    // Every row starts out of edit mode.
                    dr["gcedit"] = "修改";
                    dr["gccale"] = "取消";

                    dt.Rows.Add(dr);   
                }

                this.gc_control.DataSource = this.dt;
                this.gc_control.RefreshDataSource();

            }
            catch (Exception e)
            {
                XtraMessageBox.Show("客户折扣信息显示失败",Program.Vendor);
            }
        }   

        /// <summary>
        /// Runs the row edit cycle. A click on the edit button of another row first settles any
        /// pending edit. The same button then either enters edit mode (修改) or saves (保存), and the
        /// cancel button on the edit row reverts it.
        /// </summary>
        private void gv_customer_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            var row =  gv_customer.GetFocusedRow() as DataRowView;
            int rowHandle = gv_customer.FocusedRowHandle;

            if (row == null) { return; }
            
            #region 操作按钮列点击事件

            // Another row is in edit mode and the user clicked a different row's edit button. The
            // user is asked whether to save the pending row: OK sends it and keeps the new values,
            // Cancel restores the cells from the customer's stored JSON.
            if (e.Column.FieldName == "gcedit" && (row != _allowEditRow) && _allowEditRow != null)
            {
                var customerData = FillCustomer(_allowEditRow);
                if (customerData != null)
                {


                    if (XtraMessageBox.Show(string.Format("{0},折扣数据尚未保存，是否保存？", customerData.name), Program.Vendor, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        this.PutCustomerDiscount(customerData);

                        this.UpdateRowCustomer(_allowEditRow, customerData.discount_json);

                    }
                    else
                    {
                        var _cdata = _allowEditRow.Row["obj"] as CustomerData;

                        if (_cdata != null)
                        {
                            this.UpdateRowCustomer(_allowEditRow, _cdata.discount_json);

                        }
                    }
                    
                }

                DevExpress.XtraGrid.Columns.GridColumn dgc_edit = gv_customer.Columns["gcedit"];
                // The pending row's button text is reset by its saved handle, because the focused
                // row is now a different row.
                gv_customer.SetRowCellValue(_alloweditrowhandle, dgc_edit, "修改");
                gv_customer.RefreshRow(_alloweditrowhandle);

                _allowEditRow = null;
                _alloweditrowhandle = -1;
            }

            // The pending edit has been settled by this point, so the clicked row can become the
            // single edit row.
            if (e.Column.FieldName == "gcedit" && row.Row["gcedit"].ToString() == "修改")
            {

                _allowEditRow = row;
                _alloweditrowhandle = gv_customer.FocusedRowHandle;
                row.Row["gcedit"] = "保存";

                gv_customer.RefreshRow(rowHandle);
            }
            else if (e.Column.FieldName == "gcedit" && row.Row["gcedit"].ToString() == "保存")
            {
                // Saving serialises the current cells, sends them, and writes the same JSON back
                // into the row and its stored CustomerData.
                var customerData = FillCustomer(row);

                if (customerData != null)
                {
                    this.PutCustomerDiscount(customerData);

                    this.UpdateRowCustomer(row, customerData.discount_json);
                }

                _allowEditRow = null;
                _alloweditrowhandle = -1;

                row.Row["gcedit"] = "修改";

                gv_customer.RefreshRow(rowHandle);
            }           

            //单击取消按钮
            if (e.Column.FieldName == "gccale" && _allowEditRow != null && row  == _allowEditRow)
            {
                var _cdata = _allowEditRow.Row["obj"] as CustomerData;

                if (_cdata != null)
                {
                    this.UpdateRowCustomer(_allowEditRow, _cdata.discount_json); 
                    gv_customer.RefreshRow(rowHandle);
                }


                _allowEditRow = null;
                _alloweditrowhandle = -1;

                row.Row["gcedit"] = "修改";
            }
            #endregion

            
        }

        /// <summary>
        /// Writes discountJson into the row's CustomerData (when present) and resets every
        /// money-type cell from it, using the same display conversion as ProductDataBinding.
        /// </summary>
        private void UpdateRowCustomer(DataRowView row, string discountJson)
        {
            var _cdata = row.Row["obj"] as CustomerData;

            if (_cdata != null)
            {
                _cdata.discount_json = discountJson; 
            }

            List<DiscountInfo> discounts = JsonConvert.DeserializeObject<List<DiscountInfo>>(discountJson ??"") ;

            // Categories absent from the JSON, or all of them when it yields no list, are reset to
            // DefaultDiscount as in ProductDataBinding.
            ScriptMoneyTypes.ForEach(o =>
            {
                DiscountInfo di = discounts == null ? null : discounts.FirstOrDefault(d => d.typename == o.type_name);

                double discount = DiscountExtension.DefaultDiscount;

                if (di != null)
                {
                    discount = Program.CurrentUserEntity.Parameters.cc_useDiscOff ? di.discount : di.discount * 10;
                }

                row.Row[o.id.ToString()] = discount;
            });
        }

        /// <summary>
        /// Builds an object for the PUT from a row. It reads each money-type cell, falls back to
        /// DefaultDiscount when the cell is blank, divides by ten when cc_useDiscOff is off, and
        /// serialises the list as type name and discount pairs. Returns null when the row holds no
        /// CustomerData.
        /// </summary>
        private  CustomerData FillCustomer(DataRowView row)
        {
            var _customer = row.Row["obj"] as CustomerData;
            if (_customer != null)
            {
                var discounts = ScriptMoneyTypes.Select(of =>
                    new DiscountInfo
                    {
                        typename = of.type_name,

                        discount = Program.CurrentUserEntity.Parameters.cc_useDiscOff == true ? double.Parse(string.IsNullOrWhiteSpace(row.Row[of.id.ToString()].ToString()) ? DiscountExtension.DefaultDiscount.ToString("0.##") : row.Row[of.id.ToString()].ToString()) : double.Parse(string.IsNullOrWhiteSpace(row.Row[of.id.ToString()].ToString()) ? DiscountExtension.DefaultDiscount.ToString("0.##") : row.Row[of.id.ToString()].ToString())*0.1
                    }
                   ).ToList();

                string discount_json = JsonConvert.SerializeObject(discounts);



                // The discount_json and AgencyAccounts changes below are made on the object that
                // ShallowCopyEntity returns, and that object is what gets sent.
                CustomerData data = _customer.ShallowCopyEntity<CustomerData>();

                data.discount_json = discount_json;

                data.AgencyAccounts = null;

                return data;
            }

            return null;
        }                

        /// <summary>
        /// Sends the customer to the api/Customer/Putcustomer/{id} endpoint with a wait indicator
        /// shown. Being async void, it returns to its caller at the first await, so callers go on
        /// to update the row while the request is still running.
        /// </summary>
        private async void PutCustomerDiscount(CustomerData _customerData)
        {
            try
            {
                WaitHelper.StartWaiting(this);

                using (var hc = MyHttpClient.GetHttpClient())
                {
                    using (var response = await hc.PutAsJsonAsync(string.Format("api/Customer/Putcustomer/{0}", _customerData.id), _customerData)) 
                    {
                       try
                        {
                            // A non-success status throws here, which the inner catch turns into
                            // the save-error message after stopping the wait indicator.
                            response.EnsureSuccessStatusCode();

                           WaitHelper.StopWaiting();

                           XWidgets.XAlertControl.Alert(this.ParentForm, "保存成功！", "", XWidgets.XAlertPos.ScreenCenter);
                        }
                        catch (Exception ex)
                        {
                            WaitHelper.StopWaiting();

                            XtraMessageBox.Show(String.Format(MessageInfo.SaveError, ""), Program.Vendor);
                        }
                    }
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.SaveError, ""), Program.Vendor);
            }
        }

        #region 控制编辑列
        /// <summary>
        /// Allows an in-cell editor only for money-type columns, and only while the focused row is
        /// _allowEditRow. Every other cell, including the name, type and action columns, is
        /// cancelled.
        /// </summary>
        private void gv_customer_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gv == null) { e.Cancel = true; return; }

            List<string> scriptTypes = ScriptMoneyTypes.ConvertAll(s => s.id.ToString());

            if (scriptTypes.Contains(gv.FocusedColumn.FieldName) && AllowEdit(gv, _allowEditRow))
            { e.Cancel = false; return; }

            e.Cancel = true;

        }

        /// <summary>
        /// True only when the view's focused row is the given row. When datarow is null and a row
        /// is focused, the result is false, so nothing is editable outside edit mode.
        /// </summary>
        private bool AllowEdit(DevExpress.XtraGrid.Views.Grid.GridView view, DataRowView datarow)
        {
            var focusedrow = view.GetFocusedRow() as DataRowView;
            if (object.Equals(focusedrow, datarow))
            { return true; }

            return false;
        }

        /// <summary>
        /// Paints the edit button red while it reads 保存 and blue while it reads 修改, so the row in
        /// edit mode stands out.
        /// </summary>
        private void gv_customer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "gcedit" && e.DisplayText == "保存")
            { e.Appearance.ForeColor = System.Drawing.Color.Red; }
            else if (e.Column.FieldName == "gcedit" && e.DisplayText == "修改")
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one grid filling the panel, with the fixed name, type and id columns.
        /// The id column is bound but not shown. The method also wires the click, draw-cell and
        /// showing-editor handlers that drive editing.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gc_control = new DevExpress.XtraGrid.GridControl();
            this.gv_customer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_control)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_customer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gc_control);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(727, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gc_control
            // 
            this.gc_control.Location = new System.Drawing.Point(12, 32);
            this.gc_control.MainView = this.gv_customer;
            this.gc_control.Name = "gc_control";
            this.gc_control.Size = new System.Drawing.Size(703, 440);
            this.gc_control.TabIndex = 7;
            this.gc_control.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gv_customer });
            // 
            // gv_customer
            // 
            this.gv_customer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcname,
            this.gctype,
            this.gridColumn1});
            this.gv_customer.GridControl = this.gc_control;
            this.gv_customer.Name = "gv_customer";
            this.gv_customer.OptionsView.ShowGroupPanel = false;
            this.gv_customer.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gv_customer_RowCellClick);
            this.gv_customer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_customer_CustomDrawCell);
            this.gv_customer.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gv_customer_ShowingEditor);
            // 
            // gcname
            // 
            this.gcname.Caption = "经销商名称";
            this.gcname.FieldName = "name";
            this.gcname.Name = "gcname";
            this.gcname.OptionsColumn.AllowEdit = false;
            this.gcname.OptionsColumn.AllowMove = false;
            this.gcname.OptionsColumn.AllowShowHide = false;
            this.gcname.OptionsColumn.AllowSize = false;
            this.gcname.OptionsColumn.ReadOnly = true;
            this.gcname.Visible = true;
            this.gcname.VisibleIndex = 0;
            // 
            // gctype
            // 
            this.gctype.Caption = "客户类型";
            this.gctype.FieldName = "type";
            this.gctype.Name = "gctype";
            this.gctype.OptionsColumn.AllowEdit = false;
            this.gctype.OptionsColumn.AllowMove = false;
            this.gctype.OptionsColumn.AllowShowHide = false;
            this.gctype.OptionsColumn.AllowSize = false;
            this.gctype.OptionsColumn.ReadOnly = true;
            this.gctype.Visible = true;
            this.gctype.VisibleIndex = 1;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "id";
            this.gridColumn1.FieldName = "id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(727, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.gc_control;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(707, 464);
            this.layoutControlItem1.Text = "请根据客户资料设置对应类型折扣";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(225, 17);
            // 
            // CustomerMoneyDiscountPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CustomerMoneyDiscountPanel";
            this.Size = new System.Drawing.Size(727, 484);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_control)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_customer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

    }

   
}
