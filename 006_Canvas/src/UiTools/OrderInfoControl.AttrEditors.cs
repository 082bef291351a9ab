using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Native;
using TextEdit = DevExpress.XtraEditors.TextEdit;

namespace Canvas.UiTools
{
    public partial class OrderInfoControl : UserControl
    {
        private async Task SetControl(OrderFormatData rule, bool isColor, LayoutControlItem lci)
        {
            // Hide and detach the editor from an earlier build, because a new one replaces it
            // below.
            Control previousControl = lci.Control;
            if (previousControl != null)
            {
                previousControl.Visible = false;
                previousControl.Parent = (Control)null;
            }

            // Only rules with an enable condition are tracked. The entry is keyed by rule, so a
            // rebuild overwrites it.
            if (!string.IsNullOrEmpty(rule.enable_condition))
            {
                _conditionOrderFormats[rule] = lci;
            }

            string[] array;
            if (!Program.LanguageIsUS)
            {
                array = (rule.combox_list ?? "").Split(';');
            }
            else
            {
                array = (rule.combox_english ?? "").Split(';');
            }

            string[] array2 = array.Select(Util.ToDBC).ToArray();
            char[] array3 = new char[]
            {
                '|'
            };
            // Conditions are separated by '|', while options are separated by ';'.
            string[] array4 = (rule.condition_list ?? "").Split(array3);
            string text;
            if (!Program.LanguageIsUS)
            {
                text = (rule.auto_value ?? "");
            }
            else
            {
                text = (rule.auto_value_english ?? "");
            }

            string text2 = text;
            // The label is always compared in Chinese, whatever the display language.
            if (_currentOrder != null && rule.label == "终端电话" && !string.IsNullOrEmpty(_currentOrder.buyer_phone))
            {
                text2 = _currentOrder.buyer_phone;
            }

            ICollection<OrderAttrData> orderAttrDatas;
            // Frame attributes are used only when the frame has a ScriptId and attributes.
            // Otherwise the current order is used, then _ccOrderData, and if neither exists there
            // are no attributes.
            if (!(CurrentFrame != null
                  && CurrentFrame.ScriptId.HasValue
                  && this.CurrentFrame.OrderAttrs != null))
            {
                if (this._currentOrder == null)
                {
                    if (this._ccOrderData == null)
                    {
                        orderAttrDatas = null;
                    }
                    else
                    {
                        orderAttrDatas = this._ccOrderData.OrderAttrs;
                    }
                }
                else
                {
                    orderAttrDatas = this._currentOrder.OrderAttrs;
                }
            }
            else
            {
                orderAttrDatas = this.CurrentFrame.OrderAttrs;
            }

            // This is set whenever a frame exists without attributes, whichever source was chosen
            // above.
            if (CurrentFrame != null && this.CurrentFrame.OrderAttrs == null)
            {
                this.Count = 1;
            }

            if (isChangeAttr && orderAttrDatas != null)
            {
                // This rewrites every attribute's value in place so that it compares equal to the
                // option names, which went through the same conversion.
                orderAttrDatas.ForEach(delegate(OrderAttrData o) { o.value = Util.ToDBC(o.value); });
                if (Program.LanguageIsUS)
                {
                    OrderAttrData orderAttrData = orderAttrDatas.FirstOrDefault(
                        (OrderAttrData o) => o.key == rule.key);
                    // The stored value is kept only when the rule has no option list, is editable,
                    // or the value is one of the options. Otherwise the default comes back, which
                    // may be null and is turned into "" further down.
                    text2 = orderAttrData == null ? rule.auto_value_english :
                        string.IsNullOrEmpty(rule.combox_english) || rule.editable == 1 ||
                        array2.Contains(orderAttrData.value_english) ?
                        orderAttrData.value_english : rule.auto_value_english;
                }
                else
                {
                    OrderAttrData orderAttrData2 = orderAttrDatas.FirstOrDefault(
                        (OrderAttrData o) => o.key == rule.key);
                    text2 = orderAttrData2 == null ? rule.auto_value :
                        string.IsNullOrEmpty(rule.combox_list) || rule.editable == 1 ||
                        array2.Contains(orderAttrData2.value) ?
                        orderAttrData2.value : rule.auto_value;
                }
            }

            // The earlier editor was only hidden and detached, so lci.Control still points to it
            // here. Text the user typed into it therefore survives a rebuild and wins over the
            // default, the phone number and the stored attribute.
            if (lci.Control != null && lci.Control.Text != "")
            {
                text2 = lci.Control.Text;
            }

            string text3 = text2;
            if (text3 == null)
            {
                text3 = "";
            }

            text2 = Util.ToDBC(text3);
            // Counts come from the raw split, so empty entries count too. An empty list splits
            // into [""], with length 1 and nothing non-empty, so it falls through to a plain text
            // box. "a;b;" gives 3 entries. From 1 to 9 entries you get a grid dropdown, and 10 or
            // more give a searchable one.
            if (array2.Length > 0 && array2.Length < 10 && array2.Any(x => !string.IsNullOrEmpty(x)))
            {
                GridLookUpEdit editor = new GridLookUpEdit();
                editor.EnterMoveNextControl = true;
                editor.Properties.NullText = "";
                editor.Properties.AllowMouseWheel = false;
                int? editable = rule.editable;
                int? num = editable;
                int num2 = 1;
                // Typing is allowed only when editable equals 1. A null or any other value makes
                // the field pick-only.
                if (num.GetValueOrDefault() == num2 && num != null)
                {
                    editor.Properties.AutoComplete = false;
                    editor.Properties.TextEditStyle = TextEditStyles.Standard;
                    editor.Properties.ValidateOnEnterKey = true;
                }
                else
                {
                    editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }

                // While this await runs, lci still holds the old hidden control. The new editor is
                // attached only after the items are parsed.
                List<OrderFormatItem> list = await ParseOrderFormat(rule, Program.LanguageIsUS, text2);
                GridView gridView = new GridView();
                GridColumn gridColumn = new GridColumn();
                GridColumn gridColumn2 = new GridColumn();
                GridColumn gridColumn3 = new GridColumn();
                GridColumn gridColumn4 = new GridColumn();
                gridColumn.Caption = "名称";
                gridColumn.Visible = true;
                gridColumn.FieldName = "Key";
                gridColumn2.Caption = "单价";
                gridColumn2.Visible = true;
                gridColumn2.Width = 30;
                gridColumn2.FieldName = "Value";
                gridColumn3.Caption = "图片";
                // The picture column appears only if at least one item has image bytes.
                gridColumn3.Visible = (list != null && list.Count != 0
                                       && list.Any<OrderFormatItem>(
                                           (OrderFormatItem o) => o.image != null && o.image.Length > 0));
                gridColumn3.FieldName = "image";
                gridColumn4.Caption = "备注";
                gridColumn4.Visible = true;
                gridColumn4.FieldName = "Note";
                gridView.Columns.AddRange(new GridColumn[]
                {
                    gridColumn,
                    gridColumn2,
                    gridColumn3,
                    gridColumn4
                });
                editor.Properties.View = gridView;
                RepositoryItemPictureEdit repositoryItemPictureEdit = new RepositoryItemPictureEdit();
                editor.Properties.RepositoryItems.AddRange(new RepositoryItem[]
                {
                    repositoryItemPictureEdit
                });
                repositoryItemPictureEdit.NullText = "[无图片]";
                repositoryItemPictureEdit.SizeMode = PictureSizeMode.Zoom;
                gridColumn3.ColumnEdit = repositoryItemPictureEdit;
                editor.Properties.View.OptionsView.RowAutoHeight = true;
                editor.Properties.DataSource = list;
                editor.Properties.ValueMember = "Key";
                editor.Properties.DisplayMember = "Key";
                // The value matches an item's Key. When editable, text that isn't in the list goes
                // through ProcessNewValue.
                editor.EditValue = text2;
                editor.Properties.NullText = string.Empty;
                editor.Text = text2;
                editor.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                editor.Properties.Tag = rule;
                lci.Control = editor;
                // Clicking opens the popup unless the editor is read-only.
                editor.Click += delegate(object sender, EventArgs args)
                {
                    if (editor.Properties.ReadOnly)
                    {
                        return;
                    }

                    GridLookUpEdit gridLookUpEdit = sender as GridLookUpEdit;
                    if (gridLookUpEdit != null && !gridLookUpEdit.IsPopupOpen)
                    {
                        gridLookUpEdit.ShowPopup();
                    }
                };
                editor.KeyPress += Editor_KeyPress;
                editor.ProcessNewValue += GridlookUpEdit1_ProcessNewValue;
                if (isColor)
                {
                    editor.EditValueChanged += this.ColorEditorOnEditValueChanged;
                }
                else
                {
                    editor.EditValueChanged += this.EditorOnEditValueChanged;
                }

                // Only editors whose rule has a non-empty condition are registered. A rebuild
                // replaces the earlier editor for the same rule.
                if (array4.Any((string c) => !string.IsNullOrEmpty(c)))
                {
                    if (_conditionOrderFormatValuesForLookupEdit.ContainsKey(rule))
                    {
                        _conditionOrderFormatValuesForLookupEdit[rule] = editor;
                    }
                    else
                    {
                        _conditionOrderFormatValuesForLookupEdit.Add(rule, editor);
                    }
                }
            }
            else if (array2.Length >= 10 && array2.Any((string x) => !string.IsNullOrEmpty(x)))
            {
                SearchLookUpEdit editor2 = new SearchLookUpEdit();
                editor2.EnterMoveNextControl = true;
                editor2.Properties.NullText = "";
                int? editable = rule.editable;
                int? num = editable;
                int num2 = 1;
                if (num.GetValueOrDefault() == num2 && num != null)
                {
                    editor2.Properties.TextEditStyle = TextEditStyles.Standard;
                    editor2.Properties.ValidateOnEnterKey = true;
                    editor2.Popup += this.Properties_Popup;
                }
                else
                {
                    editor2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    editor2.Popup += this.Properties_PopupNoTextEdit;
                }

                GridView gridView2 = new GridView();
                GridColumn gridColumn6 = new GridColumn();
                GridColumn gridColumn7 = new GridColumn();
                GridColumn gridColumn8 = new GridColumn();
                gridColumn6.Caption = "名称";
                gridColumn6.Visible = true;
                gridColumn6.FieldName = "Key";
                gridColumn7.Caption = "单价";
                gridColumn7.Visible = true;
                gridColumn7.FieldName = "Value";
                gridColumn8.Caption = "备注";
                gridColumn8.Visible = true;
                gridColumn8.FieldName = "Note";
                gridView2.Columns.AddRange(new GridColumn[]
                {
                    gridColumn6,
                    gridColumn7,
                    gridColumn8
                });
                editor2.Properties.View = gridView2;
                RepositoryItemSearchLookUpEdit properties = editor2.Properties;
                List<OrderFormatItem> list = await ParseOrderFormat(rule, Program.LanguageIsUS, text2);
                properties.DataSource = list;
                editor2.Properties.ValueMember = "Key";
                editor2.Properties.DisplayMember = "Key";
                editor2.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                editor2.EditValue = text2;
                editor2.Properties.AllowMouseWheel = false;
                editor2.Properties.NullText = string.Empty;
                editor2.Text = text2;
                editor2.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                lci.Control = editor2;
                editor2.Tag = rule;
                editor2.Click += delegate(object sender, EventArgs args)
                {
                    if (editor2.Properties.ReadOnly)
                    {
                        return;
                    }

                    SearchLookUpEdit searchLookUpEdit = sender as SearchLookUpEdit;
                    if (searchLookUpEdit != null && !searchLookUpEdit.IsPopupOpen)
                    {
                        searchLookUpEdit.ShowPopup();
                    }
                };
                editor2.ProcessNewValue += this.SearchlookUpEdit1_ProcessNewValue;
                if (isColor)
                {
                    editor2.EditValueChanged += this.ColorEditorOnEditValueChanged;
                }
                else
                {
                    editor2.EditValueChanged += this.EditorOnEditValueChanged;
                }

                if (array4.Any((string c) => !string.IsNullOrEmpty(c)))
                {
                    if (_conditionOrderFormatValuesForLookupEdit.ContainsKey(rule))
                    {
                        _conditionOrderFormatValuesForLookupEdit[rule] = editor2;
                    }
                    else
                    {
                        _conditionOrderFormatValuesForLookupEdit.Add(rule, editor2);
                    }
                }
            }
            else
            {
                TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Text = text2;
                textEdit.EnterMoveNextControl = true;
                textEdit.KeyPress -= this.Text_KeyPress;
                // The extra key filter is attached only for digital fields.
                if (rule.is_digital)
                {
                    textEdit.KeyPress += this.Text_KeyPress;
                }

                // Plain text boxes always use the normal handler, even when isColor is true.
                textEdit.EditValueChanged += this.EditorOnEditValueChanged;
                textEdit.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                lci.Control = textEdit;
            }

            if (orderAttrDatas != null)
            {
                // This replaces the Tag set on the searchable editor, so that editor keeps the
                // rule in Tag only when there is no attribute data. In both languages the match is
                // key against rule.key, as in the prefill lookup above.
                lci.Control.Tag = orderAttrDatas.FirstOrDefault((OrderAttrData o) => o.key == rule.key);
            }

            if (lci.AppearanceItemCaption != null)
            {
                // Only the font family and size change. The caption's existing style is kept.
                lci.AppearanceItemCaption.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f,
                    lci.AppearanceItemCaption.Font.Style);
            }
        }
    }
}
