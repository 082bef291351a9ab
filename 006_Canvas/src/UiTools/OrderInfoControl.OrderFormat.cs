/*
 * Builds the order-attribute editing area of this control for one script. updateControl2 clears
 * the previous layout and condition caches, then loads the script's order formats or builds them
 * from the current order attributes, and sorts them. It then sets up the color rows, adds one
 * layout item per remaining attribute, refreshes the form and raises OrderAttrUpdated unless
 * updates are ignored. SetColorLayoutItem chooses between a single color row and separate inner
 * and outer color rows. ParseOrderFormat turns a format's option strings into OrderFormatItem
 * entries, and it records in _conditionOrderFormatItem any editor value that is missing from the
 * options.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using CydeTo.Utils;
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Properties;
using CydeTo.Localization;
using CydeTo.Extensions;
using CydeTo.Services;
using System.Linq;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using System.Threading.Tasks;
namespace Canvas.UiTools
{
    public partial class OrderInfoControl : UserControl
    {
               /// <summary>
               /// scriptId -1 builds formats from in-memory order attributes, and a positive id
               /// loads them through ScriptInfoDataHelper. Any other value returns after the caches
               /// have been cleared, which leaves the layout empty.
               /// </summary>
               private async Task updateControl2(int scriptId)
        {
            // If clearing throws, the method returns at once and nothing is rebuilt.
            try
            {
                this.layoutControl2.Controls.Clear();
                layoutControl2.Clear(true, true);
                _conditionOrderFormats.Clear();
                _conditionOrderFormatValuesForLookupEdit.Clear();
                _conditionOrderFormatItem.Clear();
            }
            catch (Exception) { return; }


            if (scriptId > 0 || scriptId == -1)
            {
                if (scriptId == -1)
                {
                    _currentScriptInfoData = new ScriptInfoData();
                    _currentScriptInfoData.Script = new ScriptData();
                    // The frame's attributes are used only when the frame has both a ScriptId and
                    // OrderAttrs, otherwise those of _ccOrderData. The list may still be null,
                    // which leaves OrderFormats unset.
                    var list = CurrentFrame != null && CurrentFrame.ScriptId != null && CurrentFrame.OrderAttrs != null ? CurrentFrame.OrderAttrs : (this._ccOrderData == null ? null : this._ccOrderData.OrderAttrs);
                    if (list != null && list.Any())
                    {
                        _currentScriptInfoData.OrderFormats = new List<OrderFormatData>();
                        list.ForEach(s => 
                        {
                            // Each attribute maps to a format with script_id -1, and fields not
                            // set here keep their defaults.
                            _currentScriptInfoData.OrderFormats.Add(new OrderFormatData
                                { 
                                    script_id = -1,
                                    english = s.key_english,
                                    label = s.label,
                                    combox_english = s.value_english,
                                    combox_list = s.value
                                });
                        });
                    }
                }
                else
                {
                    _currentScriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
                }
            }
            else
            {
                return;
            }

            // A null result from the helper skips the layout build and the event.
            if (_currentScriptInfoData != null)
            {
                // With no formats the layout stays cleared and the color rows are left untouched.
                // Listeners are still notified with an empty list.
                if (_currentScriptInfoData.OrderFormats == null
                    || !_currentScriptInfoData.OrderFormats.Any())
                {
                    _currentScriptInfoData.OrderFormats = new List<OrderFormatData>();

                    if (OrderAttrUpdated != null && !this._ignoreUpdate)
                        OrderAttrUpdated(_currentScriptInfoData, GetCompiler());

                    return;
                }

                // Sort key is seq, or 2000 when seq is null, plus 2 for labels containing "色". For
                // example, a color label with seq 10 gets 12 and a plain label with seq 11 gets
                // 11, so the plain one comes first. A null label would throw here.
                var rules = _currentScriptInfoData.OrderFormats
                    .OrderBy(r => { return (r.seq ?? 2000) + (r.label.Contains("色") ? 2 : 0); }).ToList();

                // Color rows are set from the same sorted list before the generic items are built.
                await SetColorLayoutItem(rules,scriptId);

                LayoutControlGroup main = new LayoutControlGroup();
                main.GroupBordersVisible = false;
                main.TextVisible = false;

                this.layoutControl2.SuspendLayout();
                main.BeginInit();
                // The plain "颜色" label is handled by the color rows, and labels in IgnorAttrKeys
                // get no row.
                foreach (OrderFormatData oformat in rules.Where(w => w.label != "颜色" && OrderAttrDataHelper.IgnorAttrKeys.Contains(w.label) == false))
                {
                    LayoutControlItem layout = new LayoutControlItem();
                    layout.AllowHtmlStringInCaption = true;
                    layout.CustomizationFormText = CydeTo.Program.LanguageIsUS ? oformat.english : oformat.label;
                    layout.Text = CydeTo.Program.LanguageIsUS ? oformat.english : oformat.label;
                    // Tag keeps the format with its layout item.
                    layout.Tag = oformat;

                    // The red asterisk is HTML, which is why AllowHtmlStringInCaption is set
                    // above.
                    if (oformat.Required)
                        layout.Text += "<b><color=red>*</color></b>";


                    // The editor for the attribute is attached to the item here, before the item
                    // is added to the group.
                    await SetAttrLayoutControlItem(oformat, layout, false);

                    main.AddItem(layout);
                }
                layoutControl2.BeginUpdate();

                // The new root is assigned while layout is suspended and updating, and the group's
                // EndInit runs only after it is attached.
                this.layoutControl2.Root = main;
                main.EndInit();

                this.layoutControl2.EndUpdate();
                this.layoutControl2.ResumeLayout();

                // The refresh runs only after the new root is in place.
                await this.RefreshOrderFormatForm();

                if (OrderAttrUpdated != null && !this._ignoreUpdate)
                    OrderAttrUpdated(_currentScriptInfoData, GetCompiler());
            }
        }

        /// <summary>
        /// Works out and stores Script.is_use_double_color from the color labels in rules, then
        /// fills lciInnerColor and lciOuterColor. When a needed color format is missing, it creates
        /// a default one with this scriptId.
        /// </summary>
        private async Task SetColorLayoutItem(List<OrderFormatData> rules, int scriptId)
        {
            //是否使用双色
            if (this._currentScriptInfoData.Script.is_use_double_color == false)
            {
                var colorLabels = rules.Where(r => r.label.Contains("色")).Select(r => r.label);
                // A false flag becomes true only when the labels include both an inner color key
                // and an outer color key.
                this._currentScriptInfoData.Script.is_use_double_color = colorLabels.Any(r => OrderAttrDataHelper.InnerColorKeys.Contains(r))
                    && colorLabels.Any(o => OrderAttrDataHelper.OutterColorKeys.Contains(o));
            }

            if (_currentScriptInfoData.Script.is_use_double_color)
            {
                var validColorKey = rules.Any(r => OrderAttrDataHelper.ColorKeys.Contains(r.label));
                var validInnerColorKey = rules.Any(r => OrderAttrDataHelper.InnerColorKeys.Contains(r.label))
                    && rules.Any(o => OrderAttrDataHelper.OutterColorKeys.Contains(o.label));
                // A true flag stays true when no single-color key is present. Otherwise it needs
                // both an inner and an outer key. For example, "颜色" plus only an inner key gives
                // false.
                this._currentScriptInfoData.Script.is_use_double_color = !validColorKey ? true : validInnerColorKey;
            }


            if (_currentScriptInfoData.Script.is_use_double_color == false)
            {
                // Single mode uses the first rule whose label is a color key, or a default "颜色"
                // format whose option lists both come from getColorCombolist(null, null, false).
                var colorItem = rules.FirstOrDefault(r => OrderAttrDataHelper.ColorKeys.Contains(r.label));
                if (colorItem == null)
                {
                    var defItem = new OrderFormatData();
                    defItem.script_id = scriptId;
                    defItem.label = "颜色";
                    defItem.english = "Color";
                    defItem.name = "yanse";
                    defItem.combox_list = getColorCombolist(null, null, false);
                    defItem.combox_english = getColorCombolist(null, null, false);

                    colorItem = defItem;
                }

                var colors = colorItem;

                // The outer row is hidden, and the inner row serves as the only color row, with
                // the caption "Inner Color" in English.
                lciOuterColor.Visibility= DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciInnerColor.Text = CydeTo.Program.LanguageIsUS ? "Inner Color" : "颜色";
                // The color editor is set only when the row already has a control.
                if (lciInnerColor.Control != null)
                    await SetColorControl(colors, lciInnerColor, false);
            }
            else
            {
                lciInnerColor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciInnerColor.Text = MessageInfo.InnerColor;

                var inner_colorItem = rules.FirstOrDefault(r => OrderAttrDataHelper.InnerColorKeys.Contains(r.label));
                if (inner_colorItem == null)
                {
                    var inner_defItem = new OrderFormatData();
                    inner_defItem.script_id = scriptId;
                    inner_defItem.label = "室内颜色";
                    inner_defItem.name = "shineiyanse";
                    inner_defItem.english = "Inner Color";
                    // The inner default passes true to getColorCombolist, while the outer and
                    // single defaults pass false.
                    inner_defItem.combox_list = getColorCombolist(null, null, true);
                    inner_defItem.combox_english = getColorCombolist(null, null, true);

                    inner_colorItem = inner_defItem;
                }

                var colors = inner_colorItem;


                if (lciInnerColor.Control != null)
                    await SetColorControl(colors, lciInnerColor,true);

                lciOuterColor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciOuterColor.Text = MessageInfo.OuterColor;
                var outer_colorItem = rules.FirstOrDefault(r => OrderAttrDataHelper.OutterColorKeys.Contains(r.label));
                if (outer_colorItem == null)
                {
                    var outer_defItem = new OrderFormatData();
                    outer_defItem.script_id = scriptId;
                    outer_defItem.label = "室外颜色";
                    outer_defItem.name = "shiwaiyanse";
                    outer_defItem.english = "Outer Color";
                    outer_defItem.combox_list = getColorCombolist(null, null,false);
                    outer_defItem.combox_english = getColorCombolist(null, null,false);

                    outer_colorItem = outer_defItem;
                }
                var outercolors = outer_colorItem;
             
                if (lciOuterColor.Control != null)
                    await SetColorControl(outercolors, lciOuterColor, false);
            }
        }


        /// <summary>
        /// Returns one item per non-blank option. Price, note and image are matched to each option
        /// by its position.
        /// </summary>
        private async Task<List<OrderFormatItem>> ParseOrderFormat(OrderFormatData oformat, bool isEng,string editor_value)
        {
            List<OrderFormatItem> items = new List<OrderFormatItem>();


            // An empty option list gives no items, and the editor value is not recorded.
            if (string.IsNullOrEmpty(oformat.combox_list))
                return items;

            // ToDBC is stored back into the format, changing combox_list itself. combox_english is
            // not normalized.
            oformat.combox_list = oformat.combox_list.ToDBC();

            // The English view falls back to combox_list when combox_english is null.
            List<string> validComboxList = (isEng ? (oformat.combox_english ?? oformat.combox_list) : oformat.combox_list).Split(new char[] { ';' }).ToList();


            // An editor value absent from the options is appended last, so it still appears. For
            // example, options "A;B" with editor "C" give A, B, C, and C gets a price only if
            // price_list has three entries.
            bool editorValueAppended = !string.IsNullOrEmpty(editor_value) 
                && !validComboxList.ToList().Contains(editor_value);
            if (editorValueAppended)
            {
                validComboxList.Add(editor_value);
            }

            // Prices are split on ';', while images and notes are split on '|'. A missing position
            // becomes "".
            string[] validPriceList = new string[0];
            if (oformat.price_list != null)
                validPriceList = oformat.price_list.Split(new char[] { ';' });

            string[] validImageList = new string[0];
            if (oformat.thumb_url != null)
                validImageList = oformat.thumb_url.Split(new char[] { '|' });

            string[] validNoteList = new string[0];
            if (oformat.note_list != null)
                validNoteList = oformat.note_list.Split(new char[] { '|' });

            var tools = new OrderFormatDataHelper();

            for (int i = 0; i < validComboxList.Count; i++)
            {
                // Blank entries are skipped, but the index still advances, so prices, notes and
                // images stay aligned with the original positions.
                if (string.IsNullOrWhiteSpace(validComboxList[i]))//下拉框中为“”(空字符串)的要过滤掉 
                    continue;

                var item = new OrderFormatItem() { Key = (validComboxList[i].ToDBC()), Value = validPriceList.Length > i ? (validPriceList[i]) : "", Note = validNoteList.Length > i ? (validNoteList[i]) : "" };
                // An image is fetched for each option, and an empty URL is passed when the option
                // has none.
                item.image = tools.ImageToBytes(await (validImageList.Length > i ? (validImageList[i]) : "").GetImageFromUrl());
                items.Add(item);
            }

            if (editorValueAppended)
            {
                // Appended editor values are collected per format object in
                // _conditionOrderFormatItem, creating the list on first use.
                if (_conditionOrderFormatItem.ContainsKey(oformat))
                {
                    _conditionOrderFormatItem[oformat].Add(editor_value);
                }
                else
                {
                    _conditionOrderFormatItem.Add(oformat, new List<string>() {editor_value});
                }
            }

            return items;
        }

    }
}
