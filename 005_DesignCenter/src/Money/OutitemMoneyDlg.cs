/*
 * Edits the cost lines of one DesignData in a grid and writes the result back to it. When the form
 * is shown, _allMoneys is filled from the design's lines through ShallowCopyEntity and bound to
 * the grid. Each cell edit recomputes that line, and RefreshData sums all lines into the before-
 * and after-discount boxes. Discounts are on a scale of 10 and are multiplied by 0.1, so 10 leaves
 * a price unchanged and 8 keeps 80% of it. Deleting a saved line calls the database at once. OK
 * writes the totals, discount and line list onto the design and, when the design's id is above 0,
 * saves it before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DesignCenter.Properties;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Helper;
using NCalc;
using System.Collections.Generic;

namespace DesignCenter.Money
{
    public class OutitemMoneyDlg : XtraForm
    {
        /// <summary>
        /// The grid's data source. RefreshData and sbOK_Click both sum price*quantity*discount*0.1
        /// over it rather than reading each line's money field.
        /// </summary>
        readonly List<DesignMoneyData> _allMoneys;
        readonly DesignData _currentDesign;

        private IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn name;
        private GridColumn gridColumn5;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn6;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private LayoutControl layoutControl1;
        private SimpleButton sbOK;
        private SimpleButton sbDel;
        private SimpleButton sbAdd;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciAdd;
        private LayoutControlItem lciDel;
        private LayoutControlItem lciOK;
        private TextBox textBoxTotalBefore;
        private TextBox textBoxDiscountNote;
        private TextBox textBoxTotalAfter;
        private TextBox textBoxDiscount;
        private TextBox textBoxArea;
        private Label labelInfo;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;

        /// <summary>
        /// 耗材费用
        /// </summary>
        ///<param name="currentDesign"></param>
        public OutitemMoneyDlg(DesignData currentDesign)
        {
            _allMoneys = new List<DesignMoneyData>();
            _currentDesign = currentDesign;
            InitializeComponent();
        }
        /// <summary>
        /// 窗体显示的时候初始化数据
        /// </summary>
        private void OutitemMoneyDlg_Shown(object sender, EventArgs e)
        {
            // With no design, the grid stays unbound and the totals boxes stay empty.
            if (_currentDesign == null) return;
            _allMoneys.Clear();
            foreach (var m in _currentDesign.DesignMoneyList)
            {
                //拷贝元素
                var dm = m.ShallowCopyEntity<DesignMoneyData>();
                _allMoneys.Add(dm);
            }

            gridControl.DataSource = _allMoneys;
            // Setting this text raises textBoxDiscount_TextChanged while the before-total box may
            // still be empty, so RefreshData must run afterwards to put the real totals in both
            // boxes. A null discount gives an empty box, which counts as 10.
            textBoxDiscount.Text = _currentDesign.discount?.ToString();
            textBoxDiscountNote.Text = _currentDesign.discount_note;
            RefreshData();
        }

        /// <summary>
        /// 输入折扣之后计算价格
        /// </summary>
        private void textBoxDiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The total is read back from textBoxTotalBefore, which RefreshData fills. With
                // "200.00" and a discount of 8 this gives 8*0.1*200 = 160, written without f2
                // formatting.
                var discount = string.IsNullOrEmpty(textBoxDiscount.Text) ? 10 :double.Parse(textBoxDiscount.Text);
                var total = string.IsNullOrEmpty(textBoxTotalBefore.Text) ? 0 : double.Parse(textBoxTotalBefore.Text);
                var val = discount * 0.1 * total;
                textBoxTotalAfter.Text = val.ToString();
                labelInfo.Text = "";
            }
            catch
            {
                labelInfo.Text = "折扣输入格式错误,请输入一个整数";
            }
        }
        /// <summary>
        /// cell值发送变化的时候
        /// </summary>
        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The edited row is taken to be the focused one.
            var money = gridView.GetFocusedRow() as DesignMoneyData;
            // Only price is parsed here. The grid's binding stores the other columns, and every
            // edit then falls through to recompute tip and money.
            if (e.Column.FieldName == "price")
            {
                var strVal = e.Value.ToString();
                // The price cell accepts an NCalc expression, so "12*3" stores a price of 36. A
                // quantity of 0 becomes 1. A price that gives no number is reported, and the line's
                // money and note are not worked out from it.
                try
                {
                    var vStr = new Expression(strVal).Evaluate();
                    money.price = double.Parse(vStr.ToString());
                    labelInfo.Text = "";
                }
                catch
                {
                    labelInfo.Text = "单价输入格式错误,请输入一个数或算式";
                    return;
                }
                // Runs only after a price parsed, so a fresh row with a price gets a usable
                // quantity.
                if (money.quantity == 0)
                    money.quantity = 1;
            }
            // With price 12, quantity 3 and discount 8, the tip reads "12.00*3.00*0.80折" and money
            // is 12*3*8*0.1 = 28.8. At discount 10 the tip drops the discount part.
            money.tip = string.Format("{0}*{1}*{2}折", money.price.ToString("f2"), money.quantity.ToString("f2"), (money.discount * 0.1).ToString("f2"));
            if (money.discount == 10) money.tip = string.Format("{0}*{1}", money.price.ToString("f2"), money.quantity.ToString("f2"));
            money.money = money.price * money.quantity * money.discount * 0.1;
            // The grid is refreshed so the new money and tip appear, and then the totals are
            // summed again.
            gridControl.RefreshDataSource();
            RefreshData();
        }

        /// <summary>
        /// 新增一条明细
        /// </summary>
        private void sbAdd_Click(object sender, EventArgs e)
        {
            if (_allMoneys == null) return;
            // An id of -1 marks a line not yet in the database, which sbDel_Click removes without
            // asking. A discount of 10 means no discount, and design_id is null when there is no
            // design.
            _allMoneys.Add(new DesignMoneyData { id = -1, design_id = _currentDesign ?. id,discount=10,is_auto=false});
            gridControl.RefreshDataSource();
        }
        /// <summary>
        /// 删除一条明细
        /// </summary>
        private async void sbDel_Click(object sender, EventArgs e)
        {
            var money = gridView.GetFocusedRow() as DesignMoneyData;

            if (money == null) return;
            if (money.id == -1)
            {
                _allMoneys.Remove(money);
                gridControl.RefreshDataSource();
                return;
            }
            // Saved lines need confirmation, and Cancel leaves them untouched.
            if (XtraMessageBox.Show("确定删除选定的备件成本吗？ ", Resources.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            var dataHelper = new DesignMoneyDataHelper();
            // Both handlers are attached before DeleteDesignMoney runs. On error the line stays in
            // both lists.
            dataHelper.OnErrorOccurred += (ex) => { XtraMessageBox.Show("删除对象出现错误：" + ex, Resources.Vendor); };
            dataHelper.OnDeleteDataCompleted += () =>
            {
                _allMoneys.Remove(money);
                // Matched by id rather than by reference, since _allMoneys holds the objects
                // ShallowCopyEntity returned instead of the design's own.
                var dbMoney = _currentDesign.DesignMoneyList.FirstOrDefault(dm => dm.id == money.id);
                if (dbMoney != null)
                    _currentDesign.DesignMoneyList.Remove(dbMoney);
                gridControl.RefreshDataSource();
                RefreshData();
            };
            dataHelper.DeleteDesignMoney(money.id);

        }
        /// <summary>
        /// 保存备件成本
        /// </summary>
        private async void sbOK_Click(object sender, EventArgs e)
        {
            // A discount that is no number is reported, and nothing is written or saved.
            double discount;
            if (!TryGetDiscount(out discount)) return;

            Action<DesignData> designMoneyDataSaveHandler = null;
            // money_sum keeps the undiscounted total and money the discounted one: lines summing
            // to 200 with a discount of 9 give 200 and 180.
            var totalMoney = _allMoneys.Sum(m => m.price*m.quantity*m.discount*0.1);
            _currentDesign.money_sum = totalMoney;
            _currentDesign.discount = discount;
            _currentDesign.discount_note = textBoxDiscountNote.Text.Trim();
            _currentDesign.money = totalMoney * discount * 0.1;
            // From here the design holds the dialog's working list itself, including any lines
            // with id -1.
            _currentDesign.DesignMoneyList = _allMoneys;

            // Only a design with an id above 0 is saved. Otherwise the values stay on the object
            // in memory and the form closes at once.
            if (_currentDesign.id > 0)
            {
                var dHelper = new DesignDataHelper();
                dHelper.OnErrorOccurred += (ex) => { XtraMessageBox.Show("保存备件成本出现错误：" + ex, Resources.Vendor); };
                // Close runs only when the save completes. After an error the message shows and
                // the form stays open with its edits.
                dHelper.OnSaveDataCompleted += designMoneyDataSaveHandler ?? (designMoneyDataSaveHandler = (data) =>
                {
                    Close();
                });
                dHelper.SaveDesignMoney(_currentDesign);
            }
            else
            {
                Close();
            }

        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // An empty list shows 0.00, and an empty discount box counts as 10. A discount that is
            // no number is reported and leaves the discounted total as it was.
            var totalMoney = _allMoneys.Sum(m => m.price * m.quantity * m.discount * 0.1);
            // Written before the discount is read, so this box updates even when the discount text
            // is no number.
            textBoxTotalBefore.Text = totalMoney.ToString("f2");

            double discount;
            if (!TryGetDiscount(out discount)) return;
            textBoxTotalAfter.Text = (totalMoney * discount * 0.1).ToString("f2");
        }

        /// <summary>
        /// The discount box's value, an empty box counting as 10. Text that is no number shows the
        /// format error and gives false.
        /// </summary>
        private bool TryGetDiscount(out double discount)
        {
            try
            {
                discount = string.IsNullOrEmpty(textBoxDiscount.Text) ? 10 : double.Parse(textBoxDiscount.Text);
                return true;
            }
            catch
            {
                // Assigned only because an out parameter must be set; both callers return without
                // using it on false.
                discount = 10;
                labelInfo.Text = "折扣输入格式错误,请输入一个整数";
                return false;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier key closes without saving anything, and returning true marks
            // the key as handled.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid with seven columns matched by FieldName to DesignMoneyData members. The
        /// subtotal column is computed by the grid itself from the same price*quantity*discount*0.1
        /// formula. The layout also holds the total, discount, note and info boxes. The Shown,
        /// TextChanged and CellValueChanged handlers are attached near the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OutitemMoneyDlg));
            gridControl = new GridControl();
            gridView = new GridView();
            name = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            layoutControl1 = new LayoutControl();
            labelInfo = new Label();
            textBoxDiscountNote = new TextBox();
            textBoxArea = new TextBox();
            textBoxTotalAfter = new TextBox();
            textBoxDiscount = new TextBox();
            sbOK = new SimpleButton();
            sbDel = new SimpleButton();
            textBoxTotalBefore = new TextBox();
            sbAdd = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            lciAdd = new LayoutControlItem();
            lciDel = new LayoutControlItem();
            lciOK = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)lciAdd).BeginInit();
            ((ISupportInitialize)lciDel).BeginInit();
            ((ISupportInitialize)lciOK).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            SuspendLayout();
            // gridControl
            gridControl.Location = new Point(5, 31);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.Size = new Size(737, 289);
            gridControl.TabIndex = 1;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // gridView
            gridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            gridView.Appearance.HeaderPanel.Options.UseFont = true;
            gridView.Columns.AddRange(new GridColumn[] { name, gridColumn5, gridColumn1, gridColumn2, gridColumn6, gridColumn3, gridColumn4 });
            gridView.GridControl = gridControl;
            gridView.GroupSummary.AddRange(new GridSummaryItem[] { new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "money", null, "{0}") });
            gridView.Name = "gridView";
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsView.ShowGroupPanel = false;
            // name
            name.Caption = "名称";
            name.FieldName = "name";
            name.Name = "name";
            name.Visible = true;
            name.VisibleIndex = 0;
            name.Width = 160;
            // gridColumn5
            gridColumn5.Caption = "单价";
            gridColumn5.FieldName = "price";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 160;
            // gridColumn1
            gridColumn1.Caption = "数量";
            gridColumn1.DisplayFormat.FormatString = "f2";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn1.FieldName = "quantity";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 3;
            gridColumn1.Width = 50;
            // gridColumn2
            gridColumn2.Caption = "金额";
            gridColumn2.DisplayFormat.FormatString = "f2";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn2.FieldName = "money";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 4;
            gridColumn2.Width = 50;
            // gridColumn6
            gridColumn6.Caption = "折扣";
            gridColumn6.FieldName = "discount";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 59;
            // gridColumn3
            gridColumn3.Caption = "小计";
            gridColumn3.DisplayFormat.FormatString = "f2";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "subtotal";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.AllowEdit = false;
            gridColumn3.OptionsColumn.ReadOnly = true;
            gridColumn3.UnboundExpression = "[price] * [quantity] * [discount] * 0.1";
            gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 5;
            gridColumn3.Width = 73;
            // gridColumn4
            gridColumn4.Caption = "备注";
            gridColumn4.FieldName = "tip";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 6;
            gridColumn4.Width = 93;
            // layoutControl1
            layoutControl1.Controls.Add(gridControl);
            layoutControl1.Controls.Add(labelInfo);
            layoutControl1.Controls.Add(textBoxDiscountNote);
            layoutControl1.Controls.Add(textBoxArea);
            layoutControl1.Controls.Add(textBoxTotalAfter);
            layoutControl1.Controls.Add(textBoxDiscount);
            layoutControl1.Controls.Add(sbOK);
            layoutControl1.Controls.Add(sbDel);
            layoutControl1.Controls.Add(textBoxTotalBefore);
            layoutControl1.Controls.Add(sbAdd);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(322, 229, 459, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(747, 397);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = "layoutControl1";
            // labelInfo
            labelInfo.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            labelInfo.ForeColor = Color.Red;
            labelInfo.Location = new Point(5, 372);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(737, 20);
            labelInfo.TabIndex = 12;
            // textBoxDiscountNote
            textBoxDiscountNote.Location = new Point(426, 348);
            textBoxDiscountNote.Name = "textBoxDiscountNote";
            textBoxDiscountNote.Size = new Size(316, 20);
            textBoxDiscountNote.TabIndex = 5;
            // textBoxArea
            textBoxArea.Location = new Point(611, 324);
            textBoxArea.Name = "textBoxArea";
            textBoxArea.ReadOnly = true;
            textBoxArea.Size = new Size(131, 20);
            textBoxArea.TabIndex = 10;
            // textBoxTotalAfter
            textBoxTotalAfter.Location = new Point(56, 348);
            textBoxTotalAfter.Name = "textBoxTotalAfter";
            textBoxTotalAfter.Size = new Size(315, 20);
            textBoxTotalAfter.TabIndex = 4;
            // textBoxDiscount
            textBoxDiscount.Location = new Point(426, 324);
            textBoxDiscount.Name = "textBoxDiscount";
            textBoxDiscount.Size = new Size(130, 20);
            textBoxDiscount.TabIndex = 11;
            // sbOK
            sbOK.Image = (Image)resources.GetObject("sbOK.Image");
            sbOK.Location = new Point(649, 5);
            sbOK.Name = "sbOK";
            sbOK.Size = new Size(93, 22);
            sbOK.StyleController = layoutControl1;
            sbOK.TabIndex = 7;
            sbOK.Text = "确定";
            sbOK.Click += sbOK_Click;
            // sbDel
            sbDel.Image = (Image)resources.GetObject("sbDel.Image");
            sbDel.Location = new Point(80, 5);
            sbDel.Name = "sbDel";
            sbDel.Size = new Size(71, 22);
            sbDel.StyleController = layoutControl1;
            sbDel.TabIndex = 6;
            sbDel.Text = "删除";
            sbDel.Click += sbDel_Click;
            // textBoxTotalBefore
            textBoxTotalBefore.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            textBoxTotalBefore.ForeColor = SystemColors.WindowText;
            textBoxTotalBefore.Location = new Point(56, 324);
            textBoxTotalBefore.Name = "textBoxTotalBefore";
            textBoxTotalBefore.ReadOnly = true;
            textBoxTotalBefore.Size = new Size(315, 20);
            textBoxTotalBefore.TabIndex = 6;
            // sbAdd
            sbAdd.Image = (Image)resources.GetObject("sbAdd.Image");
            sbAdd.Location = new Point(5, 5);
            sbAdd.Name = "sbAdd";
            sbAdd.Size = new Size(71, 22);
            sbAdd.StyleController = layoutControl1;
            sbAdd.TabIndex = 6;
            sbAdd.Text = "新增";
            sbAdd.Click += sbAdd_Click;
            // layoutControlGroup1
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { lciAdd, lciDel, lciOK, emptySpaceItem1, layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlGroup1.Size = new Size(747, 397);
            layoutControlGroup1.TextVisible = false;
            // lciAdd
            lciAdd.Control = sbAdd;
            lciAdd.Location = new Point(0, 0);
            lciAdd.MaxSize = new Size(75, 26);
            lciAdd.MinSize = new Size(75, 26);
            lciAdd.Name = "lciAdd";
            lciAdd.Size = new Size(75, 26);
            lciAdd.SizeConstraintsType = SizeConstraintsType.Custom;
            lciAdd.TextSize = new Size(0, 0);
            lciAdd.TextVisible = false;
            // lciDel
            lciDel.Control = sbDel;
            lciDel.Location = new Point(75, 0);
            lciDel.MaxSize = new Size(75, 26);
            lciDel.MinSize = new Size(75, 26);
            lciDel.Name = "lciDel";
            lciDel.Size = new Size(75, 26);
            lciDel.SizeConstraintsType = SizeConstraintsType.Custom;
            lciDel.TextSize = new Size(0, 0);
            lciDel.TextVisible = false;
            // lciOK
            lciOK.Control = sbOK;
            lciOK.Location = new Point(644, 0);
            lciOK.Name = "lciOK";
            lciOK.Size = new Size(97, 26);
            lciOK.TextSize = new Size(0, 0);
            lciOK.TextVisible = false;
            // emptySpaceItem1
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(150, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(494, 26);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // layoutControlItem1
            layoutControlItem1.Control = gridControl;
            layoutControlItem1.Location = new Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(741, 293);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // layoutControlItem2
            layoutControlItem2.Control = textBoxTotalBefore;
            layoutControlItem2.Location = new Point(0, 319);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(370, 24);
            layoutControlItem2.Text = "合计";
            layoutControlItem2.TextSize = new Size(48, 14);
            // layoutControlItem3
            layoutControlItem3.Control = textBoxDiscount;
            layoutControlItem3.Location = new Point(370, 319);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(185, 24);
            layoutControlItem3.Text = "折扣";
            layoutControlItem3.TextSize = new Size(48, 14);
            // layoutControlItem4
            layoutControlItem4.Control = textBoxArea;
            layoutControlItem4.Location = new Point(555, 319);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(186, 24);
            layoutControlItem4.Text = "面积";
            layoutControlItem4.TextSize = new Size(48, 14);
            // layoutControlItem5
            layoutControlItem5.Control = textBoxTotalAfter;
            layoutControlItem5.Location = new Point(0, 343);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(370, 24);
            layoutControlItem5.Text = "折后价";
            layoutControlItem5.TextSize = new Size(48, 14);
            // layoutControlItem6
            layoutControlItem6.Control = textBoxDiscountNote;
            layoutControlItem6.Location = new Point(370, 343);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(371, 24);
            layoutControlItem6.Text = "折扣说明";
            layoutControlItem6.TextSize = new Size(48, 14);
            // layoutControlItem7
            layoutControlItem7.Control = labelInfo;
            layoutControlItem7.Location = new Point(0, 367);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(741, 24);
            layoutControlItem7.TextSize = new Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // OutitemMoneyDlg
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(747, 397);
            Controls.Add(layoutControl1);
            Name = "OutitemMoneyDlg";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "备件成本";
            Shown += OutitemMoneyDlg_Shown;
            textBoxDiscount.TextChanged += textBoxDiscount_TextChanged;
            gridView.CellValueChanged += gridView_CellValueChanged;
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)lciAdd).EndInit();
            ((ISupportInitialize)lciDel).EndInit();
            ((ISupportInitialize)lciOK).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ResumeLayout(false);
        }
    }
}
