/*
 * Builds one labelled input for an order-format rule and fills its dropdown choices.
 * CreateLayoutControlItem picks the shown value from the group's saved entries, falling back to
 * the rule's default, in Chinese or English by Program.LanguageIsUS. It then chooses an editor by
 * the number of semicolon-separated choices: a grid lookup for 1 to 9, a searchable lookup for 10
 * or more, or a plain text box when no choice is non-empty. ParseOrderFormat turns the rule's
 * parallel choice, price, note and thumbnail lists into rows and downloads one image per row. The
 * saved value is added as a row when missing, so the editor can always show it.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.MainFrame;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using NPOI.XWPF.UserModel;

#endregion

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {
        


        private async Task<LayoutControlItem> CreateLayoutControlItem(OrderFormatData rule)
        {
            // The customization text always keeps the Chinese label; only the visible caption
            // follows the language setting.
            var layoutControlItem = new LayoutControlItem
            {
                AllowHtmlStringInCaption = true,
                CustomizationFormText = rule.label,
                Text = Program.LanguageIsUS?rule.english:rule.label,
                Tag = rule,
            };

            if (rule.Required)
            {
                layoutControlItem.AppearanceItemCaption.ForeColor = Color.Firebrick;
            }
            // This check runs after Required, so a rule that is both required and frame-only gets
            // the blue caption.
            if (rule.OnlyFrame)
            {
                layoutControlItem.AppearanceItemCaption.ForeColor = Color.DeepSkyBlue;
            }

            string[] priceList;
            // In Chinese mode the choices pass through ToDBC so they compare equal to saved
            // values, which get the same conversion below; English choices are split as they are.
            if (!Program.LanguageIsUS)
            {
                priceList = (rule.combox_list ?? "").Split(';').Select(x => x.ToDBC()).ToArray();
            }
            else
            {
                priceList = (rule.combox_english ?? "").Split(';');
            }
            // This is the default shown when no saved entry applies, including when there is no
            // current group or it has no saved data.
            var editorShowValue = !Program.LanguageIsUS ?  ( rule.auto_value??""):(rule.auto_value_english??"");

            var contains = (CurrentGroup!=null && CurrentGroup.FogFormaDatas != null)
                    ? CurrentGroup.FogFormaDatas
                    : null;

            if (contains != null)
            {
                // This rewrites the values in the group's shared list in place on every call, not
                // in a copy.
                contains.ForEach(o => o.value = o.value.ToDBC());
                if (Program.LanguageIsUS)
                {
                    var v = contains.FirstOrDefault(c => c.key_english == rule.label);
                    // A saved value is replaced by the default only when the rule has a choice
                    // list, is not editable (a null editable counts as not 1), and the value is
                    // not one of the choices. For example, with choices "A;B" and saved "C", a
                    // non-editable rule shows auto_value_english instead.
                    editorShowValue = v!=null ? ( (!string.IsNullOrEmpty( rule.combox_english) && rule.editable != 1 && !priceList.Contains(v.value_english))?rule.auto_value_english: v.value_english) : rule.auto_value_english;
                }
                else
                {
                    var v = contains.FirstOrDefault(c => c.key == rule.label);
                    editorShowValue = v!=null ? ( (!string.IsNullOrEmpty( rule.combox_list) && rule.editable != 1 && !priceList.Contains(v.value))?rule.auto_value:v.value) : rule.auto_value;
                }
            }

            editorShowValue = (editorShowValue??"").ToDBC();

            // Splitting an empty list yields one empty string, so Length is 1 but Any finds
            // nothing non-empty and the text box branch is used. With "A;B;C" the length is 3 and
            // a grid lookup is built; with ten or more entries the search lookup is used instead.
            if (priceList.Length > 0 &&
                priceList.Length < 10 &&
                priceList.Any(x => !String.IsNullOrEmpty(x)))
            {
                var editor = new GridLookUpEdit
                {
                    EnterMoveNextControl = true,
                };
                editor.Properties.NullText = "";
                editor.Properties.AllowMouseWheel = false;
                // Only editable rules let the user type a value not in the list; otherwise the
                // text box part is read-only and the user must pick a row.
                if (rule.editable != null && rule.editable.Value == 1)
                {
                    editor.Properties.TextEditStyle = TextEditStyles.Standard;
                    editor.Properties.ValidateOnEnterKey = true;
                }
                else
                {
                    editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }

                var gridView1 = new GridView();

                GridColumn gridColumn1 = new GridColumn();
                GridColumn gridColumn2 = new GridColumn();
                GridColumn gridColumn_image = new GridColumn();
                GridColumn gridColumn3 = new GridColumn();
                // 
                // gridColumn1
                // 
                gridColumn1.Caption = "名称";
                gridColumn1.Visible = true;
                gridColumn1.FieldName = "Key";

                // 
                // gridColumn2
                // 
                gridColumn2.Caption = "单价";
                // The price column is kept in the view but hidden, so rows carry Value without
                // showing it.
                gridColumn2.Visible = false;
                gridColumn2.FieldName = "Value";

                gridColumn_image.Caption = "图片";
                gridColumn_image.Visible = true;
                gridColumn_image.FieldName = "image";

                gridColumn3.Caption = "备注";
                gridColumn3.Visible = true;
                gridColumn3.FieldName = "Note";

                gridView1.Columns.AddRange(new GridColumn[]
                {
                    gridColumn1,
                    gridColumn2,
                    gridColumn_image,
                    gridColumn3,
                });

                editor.Properties.View = gridView1;

                RepositoryItemPictureEdit repository= new RepositoryItemPictureEdit();
                editor.Properties.RepositoryItems.AddRange(new RepositoryItem[] { repository });
                repository.NullText = "[无图片]";
                repository.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                gridColumn_image.ColumnEdit = repository;
                // Rows grow in height so the zoomed thumbnail in the image column can be seen.
                editor.Properties.View.OptionsView.RowAutoHeight = true;

                // The current value is passed in so ParseOrderFormat adds it as a row when it is
                // not among the choices. Without that row the lookup could not display the value.
                var d = await ParseOrderFormat(rule,Program.LanguageIsUS,editorShowValue);
                editor.Properties.DataSource = d;
                editor.Properties.View.OptionsView.ShowColumnHeaders = false;
                // Value and display member are both Key, so EditValue is the plain choice text and
                // the string can be assigned directly.
                editor.Properties.ValueMember = "Key";
                editor.Properties.DisplayMember = "Key";
                editor.EditValue = editorShowValue;

                editor.Properties.NullText = string.Empty;
                editor.Text = editorShowValue;

                editor.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                layoutControlItem.Control = editor;
                editor.Properties.Tag = rule;
                editor.Tag = rule;
                editor.Click += (sender, e) =>
                {
                    var cur = sender as GridLookUpEdit;
                    if (cur == null) return;
                    var curRule = cur.Properties.Tag as OrderFormatData;
                    if (curRule == null) return;
                    if(CurrentOrder==null) return;
                    // Before any other check, the order's colors are run through
                    // SetSpecialColorOperator; when Invoke returns false a notice is shown and the
                    // selection is cleared.
                    var op = new SetSpecialColorOperator(CurrentOrder.ordercolors);
                    if (!op.Invoke())
                    {
                        XtraMessageBox.Show("此颜色已超出最大值", "提示");
                        cur.EditValue = null;
                        return;
                    }

                    // Rules whose key contains "颜料色" or equals "内层颜色" show a notice after passing
                    // the color check; the selection is kept.
                    if (curRule.key.Contains("颜料色") || curRule.key == "内层颜色")
                    {
                        XtraMessageBox.Show("数量金额验证失败","提示");
                        return;
                    }


                };
            }
            else if(priceList.Length>=10 && priceList.Any(x => !string.IsNullOrEmpty(x)))
            {
                var editor = new SearchLookUpEdit()
                {

                    EnterMoveNextControl = true
                };
                editor.Properties.NullText = "";
                if (rule.editable !=null&& rule.editable.Value == 1)
                {
                    editor.Properties.TextEditStyle = TextEditStyles.Standard;
                    editor.Properties.ValidateOnEnterKey = true;


                    // The Popup handler is attached only to editable search lookups.
                    editor.Popup += this.Properties_Popup;
                }
                else
                {
                    editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

                }

                var gridView1 = new GridView();

                GridColumn gridColumn1 = new GridColumn();
                GridColumn gridColumn2 = new GridColumn();
                GridColumn gridColumn3 = new GridColumn();
                // 
                // gridColumn1
                // 
                gridColumn1.Caption = "名称";
                gridColumn1.Visible = true;
                gridColumn1.FieldName = "Key";

                // 
                // gridColumn2
                // 
                gridColumn2.Caption = "单价";
                gridColumn2.Visible = false;
                gridColumn2.FieldName = "Value";

                gridColumn3.Caption = "备注";
                gridColumn3.Visible = true;
                gridColumn3.FieldName = "Note";

                gridView1.Columns.AddRange(new GridColumn[]
                {
                    gridColumn1,
                    gridColumn2,
                    gridColumn3,
                });

                editor.Properties.View = gridView1;


                rule.ParseValueToDataTable(true);


                var d = await ParseOrderFormat(rule, Program.LanguageIsUS, editorShowValue);

                editor.Properties.DataSource = d;
                editor.Properties.ValueMember = "Key";
                editor.Properties.DisplayMember = "Key";
                // The popup is resized to fit its content, which helps long lists with notes.
                editor.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                editor.EditValue = editorShowValue;

                editor.Properties.AllowMouseWheel = false;
                editor.Properties.NullText = string.Empty;
                editor.Text = editorShowValue;
                layoutControlItem.Control = editor;


                editor.Tag = rule;
                editor.Properties.Tag = rule;
                editor.Click += (sender, e) =>
                {
                    var cur = sender as SearchLookUpEdit;
                    if (cur == null) return;
                    var curRule = cur.Properties.Tag as OrderFormatData;
                    if (curRule == null) return;
                    if (CurrentOrder == null) return;
                    var op = new SetSpecialColorOperator(CurrentOrder.ordercolors);
                    if (!op.Invoke())
                    {
                        XtraMessageBox.Show("此颜色已超出最大值", "提示");
                        cur.EditValue = null;
                        return;
                    }

                    if (curRule.key.Contains("颜料色")|| curRule.key == "内层颜色")
                    {
                        XtraMessageBox.Show("此项需验证数量是否已经超出三个", "提示");
                        return;
                    }

                };
            }
            else
            {
                // The text box starts with the resolved value, and EnterMoveNextControl moves
                // focus to the next input on Enter, as the lookups do.
                var text = new DevExpress.XtraEditors.TextEdit() { Text = editorShowValue, EnterMoveNextControl = true };
                
                layoutControlItem.Control = text;
                text.KeyPress -= Text_KeyPress;
                // Key filtering is attached only for digital rules or labels listed in
                // OrderAttrDataHelper.CountKeys.
                if (rule.is_digital || OrderAttrDataHelper.CountKeys.Contains(rule.label))
                {
                    text.KeyPress += Text_KeyPress;
                }

                
            }

            if (contains!=null)
            {
                // This replaces the rule stored in Tag with the saved entry, or null when none
                // matches; click handlers read the rule from Properties.Tag, which keeps it.
                layoutControlItem.Control.Tag = Program.LanguageIsUS? contains.FirstOrDefault(c => c.key_english == rule.label):contains.FirstOrDefault(c => c.key == rule.label);
            }
            return layoutControlItem;
        }

        #region ParseOrderFormat
        /// <summary>
        /// Rows are built only when combox_list is non-empty, even in English mode, where the row
        /// keys are then taken from combox_english. Prices, notes and thumbnails are matched to
        /// choices by position.
        /// </summary>
        async Task<List<OrderFormatItem>> ParseOrderFormat(OrderFormatData oformat,bool isEng, string editor_value)
        {
            var items = new List<OrderFormatItem>();

            if (string.IsNullOrEmpty(oformat.combox_list))
                return items;
            oformat.combox_list = oformat.combox_list.ToDBC();
            // The list may be English while editor_value comes from the same language, so the
            // membership check below compares like with like.
            var source = (isEng ? oformat.combox_english : oformat.combox_list).Split(';').ToList();
            if (!string.IsNullOrEmpty(editor_value) && !source.ToList().Contains(editor_value))
            {
                source.Add(editor_value);
            }
            // Missing price, note or thumbnail lists leave empty arrays, so every row gets empty
            // strings for them.
            var prices = new string[] { };
            if (oformat.price_list != null)
            {
                prices = oformat.price_list.Split(';');
            }

            var thumb_urls = new string[] { };
            if (oformat.thumb_url != null)
            {
                // Thumbnails and notes are split on '|', unlike choices and prices, which use ';'.
                thumb_urls = oformat.thumb_url.Split('|');
            }

            var notes = new string[] { };
            if(oformat.note_list != null)
            {
                notes = oformat.note_list.Split('|');
            }
            var formatDataHelper = new OrderFormatDataHelper();
            for (int i = 0; i < source.Count; i++)
            {
                // Blank entries are skipped but the index still advances, so the remaining rows
                // stay aligned with their prices, notes and thumbnails. For "A;;B" with prices
                // "1;2;3", B gets price 3.
                if (String.IsNullOrWhiteSpace(source[i]))
                    continue;

                var item = new OrderFormatItem()
                {
                    Key = source[i].ToDBC(),
                    Value = prices.Length > i ? prices[i] : "",
                    Note = notes.Length > i ? notes[i] : "",
                };

                // Each image is downloaded and awaited in turn, one request per row. An appended
                // saved value sits past the end of the original lists, so it usually gets an empty
                // URL and empty price and note.
                item.image = formatDataHelper.ImageToBytes(await Convert.ToString(thumb_urls.Length > i ? thumb_urls[i] : "").GetImageFromUrl());

                items.Add(item);
            }

            return items;
        }
        #endregion
    }
}
