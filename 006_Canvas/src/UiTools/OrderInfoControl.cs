 /*
  * Shows and edits the order attributes of the frame selected on the canvas. SetOrder first saves
  * the previous frame's values and then switches CurrentFrame. It reloads product data through
  * SetProduct unless this is the first frame whose script matches DataSource. It also writes the
  * control's current attributes into a frame that has none yet. CreateScriptInfoFormat rebuilds
  * the attribute layout from the script's order formats, with the frame's saved values laid over
  * them. BindCustomer selects a customer and loads the end-user list once.
  */
 using CydeTo;
using CydeTo.DataTools;
 using CydeTo.Localization;
 using CydeTo.Utils;
 using Canvas.MyDrawTools;
 using DevExpress.XtraEditors;
 using DevExpress.XtraEditors.Controls;
 using DevExpress.XtraLayout;
 using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using System.Data;
 using System.Linq;
 using System.Threading.Tasks;
 using System.Windows.Forms;

 namespace Canvas.UiTools
 {
     public partial class OrderInfoControl : UserControl
     {
         /// <summary>
         /// The end-user list is fetched only in customer-selector mode and only while the lookup
         /// has no data source. Later calls with another customerId keep the first list. A null
         /// response leaves the source null, so the next call fetches again.
         /// </summary>
         private async Task BindCustomer(int customerId)
         {
             slueCustomers.EditValue = customerId;
             if (CustomerSelector && slue_customerName.Properties.DataSource == null)
             {
                 var endUsers = await MyHttpClient.GetAsyncResponseRawData<List<CCCustomerEndUser>>("api/enduser/list/by/" + customerId, null);
                 if (endUsers != null)
                 {
                     slue_customerName.Properties.DataSource = endUsers;
                 }
             }
         }

         public async Task SetOrder(Frame frame)
         {
             CommitCurrentFrameInfo();//保存之前框的结果，要不然会重复，客户会切换，结果选中的客户会一直是之前话的框的
             #region 第一步 给客户属性赋值
             _ignoreUpdate = true;
             isChangeAttr = true;
             if (CurrentFrame != frame)
             {
                 CurrentFrame = frame;
                 if (frame != null)
                 {
                     // Only the first frame that shares DataSource's script skips SetProduct and
                     // sets Count to 1. The flag then stays true, so every later frame goes
                     // through SetProduct, even one with the same script.
                     if (!IsChangeAttrWithSameScriptId && frame.ScriptId == DataSource.scriptId && frame.ScriptId!=null)
                     {
                         IsChangeAttrWithSameScriptId = true;
                         Count = 1;
                     }
                     else
                     {
                         await SetProduct(frame.ScriptId);
                     }

                     // A frame with no attributes of its own takes the control's current values. A
                     // new frame therefore starts with what is on screen.
                     if (frame.OrderAttrs == null)
                     {

                         CommitOrderAttrToFrame(frame);
                     }
                 }

             }


             // Only _ignoreUpdate is cleared here. isChangeAttr stays true after SetOrder.
             _ignoreUpdate = false;

             #endregion//基础流程不能变
         }

         /// <summary>
         /// Because this is async void, it returns to the caller before LoadBasicInfo finishes.
         /// </summary>
         public async void RefreshFrame(Frame frame, bool IsSameScript)
         {
             if (IsSameScript)
             {
                 letOrderForMatRefresh = false;
             }
             CurrentFrame = frame;
             await LoadBasicInfo();
         }

         private async void CreateScriptInfoFormat(List<OrderAttrData> orderAttrs, int scriptId)
         {
             #region 客户属性，可设置的orderformat
             // The layout and the three caches are cleared before the early return. Invalid input
             // therefore leaves an empty attribute panel rather than the previous script's fields.
             layoutControl2.Controls.Clear();
             layoutControl2.Clear(true, true);

             _conditionOrderFormats.Clear();
             _conditionOrderFormatValuesForLookupEdit.Clear();
             _conditionOrderFormatItem.Clear();
             if (orderAttrs == null || orderAttrs.Count == 0 || scriptId <= 0) return;//都判空
             List<OrderFormatData> newOrderFormats = new List<OrderFormatData>();

             var s = await ScriptInfoDataHelper.GetScriptInfoById(scriptId);
             if (s == null) return;
             if (orderAttrs != null)
             {
                 s.OrderFormats.ForEach((sc) =>
                     {
                         // Each format is copied field by field. The values laid over it below
                         // then change only the copy, not the objects returned by
                         // GetScriptInfoById.
                         var scnew = new OrderFormatData() { auto_value = sc.auto_value, auto_value_english = sc.auto_value_english, label = sc.label, name = sc.name, combox_list = sc.combox_list, combox_english = sc.combox_english, editable = sc.editable, english = sc.english, priority = sc.priority, Required = sc.Required };
                         newOrderFormats.Add(scnew);

                     });//得到一份新的副本，这样不冲突

                 newOrderFormats = FixOrderForMatColor(orderAttrs, newOrderFormats);

                 newOrderFormats.ForEach(of =>
                 {

                     // A saved attribute matches on either label or name, and the first match
                     // wins.
                     var orderattr = orderAttrs.FirstOrDefault(oa => of.label.Equals(oa.label) || of.name.Equals(oa.name));//都比较
                     if (orderattr != null)
                     {
                         of.auto_value = orderattr.value;
                         of.auto_value_english = orderattr.value_english;

                     }
                 });

                 // OrderBy is stable, so formats with equal priority keep the script's order.
                 newOrderFormats = newOrderFormats.OrderBy(p => p.priority).ToList();//优先级

             }
             await SetColorLayoutItem(newOrderFormats, scriptId);

             LayoutControlGroup layoutControlGroup1 = new LayoutControlGroup() { GroupBordersVisible = false, TextVisible = false };

             layoutControl2.SuspendLayout();//防止布局界面混乱
             ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
             // Formats whose label fails CheckLabelValidation get no layout item, though they
             // still went through SetColorLayoutItem.
             foreach (OrderFormatData orderFormat in newOrderFormats.Where(r => CheckLabelValidation(r.label)))
             {
                 LayoutControlItem o = new LayoutControlItem() { AllowHtmlStringInCaption = true, CustomizationFormText = Program.LanguageIsUS ? orderFormat.english : orderFormat.label, Text = Program.LanguageIsUS ? orderFormat.english : orderFormat.label};
                 o.Tag = orderFormat;

                 if (orderFormat.Required)
                 {
                     // The red asterisk renders as markup because AllowHtmlStringInCaption is set
                     // on the item.
                     o.Text += "<b><color=red>*</color></b>";
                 }

                 await SetAttrLayoutControlItem(orderFormat, o, false);//初始化赋值


                 layoutControlGroup1.AddItem(o);//添加布局item
             }

             // The new root group is swapped in inside BeginUpdate/EndUpdate, after all items were
             // added, so the layout is recalculated once.
             layoutControl2.BeginUpdate();
             layoutControl2.Root = layoutControlGroup1;
             ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
             layoutControl2.EndUpdate();
             layoutControl2.ResumeLayout();


             lciCount.Enabled = false;
             // The note comes from the attribute labelled 备注, using its English value when the UI
             // language is US. It is empty when no such attribute exists.
             meNote.Text = orderAttrs.FirstOrDefault(jv => jv.label == "备注") != null ? (Program.LanguageIsUS ? orderAttrs.FirstOrDefault(jw => jw.label == "备注").value_english : orderAttrs.FirstOrDefault(jx => jx.label == "备注").value) : "";


             letOrderForMatRefresh = false;

             #endregion

         }
     }
}
