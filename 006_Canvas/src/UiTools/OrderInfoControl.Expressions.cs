/*
 * Re-evaluates the order form's condition expressions against the current frame, customer and
 * order attributes, and runs the asynchronous loads that feed the form. SyncExpressionValues fills
 * one Compiler with variables. It uses that compiler to show or hide conditional layout items and
 * to filter the options of conditional lookup editors, then commits the frame info.
 * Load_OrderInfoControlForm starts a script data load whose completion runs OnLoadDataCompleted,
 * which rebuilds the form and then raises OnDataLoaded. RefreshDataBaseInfo reloads the full
 * script data before the basic order-form data.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using Newtonsoft.Json;
using XWidgets;

namespace Canvas.UiTools
{
    public partial class OrderInfoControl : UserControl
    {
        /// <summary>
        /// Nothing is evaluated when neither map of conditional items has entries. Any exception
        /// from a condition shows an alert and returns at once, so the remaining items keep their
        /// old state and CommitCurrentFrameInfo is not reached.
        /// </summary>
        public async Task SyncExpressionValues()
        {
            if (_conditionOrderFormats.Count == 0 && _conditionOrderFormatValuesForLookupEdit.Count == 0)
                return;

            Compiler compiler = new Compiler();
            if (CurrentFrame != null && CurrentFrame.Layer != null)
            {
                // Window variables come from every frame of the layer only when the user's share
                // setting is on and all those frames have the current frame's window index;
                // otherwise only the current frame feeds them.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_shareOrderAttrWhenSameProduct && CurrentFrame.Layer.WindowFrames.All(_ => _.WindowIndex == CurrentFrame.WindowIndex))
                    WindowCompilerHelper.ProduceWindowVar(compiler, CurrentFrame.Layer.WindowFrames);
                else
                    WindowCompilerHelper.ProduceWindowVar(compiler, new List<Frame>() { CurrentFrame });
                WindowCompilerHelper.ProduceSashVar(compiler, CurrentFrame);

                compiler.InitOrderAttr(CurrentFrame.OrderAttrs);
            }

            compiler.InitCustomerData(Customer);
            compiler.InitOrderAttr(DataSource.orderAttrs);

            // Each layout item is shown when its enable_condition holds and hidden otherwise;
            // ToList lets the loop walk a list of the map's entries rather than the map itself.
            foreach (var controlItem in _conditionOrderFormats.ToList())
            {
                try
                {
                    LayoutControlItem layoutControlItem = controlItem.Value;
                    bool result = compiler.ParseCondition(controlItem.Key.enable_condition, "订单格式条件", controlItem.Key.name);
                    layoutControlItem.Visibility = result ? LayoutVisibility.Always : LayoutVisibility.Never;
                }
                catch (Exception ex)
                {
                    XAlertControl.Alert(null, ex.Message, CydeTo.Program.Vendor);
                    return;
                }
            }
            
            foreach (var editorItem in _conditionOrderFormatValuesForLookupEdit.ToList())
            {
                // The option, English, price, thumbnail and note lists are parallel: entry i of
                // each describes option i, and entry i of condition_list decides whether option i
                // stays. Option and price lists are split on ';', the others on '|'.
                string[] validComboxList = (editorItem.Key.combox_list ?? "").Split(';');
                string[] validComboxListEnglish = (editorItem.Key.combox_english ?? "").Split(';');
                // price_list falls back to an empty string when null, like the other lists. Every
                // field listed here has a condition_list.
                string[] validPriceList = (editorItem.Key.price_list ?? "").Split(';');
                string[] imageConditions = (editorItem.Key.condition_list).Split('|');
                string[] noteConditions = (editorItem.Key.note_list ?? "").Split('|');
                string thumb_urls = string.Empty;
                if (editorItem.Key.thumb_url != null)
                    thumb_urls = editorItem.Key.thumb_url;
                string[] thumb_urlArray = thumb_urls.Split('|');
                List<string> validComboxList1 = new List<string>();
                List<string> validComboxListValueEng = new List<string>();
                List<string> validPriceList1 = new List<string>();
                List<string> validImageList = new List<string>();
                List<string> validNoteList = new List<string>();
                for (int i = 0; i < validComboxList.Length; i++)
                {
                    try
                    {
                        // Kept options go into the filtered lists, padded with an empty string
                        // where a shorter list has no entry. Example: options "A;B;C" with prices
                        // "1;2" and only the third condition true give option C with price "",
                        // since index 2 is not below length 2.
                        if (compiler.ParseCondition(imageConditions[i], "订单格式下拉选项条件", false, editorItem.Key.name))
                        {
                            validComboxList1.Add(validComboxList[i]);
                            validComboxListValueEng.Add(i < validComboxListEnglish.Length ? validComboxListEnglish[i] : "");
                            validPriceList1.Add(i < validPriceList.Length ? validPriceList[i] : "");
                            validImageList.Add(i < thumb_urlArray.Length ? thumb_urlArray[i] : "");
                            validNoteList.Add(i < noteConditions.Length ? noteConditions[i] : "");
                        }
                    }
                    catch (Exception ex)
                    {
                        XAlertControl.Alert(null, ex.Message, CydeTo.Program.Vendor);
                        return;
                    }
                }
                // Extra items stored for this field are appended after the filtered options, using
                // the same text as both the Chinese and the English value, with no price, image or
                // note.
                if (_conditionOrderFormatItem.ContainsKey(editorItem.Key))
                    _conditionOrderFormatItem[editorItem.Key].ForEach(_ =>
                    {
                        validComboxList1.Add(_);
                        validComboxListValueEng.Add(_);
                        validPriceList1.Add("");
                        validImageList.Add("");
                        validNoteList.Add("");
                    });

                // The change handler is detached while the text is cleared or auto-selected below,
                // so these programmatic changes do not run EditorOnEditValueChanged; it is
                // attached again afterwards.
                editorItem.Value.EditValueChanged -= EditorOnEditValueChanged;
                // A current text that matches neither a kept option nor a kept English value is
                // cleared.
                if (editorItem.Value.Text != null && !validComboxList1.Contains(editorItem.Value.Text) && !validComboxListValueEng.Contains(editorItem.Value.Text))
                    editorItem.Value.Text = string.Empty;
                var options = editorItem.Value.Properties;
                var orderFormatData = new OrderFormatData
                {
                    label = editorItem.Key.label,
                    combox_list = string.Join(";", validComboxList1),
                    combox_english = string.Join(";", validComboxListValueEng),
                    price_list = string.Join(";", validPriceList1),
                    thumb_url = string.Join("|", validImageList),
                    note_list = string.Join("|", validNoteList)
                };
                options.DataSource = await ParseOrderFormat(orderFormatData, CydeTo.Program.LanguageIsUS, "");

                // Auto-selection uses the English list under the US language and the Chinese list
                // otherwise. With exactly one option, or two options of which one is empty, the
                // first option becomes the text; with options "" and "A", that is "".
                if (CydeTo.Program.LanguageIsUS)
                {
                    if (validComboxListValueEng.Count == 1)
                        editorItem.Value.Text = validComboxListValueEng.First();

                    if (validComboxListValueEng.Count == 2 && validComboxListValueEng.Contains(""))
                        editorItem.Value.Text = validComboxListValueEng.First();
                }
                else
                {
                    if (validComboxList1.Count == 1)
                        editorItem.Value.Text = validComboxList1.First();

                    if (validComboxList1.Count == 2 && validComboxList1.Contains(""))
                        editorItem.Value.Text = validComboxList1.First();
                }

                editorItem.Value.EditValueChanged += EditorOnEditValueChanged;
                // When the editor does not hold focus, its data source is built a second time from
                // the same filtered lists.
                if (!editorItem.Value.EditorContainsFocus)
                {
                    var options2 = editorItem.Value.Properties;
                    var orderFormatData2 = new OrderFormatData
                    {
                        label = editorItem.Key.label,
                        combox_list = string.Join(";", validComboxList1),
                        combox_english = string.Join(";", validComboxListValueEng),
                        price_list = string.Join(";", validPriceList1),
                        thumb_url = string.Join("|", validImageList),
                        note_list = string.Join("|", validNoteList)
                    };
                    options2.DataSource = await ParseOrderFormat(orderFormatData2, CydeTo.Program.LanguageIsUS, "");
                }
            }

            // Reached only when every condition was evaluated without an exception.
            CommitCurrentFrameInfo();
        }

        protected async void EditorOnColorValueChanged(object sender, EventArgs eventArgs)
        {
            // The normal edit handling runs first, so ColorChanged receives _currentScriptInfoData
            // after that handler has finished.
            EditorOnEditValueChanged(sender, eventArgs);

            if (ColorChanged != null)
                ColorChanged(_currentScriptInfoData);
        }

        private async void OnLoadDataCompleted()
        {
            // OnDataLoaded is raised only after the order format form has been rebuilt.
            await RefreshOrderFormatForm();
            if (OnDataLoaded != null)
                OnDataLoaded();
        }

        private async void Load_OrderInfoControlForm()
        {
            // Script data is loaded only when the data source has no positive script id; the form
            // is then rebuilt in OnLoadDataCompleted once the helper reports completion.
            if (DataSource.scriptId <=0 )
            {
                ScriptDataHelper scriptDataHelper = new ScriptDataHelper();
                scriptDataHelper.OnLoadDataCompleted += OnLoadDataCompleted;
                await scriptDataHelper.LoadData(false);
            }
        }

        private async void GetProductPlatformUrl()
        {
            try
            {
                // Opens the shop address for the configured domain with the system's default
                // handler and then closes the product popup. A failure in fetching or opening the
                // address shows a message instead.
                string url = await CydeTo.Helper.LsShopHelper.GetLsProductShopUrl(CydeTo.Config.Config.Instance.DomainId);
                System.Diagnostics.Process.Start(url);
                tlleProduct.ClosePopup();
            }
            catch (Exception)
            {
                XtraMessageBox.Show("跳转购买商城地址失败。");
            }
        }

        public async void RefreshDataBaseInfo()
        {
            try
            {
                // The full script data is reloaded before the basic order-form data. Errors the
                // helper reports go to a message box, while an exception thrown from either load
                // shows a generic failure message.
                await ((CydeTo.DataTools.IDataLoader)CydeTo.DataTools.DataLoaderFactory.Instance.GetLoader<FullScriptData>()).Load(true);
                CydeTo.DataTools.OrderFormBasicHelper orderFormInfoHelper = new CydeTo.DataTools.OrderFormBasicHelper();
                orderFormInfoHelper.OnErrorOccurred += ex => { XtraMessageBox.Show(ex.Message); };
                orderFormInfoHelper.OnLoadDataCompleted += OnOrderFormBasicLoaded;
                await orderFormInfoHelper.LoadData(true);
            }
            catch (Exception)
            {
                XtraMessageBox.Show("刷新失败。");
            }
        }
    }
}
