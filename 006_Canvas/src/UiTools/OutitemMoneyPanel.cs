/*
 * Shows and edits the priced line items of one order in a grid, keeps the before-discount and
 * after-discount totals beside it, and saves the rows back to a REST service. Rows come in through
 * the DataSource setter, through LoadOutitemMoney fetching them by order id, or through RunScript.
 * RunScript loads the order's attributes, design model and script money rows, feeds computed areas
 * and costs into a Compiler, and turns each enabled script row into a new unsaved line.
 * m_allMoneys is the list shared by the grid, RefreshData, delete and save, and it is often
 * replaced by a filtered copy that is then rebound to the grid. CurrentOrderData must be set
 * before any load, script run, delete or save, because each of them reads m_currentOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;

using DevExpress.XtraEditors;

using CydeTo;
using CydeTo.Utils;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MathUtil;
using Canvas.MyDrawTools;
using Canvas.Design;
using System.Net.Http.Headers;
using Localization = CydeTo.Localization;

namespace Canvas.UiTools
{
    public partial class OutitemMoneyPanel : UserControl
    {
        /// <summary>
        /// Raised after sbOK_Click gets a success status from the server and has updated the
        /// order's totals; it is not raised when saving fails.
        /// </summary>
        public event Action SavedOk;

        /// <summary>
        /// The order whose rows are shown. Its id builds every request URL, and RunScript,
        /// sbDel_Click and sbOK_Click write totals, area and discount back onto this same object.
        /// </summary>
        private OrderData m_currentOrder;
        /// <summary>
        /// Backing field for Currency; nothing in this file reads it except the property.
        /// </summary>
        CurrencyData currency = null;
        /// <summary>
        /// Backing field for OnlyAllowEditDiscount. sbDel_Click reads it to refuse deleting rows
        /// that have a script_money_id.
        /// </summary>
        bool onlyalloweditdiscount = false;
        /// <summary>
        /// The row list bound to the grid. Zero-money filtering replaces this field with a new list
        /// each time, so any code that replaces it must also reassign gridControl.DataSource to
        /// keep the grid and the totals on the same list.
        /// </summary>
        private List<OutitemMoneyData> m_allMoneys = new List<OutitemMoneyData>();
        /// <summary>
        /// Holds a copy of the list passed to LoadOutitemMoney, or null when that argument is null.
        /// </summary>
        List<OutitemMoneyData> CompileMoneys = null;
        public CurrencyData Currency
        {
            set
            {
                // The field is stored before the check, so the getter returns the new value even
                // when the label is not shown.
                currency = value;
                // The currency line appears only for a named, enabled currency with a positive id.
                // Setting null or a disabled currency later does not hide the label again or
                // restore the caption.
                if (Currency != null && Currency.name != null && Currency.id > 0 && Currency.is_enable)
                {
                    layoutControlItem8.Text = "合计";
                    lci_currency.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // The placeholders are reordered so the two localized words come first: "{2}:
                    // {0}  {3}:  {1}" prints CurrencyName: name  ExchangeRate:  rate.
                    label_currency_rate.Text = string.Format("{2}: {0}  {3}:  {1}",
                        Currency.name,
                        Currency.exchange_rate,
                        Localization.CommonWords.CurrencyName,
                        Localization.CommonWords.ExchangeRate);
                }
            }
            get
            {
                return currency;
            }
        }

        public CydeTo.DataTools.OrderData CurrentOrderData
        {
            get
            {
                return m_currentOrder;
            }
            set
            {
                // The field is stored even when the value is null; a null order leaves every text
                // box with its previous contents.
                m_currentOrder = value;
                if (m_currentOrder == null)
                {
                    return;
                }
                else
                {
                    // The stored area passes through MyMath.CalcuArea before display. Its result
                    // is only shown here; textBoxArea is read-only and nothing in this class reads
                    // it back.
                    textBoxArea.Text = MyMath.CalcuArea((double)m_currentOrder.area).ToString();
                    textBoxTotalBefore.Text = m_currentOrder.money_sum.ToString();
                    // The server's after-discount money is written before the discount box is
                    // filled. Filling textBoxDiscount on the next line raises
                    // textBoxDiscount_TextChanged whenever the text changes, and that handler
                    // recomputes this box from money_sum and the discount.
                    textBoxTotalAfter.Text = m_currentOrder.money.ToString();
                    textBoxDiscount.Text = m_currentOrder.discount.ToString();
                    textBoxDiscountNote.Text = m_currentOrder.discount_note;
                    // The rebate is shown with at most two decimals and is not read back anywhere
                    // in this class.
                    teRebate.Text = m_currentOrder.rebates_money.ToString("0.##");
                }
            }
        }


        public OutitemMoneyPanel()
        {
            InitializeComponent();

            // These handlers are attached here rather than in the designer code, after
            // InitializeComponent has created the grid view and text box.
            gridView.CellValueChanged += gridView_CellValueChanged;

            textBoxDiscount.TextChanged += textBoxDiscount_TextChanged;
        }

        /// <summary>
        /// Recomputes the after-discount total each time the overall discount text changes. An
        /// unparsable discount falls back to DiscountExtension.DefaultDiscount, and an unparsable
        /// before-total counts as 0.
        /// </summary>
        private void textBoxDiscount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double discount = Util.ToDouble(textBoxDiscount.Text, DiscountExtension.DefaultDiscount);
                double total = Util.ToDouble(textBoxTotalBefore.Text, 0);
                // The rounding uses the current user's cc_amountDecimalPlaces setting, but the
                // display format below still shows at most two decimals.
                double amount = (MyMath.Round(DiscountExtension.CalcDiscount(discount) *
                    total, Program.CurrentUserEntity.Parameters.cc_amountDecimalPlaces));
                textBoxTotalAfter.Text = amount.ToString("0.##");
                this.labelInfo.Text = "";
            }
            catch
            {
                // Any exception here, including one from reading Program.CurrentUserEntity, leaves
                // textBoxTotalAfter unchanged and shows the red error label instead.
                this.labelInfo.Text = "输入有错!";
            }
        }

        /// <summary>
        /// Keeps the tip formula, price and money of an edited row consistent, then recomputes the
        /// panel totals.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Uses the focused row rather than e.RowHandle, so the row being edited is taken to be
            // the focused one.
            var row = gridView.GetFocusedRow() as OutitemMoneyData;
            if (row == null)
            {
                return;
            }
            // Editing the formula column drives the price. Editing any other column regenerates
            // the formula from price, quantity and discount.
            if (e.Column.FieldName == "tip")
            {
                string value = e.Value == null ? "" : e.Value.ToString();
                try
                {
                    // The tip text is evaluated as an NCalc expression. For example, "2*3.5" gives
                    // 7, so price becomes 7. A null cell becomes an empty expression, and any
                    // parse or evaluation error sets price to 0.
                    NCalc.Expression ne = new NCalc.Expression(value);
                    var res = ne.Evaluate();
                    row.price = Util.ToDouble(res.ToString(), 0);
                }
                catch
                {
                    row.price = 0;
                }
                // A missing quantity defaults to 1, so a freshly typed formula yields a money
                // value instead of staying empty.
                if (row.quantity == null) row.quantity = 1;
                row.money = DiscountExtension.CalcMoney(row.price, row.quantity, row.discount);
                gridControl.RefreshDataSource();
            }
            else
            {
                // The row object is assigned directly instead of going through the view, and
                // RefreshDataSource then redraws the new tip and money values.
                row.tip = DiscountExtension.CalcFormula(row.price, row.quantity, row.discount);
                row.money = DiscountExtension.CalcMoney(row.price, row.quantity, row.discount);                
                gridControl.RefreshDataSource();
                
            }
            // Runs for both branches, so the summary boxes follow every cell edit.
            RefreshData();
        }

        /// <summary>
        /// Write-only switch. When true, it hides the toolbar and its four buttons, locks the grid
        /// and the discount, total and note boxes, and hides the note and discount columns. False
        /// reverses each of these.
        /// </summary>
        public bool ReadOnlyMode
        {
            set
            {
                layoutControl1.Visible = !value;
                this.lciAutoRun.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciOK.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciAdd.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lciDel.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                textBoxDiscount.ReadOnly = value;
                this.gridView.OptionsBehavior.ReadOnly = value;

                textBoxTotalAfter.ReadOnly = value;
                textBoxDiscountNote.ReadOnly = value;

                gridColumn4.Visible = !value;
                gridColumn6.Visible = !value;
            }
        }

        /// <summary>
        /// Locks only the price and quantity columns; the discount column and the other columns
        /// keep their own settings.
        /// </summary>
        public bool OnlyAllowEditDiscount
        {
            set
            {
                onlyalloweditdiscount = value;
                gc_price.OptionsColumn.AllowEdit = !value;
                gc_count.OptionsColumn.AllowEdit = !value;
            }
            get
            {
                return onlyalloweditdiscount;
            }
        }

        /// <summary>
        /// Setter takes a ready row list, switches the panel into ReadOnlyMode, and computes totals
        /// from each row's stored money. The value must be a List&lt;OutitemMoneyData&gt;; anything
        /// else makes the as-cast null and the loop throw.
        /// </summary>
        public object DataSource
        {
            set
            {
                ReadOnlyMode = true;
                // Rows are copied into the existing list instead of binding the caller's list, so
                // later filtering or deletion here does not change the caller's list.
                m_allMoneys.Clear();
                List<OutitemMoneyData> srcMoneys = value as List<OutitemMoneyData>;
                foreach (OutitemMoneyData m in srcMoneys)
                {
                    m_allMoneys.Add(m);
                }
                // Null money counts as 0. For moneys 100, null and 0 the total is 100.
                double totalBefore = m_allMoneys.Sum(m => m.money == null ? 0 : (double) m.money);
                textBoxTotalBefore.Text = totalBefore.ToString("0.##");
                // The after-total here multiplies by CalcDiscount without the rounding that
                // textBoxDiscount_TextChanged applies.
                double discount = Util.ToDouble(textBoxDiscount.Text, DiscountExtension.DefaultDiscount);
                discount = DiscountExtension.CalcDiscount(discount);
                textBoxTotalAfter.Text = (totalBefore * discount).ToString("0.##");
                if (Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                {
                    // The filter runs after the totals, so they include every row. A null money
                    // compares as not equal to 0 and is kept; only rows whose money is exactly 0
                    // are dropped.
                    m_allMoneys = m_allMoneys.Where(m => m.money != 0).ToList();
                }
                gridControl.DataSource = m_allMoneys;

                this.gridControl.RefreshDataSource();
            }

            get
            {
                // The getter applies the same zero-money filter and reassigns the field on each
                // read. Afterwards m_allMoneys is a new list, no longer the one bound to the grid.
                if (Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                {
                    m_allMoneys = m_allMoneys.Where(m => m.money != 0).ToList();
                }
                return m_allMoneys;
            }
        }
        /// <summary>
        /// Replaces the grid rows with the rows the server holds for the current order. The method
        /// is async void, so callers cannot await it or observe its failure. Any exception,
        /// including a null m_currentOrder, stops the wait indicator and shows a generic load
        /// error.
        /// </summary>
        public async void LoadOutitemMoney(IEnumerable<OutitemMoneyData> moneyList)
        {
            CompileMoneys = moneyList == null ? null : moneyList.ToList();
            WaitHelper.StartWaiting(this);
            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response = await httpClient.GetAsync(
                        string.Format("api/OutitemMoney/GetMoneyRows?orderId={0}",
                        this.m_currentOrder.id));

                    response.EnsureSuccessStatusCode();
                    // The fetched list replaces m_allMoneys entirely, so locally added rows with
                    // id -1 are discarded.
                    m_allMoneys = await response.Content.ReadAsAsync<List<OutitemMoneyData>>();
                    if (Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                    {
                        m_allMoneys = m_allMoneys.Where(m => m.money != 0).ToList();
                    }
                    this.gridControl.DataSource = m_allMoneys;
                    // RefreshData recomputes the totals from the filtered rows using each row's
                    // own discount, rather than taking the order's stored money_sum.
                    RefreshData();
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(
                      Localization.MessageInfo.LoadErrorMsg,
                      Localization.CommonWords.MoneyRows), Program.Vendor);
            }
        }

        /// <summary>
        /// Builds a fresh set of automatic rows from a quote script. The order of awaits matters.
        /// Order attributes must be loaded before the Compiler is seeded, and the design model
        /// before PrepareData. The script's money rows must be loaded before the loop that reads
        /// them. The method is async void, so its caller continues before the rows appear.
        /// </summary>
        public async void RunScript(QuoteScriptData script)
        {
            // The previous rows are dropped up front, so a failure part-way through leaves only
            // the rows added before the error.
            this.m_allMoneys.Clear();
            await LoadOrderAttr(this.m_currentOrder);
            Compiler compiler = new Compiler();
            // Only order attributes whose role is "经销商" are given to the compiler as inputs.
            compiler.InitOrderAttr(this.m_currentOrder.OrderAttrs.Where(oa => oa.role == "经销商"));
            DesignModel model;
            try
            {
                // LoadCCOrder reports its own errors and still returns a model, which may be
                // empty, so the calculation continues after a load failure.
                model = await LoadCCOrder(this.m_currentOrder);
                double area = Convert.ToDouble(compiler.ParseValue(script.area, true));
                double minArea = Convert.ToDouble(compiler.ParseValue(script.min_area, true));
                double price = Convert.ToDouble(compiler.ParseValue(script.price, true));
                double leafOpenedPrice = Convert.ToDouble(compiler.ParseValue(script.leaf_price, true));
                double? cost = this.m_currentOrder == null ? 0.0 : this.m_currentOrder.cost;
                double weight = this.m_currentOrder == null ? 0.0 : this.m_currentOrder.weight;

                // PrepareData runs with the raw area, before the clamp below, and uses it as the
                // window area in its own comparisons.
                this.PrepareData(compiler, script, model, area, minArea);

                await this.LoadQuoteScriptMoney(script);

                // The billed area is never below the script minimum. For example, an area of 1.2
                // with a minimum of 1.5 becomes 1.5, and that value is written onto the order for
                // sbOK_Click to send.
                area = area < minArea ? minArea : area;
                this.m_currentOrder.area = area;
                // These names are the variables that script formulas can refer to. The three
                // CCOrder cost values fall back to 0 when no design order is loaded.
                compiler.Produce("基础单价", price);
                compiler.Produce("开启扇单价", leafOpenedPrice);
                compiler.Produce("面积", area);
                compiler.Produce("成本", cost);
                compiler.Produce("重量", weight);
                compiler.Produce("型材成本", this.m_currentOrder == null ||
                    this.m_currentOrder.CCOrder == null ? 0 :
                    this.m_currentOrder.CCOrder.profile_cost);
                compiler.Produce("玻璃成本", this.m_currentOrder == null ||
                    this.m_currentOrder.CCOrder == null ? 0 :
                    this.m_currentOrder.CCOrder.glass_cost);
                compiler.Produce("五金成本", this.m_currentOrder == null ||
                    this.m_currentOrder.CCOrder == null ? 0 :
                    this.m_currentOrder.CCOrder.addon_cost);
                foreach (var m in script.cc_quote_script_money)
                {
                    // Rows whose enable_condition is false are skipped. The extra strings passed
                    // with the condition are the script name, row name and price formula.
                    if (!compiler.ParseCondition(m.enable_condition, "报价公式",
                        new string[] { script.name, m.name, m.price }))
                    {
                        continue;
                    }

                    double pr = Convert.ToDouble(compiler.ParseValue(m.price, true));
                    double co = Convert.ToDouble(compiler.ParseValue(m.count, true));

                    string name = compiler.ParseName(m.name);
                    // id -1 marks a row that the server does not have yet; sbDel_Click removes
                    // such rows locally without a request. money is price × count with no
                    // discount, for example 120 × 2.5 = 300, and is_auto flags the row as
                    // script-generated.
                    this.m_allMoneys.Add(new OutitemMoneyData()
                    {
                        id = -1,
                        order_id = this.m_currentOrder.id,
                        name = name,
                        price = pr,
                        quantity = co,
                        money = pr * co,
                        is_auto = true,
                    });
                }
            }
            catch (Exception ex)
            {
                // Any parse or conversion error shows its raw message, and the rows gathered so
                // far are still bound below.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }

            // Filtering and rebinding happen after the catch, so the grid is rebound on both
            // success and failure.
            if (Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
            {
                this.m_allMoneys = this.m_allMoneys.Where(m => m.money != 0).ToList();
            }
            this.gridControl.DataSource = this.m_allMoneys;
            this.RefreshData();
        }

        /// <summary>
        /// Fetches the order's attribute list and stores it on the order object. On failure it
        /// shows a load error and leaves OrderAttrs as it was, without rethrowing.
        /// </summary>
        private async Task LoadOrderAttr(CydeTo.DataTools.OrderData order)
        {
            try
            {
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response = await httpClient.GetAsync(
                        string.Format("api/OrderAttr/Getorder_attr_ByOrderId?orderId={0}", order.id));
                    response.EnsureSuccessStatusCode();
                    order.OrderAttrs = await response.Content.ReadAsAsync<List<OrderAttrData>>();
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();

                XtraMessageBox.Show(string.Format(
                       Localization.MessageInfo.LoadErrorMsg,
                       Localization.CommonWords.OrderAttributes), Program.Vendor);
            }
        }

        /// <summary>
        /// Fills script.cc_quote_script_money in place from the server, so RunScript iterates the
        /// server copy rather than whatever the caller passed. On failure it shows a message and
        /// keeps the old list.
        /// </summary>
        private async Task LoadQuoteScriptMoney(QuoteScriptData script)
        {
            try
            {
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response = await httpClient.GetAsync(
                        String.Format("api/CCQuoteScriptMoney/Getcc_quote_script_money/{0}", script.id));
                    response.EnsureSuccessStatusCode();
                    script.cc_quote_script_money = await response.Content.ReadAsAsync<List<CydeTo.DataTools.QuoteScriptMoneyData>>();
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();

                XtraMessageBox.Show(string.Format(
                       Localization.MessageInfo.LoadErrorMsg,
                       Localization.CommonWords.ScriptMoney), Program.Vendor);
            }
        }



        /// <summary>
        /// Reloads the design order referenced by order.CCOrder.id, replaces order.CCOrder with the
        /// fetched copy, and deserializes its content into a new DesignModel. On any failure it
        /// shows a load error and returns the model in whatever state it reached, never null.
        /// </summary>
        private async Task<DesignModel> LoadCCOrder(OrderData order)
        {
            DesignModel model = new DesignModel();
            try
            {
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    // order.CCOrder must already be set; its id is the only key used for the
                    // request.
                    HttpResponseMessage response = await httpClient.GetAsync(String.Format("api/CCOrder/Getcc_order/{0}", order.CCOrder.id));

                    response.EnsureSuccessStatusCode();
                    // The wait indicator is stopped as soon as the status check passes, before the
                    // body and content are read.
                    WaitHelper.StopWaiting();
                    CCOrderData temporder = await response.Content.ReadAsAsync<CydeTo.DataTools.CCOrderData>();
                    order.CCOrder = temporder;
                    // When a content URL is present, the stored content bytes are replaced by a
                    // download from that URL; otherwise the content that arrived with the record
                    // is used.
                    if (!string.IsNullOrEmpty(order.CCOrder.content_data_url))
                    {
                        order.CCOrder.content = await MyHttpClient.GetByte(order.CCOrder.content_data_url);
                    }
                    model.DeserializeModel(order.CCOrder.content);
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();

                XtraMessageBox.Show(string.Format(
                       Localization.MessageInfo.LoadErrorMsg,
                       Localization.CommonWords.DesignOrder), Program.Vendor);
            }

            return model;
        }

        /// <summary>
        /// Measures the design model and publishes counts, lengths and areas to the compiler under
        /// the names script formulas use. Sizes are multiplied by 0.001 twice, so a 1200 by 1500
        /// part gives 1.8. Most area values are raised to a per-part or per-total minimum taken
        /// from the script.
        /// </summary>
        private void PrepareData(Compiler compiler, QuoteScriptData script, DesignModel model,
            double windowArea, double minArea)
        {
            // Frames are initialized against a canvas built over this model before they are
            // queried, which the leaf lists and container bars below depend on.
            Frame.InitFrames(new DesignCanvas(null, model), model.ActiveLayer as DrawingLayer);
            LeafWindow lw = model.ActiveLayer.Objects.OfType<LeafWindow>().FirstOrDefault();
            if (lw != null)
            {
                // Only the first LeafWindow decides the opening direction: "内开" when its
                // LeafOpenWay description contains "内", otherwise "外开". With no leaf window, the
                // variable is not produced.
                compiler.Produce("开向", lw.LeafOpenWay.GetDescription().Contains("内") ? "内开" : "外开");
            }

            double fixedGlassMinArea = Convert.ToDouble(compiler.ParseValue(script.fixedglass_min_area, true));
            double leafWindowMinArea = 0, screenLeafMinArea = 0;
            if (!string.IsNullOrEmpty(script.leaf_min_area))
            {
                // leaf_min_area holds two formulas separated by ';': first the glass-leaf minimum,
                // then the screen-leaf minimum. For "0.5;0.3" they are 0.5 and 0.3, a single value
                // sets only the first, and a missing value leaves 0.
                string[] mins = script.leaf_min_area.Split(';');
                if (mins.Length > 0)
                {
                    leafWindowMinArea = Convert.ToDouble(compiler.ParseValue(mins[0], true));
                }
                if (mins.Length > 1)
                {
                    screenLeafMinArea = Convert.ToDouble(compiler.ParseValue(mins[1], true));
                }
            }

            double fixedPositionMinArea = Convert.ToDouble(compiler.ParseValue(script.fixedposition_min_area, true));
            double leafPositionMinArea = Convert.ToDouble(compiler.ParseValue(script.leafposition_min_area, true));

            // Counts come from each frame's LeafWindowList and LeafScreenList, while the areas
            // below come from every matching object on the active layer.
            List<Frame> frames = model.ActiveLayer.Objects.OfType<Frame>().ToList();
            compiler.Produce("框数量", frames.Count);
            compiler.Produce("框面积", frames.Sum(x => x.ActualWidth * x.ActualHeight * 0.001 * 0.001));
            List<ScreenLeaf> screenLeafs = model.ActiveLayer.Objects.OfType<ScreenLeaf>().ToList();
            compiler.Produce("玻扇数量", frames.Sum(o => o.LeafWindowList.Count));
            compiler.Produce("纱扇数量", frames.Sum(o => o.LeafScreenList.Count));

            // Each glass leaf is charged at least the glass-leaf minimum; with minimum 0.5, a 0.4
            // leaf counts as 0.5. Screen leaves add the area of their inner window at the
            // screen-leaf minimum, and those without one add 0.
            double val = model.ActiveLayer.Objects.OfType<LeafWindow>().Sum(x =>
                {
                    double area = x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
                    return area >= leafWindowMinArea ? area : leafWindowMinArea;
                })
                +
                screenLeafs.Sum(sl =>
                {
                    if (sl.HasInnerWindow == false)
                    {
                        return 0;
                    }
                    double area = sl.InnerWindow.ActualWidth * sl.InnerWindow.ActualHeight * 0.001 * 0.001;
                    return area >= screenLeafMinArea ? area : screenLeafMinArea;
                });
            compiler.Produce("玻扇面积", val);
            // This total covers the outer size of each screen leaf, clamped to the screen-leaf
            // minimum, whereas the glass-leaf total above only uses their inner windows.
            compiler.Produce("纱扇面积", model.ActiveLayer.Objects.OfType<ScreenLeaf>().Sum(x =>
            {
                double area = x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
                return area >= screenLeafMinArea ? area : screenLeafMinArea;
            }));
            compiler.Produce("对开玻扇面积", model.ActiveLayer.Objects.OfType<DoubleLeaf>().Sum(x =>
            {

                double totalArea = 0;
                // A double leaf applies the glass-leaf minimum to each of its leaves separately
                // and then adds them up.
                x.LeafWindows.ForEach(leaf =>
                {
                    double area = leaf.ActualWidth * leaf.ActualHeight * 0.001 * 0.001;
                    totalArea += area >= leafWindowMinArea ? area : leafWindowMinArea;
                });

                return totalArea;
            }));
            compiler.Produce("对开纱扇面积", model.ActiveLayer.Objects.OfType<DoubleScreenLeaf>().Sum(x =>
            {
                double totalArea = 0;
                x.ScreenLeafs.ForEach(leaf =>
                {
                    double area = leaf.ActualWidth * leaf.ActualHeight * 0.001 * 0.001;
                    totalArea += area >= screenLeafMinArea ? area : screenLeafMinArea;
                });

                return totalArea;
            }));
            // Sliding sashes and fly screens have no minimum area applied.
            compiler.Produce("推拉窗面积", model.ActiveLayer.Objects.OfType<Sash>().Sum(x =>
            {
                return x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
            }));

            compiler.Produce("固玻面积", model.ActiveLayer.Objects.OfType<Glass>().Sum(x =>
            {
                double area = x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
                return area >= fixedGlassMinArea ? area : fixedGlassMinArea;
            }));
            // The same fly-screen area is published under both spellings, so scripts using either
            // name get the value.
            compiler.Produce("金钢网面积", model.ActiveLayer.Objects.OfType<FlyScreen>().Sum(x =>
            {
                return x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
            }));
            compiler.Produce("金刚网面积", model.ActiveLayer.Objects.OfType<FlyScreen>().Sum(x =>
            {
                return x.ActualWidth * x.ActualHeight * 0.001 * 0.001;
            }));
            // Lengths are summed without scaling, unlike the areas above.
            double flipLength = model.ActiveLayer.Objects.OfType<Flip>().Sum(fp => fp.Bars.Sum(b => b.ActualLength));
            compiler.Produce("转换框长度", flipLength);
            double cornerLength = model.ActiveLayer.Objects.OfType<Canvas.MyDrawTools.Corner>().Sum(fp => fp.ActualLength);
            compiler.Produce("转角长度", cornerLength);
            double val1 = 0;
            // The fixed-position area uses the opening between the surrounding bars rather than
            // the glass size. A mullion contributes its centre line (Y or X), any other bar its
            // outer edge.
            if (script.is_all_fixedposition)
            {
                val1 = model.ActiveLayer.Objects.OfType<Glass>().Sum(x =>
                {
                    double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                    double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                    double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                    double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;

                    double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                    return area;
                });
                val1 += model.ActiveLayer.Objects.OfType<FlyScreen>().Sum(x =>
                    {
                        double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                        double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                        double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                        double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                        double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                        return area;
                    });
                // When the fixed openings fill the whole window (within 0.001), the minimum is
                // raised to at least the window minimum. When there are none, the minimum drops to
                // 0 so nothing is charged. Example: openings 0.8, minimum 1.0, window 2.5 gives
                // 1.0, while openings 0 gives 0.
                if (MyMath.IsEqual(val1, windowArea, 0.001))
                {
                    fixedPositionMinArea = fixedPositionMinArea < minArea ? minArea : fixedPositionMinArea;
                }
                else if (MyMath.IsZero(val1, 0.001))
                {
                    fixedPositionMinArea = 0;
                }
                // In this mode the minimum applies once to the combined total rather than to each
                // opening.
                val1 = val1 >= fixedPositionMinArea ? val1 : fixedPositionMinArea;
            }
            else
            {
                // Otherwise each glass and fly-screen opening is raised to the minimum separately;
                // with minimum 0.6, openings of 0.4 and 1.0 give 1.6.
                val1 = model.ActiveLayer.Objects.OfType<Glass>().Sum(x =>
                {
                    double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                    double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                    double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                    double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                    double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                    return area >= fixedPositionMinArea ? area : fixedPositionMinArea;
                })
                + model.ActiveLayer.Objects.OfType<FlyScreen>().Sum(x =>
                    {
                        double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                        double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                        double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                        double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                        double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                        return area >= fixedPositionMinArea ? area : fixedPositionMinArea;
                    });
            }
            compiler.Produce("固定位面积", val1);

            double val2 = 0;
            // The leaf-position area measures openings around LeafWindow and DoubleLeaf objects,
            // using the same bar rules as the fixed-position area.
            if (script.is_all_leafposition)
            {
                val2 = model.ActiveLayer.Objects.OfType<LeafWindow>().Sum(x =>
                {
                    double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                    double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                    double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                    double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                    double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                    return area;
                }) + model.ActiveLayer.Objects.OfType<DoubleLeaf>().Sum(x =>
                    {
                        double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                        double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                        double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                        double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                        double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                        return area;
                    });
                // In this mode the combined total is raised to the leaf-position minimum once.
                val2 = val2 >= leafPositionMinArea ? val2 : leafPositionMinArea;
            }
            else
            {
                val2 = model.ActiveLayer.Objects.OfType<LeafWindow>().Sum(x =>
                {
                    double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                    double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                    double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                    double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                    double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;

                    return area >= leafPositionMinArea ? area : leafPositionMinArea;
                }) + model.ActiveLayer.Objects.OfType<DoubleLeaf>().Sum(x =>
                    {
                        double t_top = x.ContainerTopBar is Mullion ? (x.ContainerTopBar as Mullion).Y : x.ContainerTopBar.Top;
                        double t_bottom = x.ContainerBottomBar is Mullion ? (x.ContainerBottomBar as Mullion).Y : x.ContainerBottomBar.Bottom;
                        double t_right = x.ContainerRightBar is Mullion ? (x.ContainerRightBar as Mullion).X : x.ContainerRightBar.Right;
                        double t_left = x.ContainerLeftBar is Mullion ? (x.ContainerLeftBar as Mullion).X : x.ContainerLeftBar.Left;
                        double area = (t_top - t_bottom) * (t_right - t_left) * 0.001 * 0.001;
                        // A double leaf holds two sashes, so its floor is twice the per-leaf
                        // minimum; with minimum 0.6, a 1.0 opening counts as 1.2.
                        area = area < 2 * leafPositionMinArea ? 2 * leafPositionMinArea : area;
                        return area;
                    });
                // The per-opening floors can push the total past the window area, so the result is
                // capped at the window area passed in.
                val2 = val2 >= windowArea ? windowArea : val2;
            }
            compiler.Produce("开启位面积", val2);
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the focused row. Unsaved rows (id -1) are only dropped from the list. Saved rows
        /// need permission and confirmation, then a DELETE request, and the order totals are
        /// recomputed after it succeeds.
        /// </summary>
        private async void sbDel_Click(object sender, EventArgs e)
        {
            OutitemMoneyData cm = this.gridView.GetFocusedRow() as OutitemMoneyData;
            if (cm == null)
            {
                return;
            }
            if (cm.id == -1)
            {
                this.m_allMoneys.Remove(cm);
                this.gridControl.RefreshDataSource();
            }
            else
            {
                // 只允许删除有权限添加的数据(客户添加不能删除价格体系数据)
                if (this.OnlyAllowEditDiscount && cm.script_money_id != null &&
                    cm.script_money_id > 0)
                {
                    XtraMessageBox.Show("无权限删除系统生成的报价类型", Program.Vendor);
                    return;
                }

                if (XtraMessageBox.Show(
                          String.Format(Localization.MessageInfo.DeleteConfirm, Localization.CommonWords.OutitemMoney), Program.Vendor, MessageBoxButtons.OKCancel,
                          MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var httpClient = MyHttpClient.GetHttpClient())
                    {
                        HttpResponseMessage response = await httpClient.DeleteAsync(
                            string.Format("api/OutitemMoney/Deleteoutitem_money/{0}", cm.id));
                        response.EnsureSuccessStatusCode();
                        this.m_allMoneys.Remove(cm);
                        this.gridControl.RefreshDataSource();
                        // 计算报价总价 和 折后总价
                        m_currentOrder.money_sum = m_allMoneys.Sum(m => m.price * m.quantity);
                        m_currentOrder.money = m_currentOrder.money_sum * m_currentOrder.discount * 0.1;

                        WaitHelper.StopWaiting();
                    }
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();

                    XtraMessageBox.Show(string.Format(
                           Localization.MessageInfo.DeleteErrorMsg,
                           Localization.CommonWords.OutitemMoney), Program.Vendor);
                }
            }
        }

        /// <summary>
        /// Saves all current rows for the order in one PUT and then updates the order object from
        /// the sent values. A completed order is refused before anything is sent.
        /// </summary>
        private async void sbOK_Click(object sender, EventArgs e)
        {
            // 财务审核以后，已经成为应收款， 此处不允许修改
            if (m_currentOrder != null && m_currentOrder.status == OrderStatus.OrderCompleted.ToString())
            {
                XtraMessageBox.Show("财务已审核，无法修改！", Program.Vendor);
                return;
            }

            try
            {
                double discount = Util.ToDouble(textBoxDiscount.Text, DiscountExtension.DefaultDiscount);
                string discount_note = this.textBoxDiscountNote.Text;
                WaitHelper.StartWaiting(this);
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    // Each row's money is recomputed from price, quantity and row discount before
                    // sending, so the server receives the values the grid shows even if an earlier
                    // step left them out of date.
                    this.m_allMoneys.ForEach(x => x.money = DiscountExtension.CalcMoney(x.price, x.quantity, x.discount));
                    // The discount note is URL-escaped, and null is sent as an empty string. area
                    // comes from the order object, which RunScript may have set to the clamped
                    // area.
                    HttpResponseMessage response = await httpClient.PutAsJsonAsync(
                        string.Format("api/OutitemMoney/PutMoneyByOrder/{0}?area={1}&discount={2}&discount_note={3}&quoteType={4}",
                        m_currentOrder.id,
                        m_currentOrder.area,
                        discount,
                        Uri.EscapeDataString(discount_note ?? ""),
                        1),
                        this.m_allMoneys);
                    response.EnsureSuccessStatusCode();
                    // The order fields change only after the server accepts the PUT, so a failed
                    // save leaves the order object untouched.
                    m_currentOrder.money_sum = m_allMoneys.Sum(m => m.money);
                    m_currentOrder.discount = discount;
                    m_currentOrder.discount_note = discount_note;
                    m_currentOrder.money = m_currentOrder.money_sum * DiscountExtension.CalcDiscount(discount);
                }
                WaitHelper.StopWaiting();
                if (this.SavedOk != null)
                {
                    this.SavedOk();
                }
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();

                XtraMessageBox.Show(string.Format(
                       Localization.MessageInfo.SaveError,
                       Localization.CommonWords.ScriptMoney), Program.Vendor);
            }
        }

        /// <summary>
        /// Fetches a quote script by id and starts RunScript with it. RunScript is async void and
        /// is not awaited, so this method finishes before the rows are built. There is no catch
        /// here, so a failed request surfaces as an exception from an async void method.
        /// </summary>
        private async void LoadAndRunQuoteScript(int scriptId)
        {
            using (var httpClient = MyHttpClient.GetHttpClient())
            {
                string url = string.Format("api/CCQuoteScript/Getcc_quote_script/{0}", scriptId);
                HttpResponseMessage response = await httpClient.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var script = await response.Content.ReadAsAsync<CydeTo.DataTools.QuoteScriptData>();
                this.RunScript(script);
            }
        }

        private void sbAutoRun_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes both summary boxes from the rows in m_allMoneys. Rows missing a price or
        /// quantity count as 0. Each row's own discount applies first, then the overall discount
        /// box; for example, one row of 100 × 2 with a CalcDiscount result of 0.9 gives a
        /// before-total of 180.
        /// </summary>
        public void RefreshData()
        {
            var totalBefore = this.m_allMoneys.Sum(m =>
                {
                    if (m.price == null || m.quantity == null)
                        return 0;

                    double discount = DiscountExtension.CalcDiscount(m.discount);
                    return m.price.Value * m.quantity.Value * discount;
                });

            // Writing textBoxTotalBefore does not raise textBoxDiscount_TextChanged, because that
            // handler is attached only to the discount box, so the after-total is set explicitly
            // on the next lines.
            textBoxTotalBefore.Text = totalBefore.ToString("0.##");
            double discount1 = Util.ToDouble(textBoxDiscount.Text, DiscountExtension.DefaultDiscount);
            textBoxTotalAfter.Text = (totalBefore * DiscountExtension.CalcDiscount(discount1)).ToString("0.##");
        }
    }
}
