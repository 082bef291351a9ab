/*
 * Builds the input editor for one order attribute rule and puts it into a layout item, in place of
 * any control already there. It takes the option list and default value for the current language.
 * It then lets the buyer phone, stored attribute data or text already in the old control override
 * that value, in that order. It builds a drop-down grid lookup for fewer than ten options, a
 * searchable lookup for ten or more, and a plain text box when every option is empty. Rules with
 * an enable condition are stored against their layout item, and lookup editors for rules with a
 * condition list go into a second map that other handlers in the class read. Option text and the
 * chosen value are passed through Util.ToDBC before use.
 */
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
        /// <summary>
        /// Async because loading the option items is awaited; the layout item has no visible
        /// control from the moment the old one is hidden until the new editor is assigned.
        /// </summary>
        private async Task SetControl(OrderFormatData rule, bool isColor, LayoutControlItem lci)
        {
            // The old control is hidden and detached but lci.Control is not reassigned until a new
            // editor is built, so the text check further down still reads from it.
            Control previousControl = lci.Control;
            if (previousControl != null)
            {
                previousControl.Visible = false;
                previousControl.Parent = null;
            }

            if (!string.IsNullOrEmpty(rule.enable_condition))
            {
                // The indexer overwrites any earlier entry for the same rule, so rebuilding a
                // rule's editor keeps one entry pointing at the current layout item.
                _conditionOrderFormats[rule] = lci;
            }

            string[] rawOptions;
            if (!Program.LanguageIsUS)
            {
                // A null list becomes "", which splits to one empty element; the Any checks below
                // treat that as no options and fall through to a text box. For example, "A;B"
                // gives two options.
                rawOptions = (rule.combox_list ?? "").Split(';');
            }
            else
            {
                rawOptions = (rule.combox_english ?? "").Split(';');
            }

            // Options are converted the same way as stored values and the final field value, so
            // the Contains checks below compare like with like.
            string[] options = rawOptions.Select(Util.ToDBC).ToArray();
            // The condition list is only checked for a non-empty entry, which decides whether a
            // lookup editor is registered at the end.
            string[] conditions = (rule.condition_list ?? "").Split('|');
            string fieldValue;
            if (!Program.LanguageIsUS)
            {
                fieldValue = (rule.auto_value ?? "");
            }
            else
            {
                fieldValue = (rule.auto_value_english ?? "");
            }

            // The buyer phone replaces the rule default for the rule with this label, but stored
            // attribute data or existing control text can still override it below.
            if (_currentOrder != null && rule.label == "终端电话" && !string.IsNullOrEmpty(_currentOrder.buyer_phone))
            {
                fieldValue = _currentOrder.buyer_phone;
            }

            ICollection<OrderAttrData> orderAttrDatas;
            // Attribute data source, by priority: the frame's attributes when it has a script id
            // and attributes, else the current order's, else the alternate order data, else none.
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

            if (CurrentFrame != null && this.CurrentFrame.OrderAttrs == null)
            {
                this.Count = 1;
            }

            // Stored values only override the default when isChangeAttr is set. The ForEach
            // converts every stored value in place, so the shared attribute objects are changed,
            // not copies.
            if (isChangeAttr && orderAttrDatas != null)
            {
                orderAttrDatas.ForEach(delegate(OrderAttrData o) { o.value = Util.ToDBC(o.value); });
                if (Program.LanguageIsUS)
                {
                    OrderAttrData orderAttrData = orderAttrDatas.FirstOrDefault(
                        (OrderAttrData o) => o.key == rule.key);
                    // A stored value is kept when the rule has no option list, is editable, or the
                    // value is one of the options; otherwise the default is used. For example,
                    // options A and B with a stored C and editable 0 give the default. A null
                    // default is handled by the ?? below.
                    fieldValue = orderAttrData == null ? rule.auto_value_english :
                        string.IsNullOrEmpty(rule.combox_english) || rule.editable == 1 ||
                        options.Contains(orderAttrData.value_english) ?
                        orderAttrData.value_english : rule.auto_value_english;
                }
                else
                {
                    OrderAttrData orderAttrData = orderAttrDatas.FirstOrDefault(
                        (OrderAttrData o) => o.key == rule.key);
                    fieldValue = orderAttrData == null ? rule.auto_value :
                        string.IsNullOrEmpty(rule.combox_list) || rule.editable == 1 ||
                        options.Contains(orderAttrData.value) ?
                        orderAttrData.value : rule.auto_value;
                }
            }

            // Non-empty text in the control being replaced wins over every earlier source, so
            // rebuilding an editor keeps what is already shown.
            if (lci.Control != null && lci.Control.Text != "")
            {
                fieldValue = lci.Control.Text;
            }

            fieldValue = Util.ToDBC(fieldValue ?? "");
            // Empty entries count toward the length, so "A;B;" is three entries and gets the grid
            // lookup. Nine entries also get the grid lookup, and ten go to the search lookup.
            if (options.Length > 0 && options.Length < 10 && options.Any(x => !string.IsNullOrEmpty(x)))
            {
                GridLookUpEdit editor = new GridLookUpEdit();
                editor.EnterMoveNextControl = true;
                editor.Properties.NullText = "";
                editor.Properties.AllowMouseWheel = false;
                // Editable rules allow free typing and check it on Enter; text not in the list
                // raises ProcessNewValue, handled below.
                if (rule.editable == 1)
                {
                    editor.Properties.AutoComplete = false;
                    editor.Properties.TextEditStyle = TextEditStyles.Standard;
                    editor.Properties.ValidateOnEnterKey = true;
                }
                else
                {
                    editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }

                List<OrderFormatItem> list = await ParseOrderFormat(rule, Program.LanguageIsUS, fieldValue);
                GridView gridView = new GridView();
                GridColumn nameColumn = new GridColumn();
                GridColumn priceColumn = new GridColumn();
                GridColumn imageColumn = new GridColumn();
                GridColumn noteColumn = new GridColumn();
                nameColumn.Caption = "名称";
                nameColumn.Visible = true;
                nameColumn.FieldName = "Key";
                priceColumn.Caption = "单价";
                priceColumn.Visible = true;
                priceColumn.Width = 30;
                priceColumn.FieldName = "Value";
                imageColumn.Caption = "图片";
                // The image column is only shown when at least one item has non-empty image data;
                // its cells use the picture editor set up below.
                imageColumn.Visible = (list != null && list.Count != 0
                                       && list.Any<OrderFormatItem>(
                                           (OrderFormatItem o) => o.image != null && o.image.Length > 0));
                imageColumn.FieldName = "image";
                noteColumn.Caption = "备注";
                noteColumn.Visible = true;
                noteColumn.FieldName = "Note";
                gridView.Columns.AddRange(new GridColumn[]
                {
                    nameColumn,
                    priceColumn,
                    imageColumn,
                    noteColumn
                });
                editor.Properties.View = gridView;
                RepositoryItemPictureEdit repositoryItemPictureEdit = new RepositoryItemPictureEdit();
                editor.Properties.RepositoryItems.AddRange(new RepositoryItem[]
                {
                    repositoryItemPictureEdit
                });
                repositoryItemPictureEdit.NullText = "[无图片]";
                repositoryItemPictureEdit.SizeMode = PictureSizeMode.Zoom;
                imageColumn.ColumnEdit = repositoryItemPictureEdit;
                editor.Properties.View.OptionsView.RowAutoHeight = true;
                editor.Properties.DataSource = list;
                // Both value and display use the Key field, so EditValue is the item name string
                // and must match a Key to select a row.
                editor.Properties.ValueMember = "Key";
                editor.Properties.DisplayMember = "Key";
                editor.EditValue = fieldValue;
                editor.Properties.NullText = string.Empty;
                editor.Text = fieldValue;
                editor.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                // The rule goes on the Properties Tag; the control's own Tag is set separately at
                // the end to the matching attribute record.
                editor.Properties.Tag = rule;
                lci.Control = editor;
                // Clicking opens the popup unless the editor is read-only or already open.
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
                // Colour rules use a separate change handler; all other lookups and text boxes
                // share EditorOnEditValueChanged.
                if (isColor)
                {
                    editor.EditValueChanged += this.ColorEditorOnEditValueChanged;
                }
                else
                {
                    editor.EditValueChanged += this.EditorOnEditValueChanged;
                }

                // This branch does the same as an indexer assignment: one entry per rule, replaced
                // on rebuild.
                if (conditions.Any((string c) => !string.IsNullOrEmpty(c)))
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
            else if (options.Length >= 10 && options.Any((string x) => !string.IsNullOrEmpty(x)))
            {
                // Unlike the grid lookup, this editor gets no KeyPress handler, no AutoComplete
                // setting and no image column. The popup handler it uses depends on whether the
                // rule is editable.
                SearchLookUpEdit searchEditor = new SearchLookUpEdit();
                searchEditor.EnterMoveNextControl = true;
                searchEditor.Properties.NullText = "";
                if (rule.editable == 1)
                {
                    searchEditor.Properties.TextEditStyle = TextEditStyles.Standard;
                    searchEditor.Properties.ValidateOnEnterKey = true;
                    searchEditor.Popup += this.Properties_Popup;
                }
                else
                {
                    searchEditor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    searchEditor.Popup += this.Properties_PopupNoTextEdit;
                }

                GridView searchView = new GridView();
                GridColumn nameColumn = new GridColumn();
                GridColumn priceColumn = new GridColumn();
                GridColumn noteColumn = new GridColumn();
                nameColumn.Caption = "名称";
                nameColumn.Visible = true;
                nameColumn.FieldName = "Key";
                priceColumn.Caption = "单价";
                priceColumn.Visible = true;
                priceColumn.FieldName = "Value";
                noteColumn.Caption = "备注";
                noteColumn.Visible = true;
                noteColumn.FieldName = "Note";
                searchView.Columns.AddRange(new GridColumn[]
                {
                    nameColumn,
                    priceColumn,
                    noteColumn
                });
                searchEditor.Properties.View = searchView;
                RepositoryItemSearchLookUpEdit properties = searchEditor.Properties;
                List<OrderFormatItem> list = await ParseOrderFormat(rule, Program.LanguageIsUS, fieldValue);
                properties.DataSource = list;
                searchEditor.Properties.ValueMember = "Key";
                searchEditor.Properties.DisplayMember = "Key";
                // The popup is resized to fit its columns, which helps with the longer lists that
                // land here.
                searchEditor.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                searchEditor.EditValue = fieldValue;
                searchEditor.Properties.AllowMouseWheel = false;
                searchEditor.Properties.NullText = string.Empty;
                searchEditor.Text = fieldValue;
                searchEditor.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f);
                lci.Control = searchEditor;
                // The rule is stored on the control Tag here, not on Properties as with the grid
                // lookup.
                searchEditor.Tag = rule;
                searchEditor.Click += delegate(object sender, EventArgs args)
                {
                    if (searchEditor.Properties.ReadOnly)
                    {
                        return;
                    }

                    SearchLookUpEdit searchLookUpEdit = sender as SearchLookUpEdit;
                    if (searchLookUpEdit != null && !searchLookUpEdit.IsPopupOpen)
                    {
                        searchLookUpEdit.ShowPopup();
                    }
                };
                searchEditor.ProcessNewValue += this.SearchlookUpEdit1_ProcessNewValue;
                if (isColor)
                {
                    searchEditor.EditValueChanged += this.ColorEditorOnEditValueChanged;
                }
                else
                {
                    searchEditor.EditValueChanged += this.EditorOnEditValueChanged;
                }

                if (conditions.Any((string c) => !string.IsNullOrEmpty(c)))
                {
                    if (_conditionOrderFormatValuesForLookupEdit.ContainsKey(rule))
                    {
                        _conditionOrderFormatValuesForLookupEdit[rule] = searchEditor;
                    }
                    else
                    {
                        _conditionOrderFormatValuesForLookupEdit.Add(rule, searchEditor);
                    }
                }
            }
            else
            {
                // Shown when no option is non-empty, including a null or empty option list.
                TextEdit textEdit = new DevExpress.XtraEditors.TextEdit();
                textEdit.Text = fieldValue;
                textEdit.EnterMoveNextControl = true;
                // Removing before adding keeps at most one digit-filter subscription; only rules
                // marked digital get the filter.
                textEdit.KeyPress -= this.Text_KeyPress;
                if (rule.is_digital)
                {
                    textEdit.KeyPress += this.Text_KeyPress;
                }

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

            // Only family and size change; the caption's existing font style is kept.
            if (lci.AppearanceItemCaption != null)
            {
                lci.AppearanceItemCaption.Font = new Font(new FontFamily("Microsoft YaHei"), 9.5f,
                    lci.AppearanceItemCaption.Font.Style);
            }
        }
    }
}
