/*
 * Refreshes the customer-dependent parts of the order form and adds attribute rows to its layout.
 * For the selected customer, it rebuilds the brand choices from the customer's comma-separated
 * brand text plus the current order's brand. When customer selection mode is on, it also clears
 * the contact fields and reloads that customer's end users from the HTTP API. Attribute rows get a
 * localized caption and are placed in a layout group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Canvas.UiTools
{
	public partial class OrderInfoControl : UserControl
	{
		private async void LoadCustomerInfo()
		{
			// Both brand rows start hidden and are shown again only when a non-empty brand list is
			// built below.
			this.lciBrand.Visibility = (this.lciAddBrand.Visibility = LayoutVisibility.Never);
			if (this.slueCustomers.EditValue != null)
			{
				OrderFormBasicData basicData = OrderFormBasicHelper.OrderFormBasicItemDatas;
				if (basicData != null && basicData.CustomerList != null)
				{
					CustomerData customer = basicData.CustomerList.FirstOrDefault((CustomerData s) => s.id == ((this.slueCustomers != null) ? ((int?)((int)this.slueCustomers.EditValue)) : null));
					if (customer != null)
					{
						if (customer.pinpai != null)
						{
							List<string> list = (from s in customer.pinpai.Split(new char[]
							{
								','
							}, StringSplitOptions.RemoveEmptyEntries)
							select s).ToList<string>();
							this.customerBrandList = list;
							// When the form shows the current order's own customer, the order's
							// brand is added so it stays selectable; Distinct then drops repeats,
							// e.g. "A,B" with order brand "B" gives [A, B].
							if (this._currentOrder != null && this.slueCustomers.EditValue != null && (int)this.slueCustomers.EditValue == this._currentOrder.customer_id)
							{
								this.customerBrandList.Add(this._currentOrder.brand_name);
							}
							this.customerBrandList = (from s in this.customerBrandList
							select s).Distinct<string>().ToList<string>();
							if (this.customerBrandList.Count > 0)
							{
								this.ShowCustomerBrand(this._mode, true);
								this.cbBrandName.DataSource = this.customerBrandList;
								// The first brand is preselected.
								this.cbBrandName.SelectedItem = this.customerBrandList[0];
							}
						}
						if (OrderInfoControl.CustomerSelector)
						{
							this.teCustomerPhone.EditValue = null;
							this.teProjectAddr.EditValue = null;
							this.teCustomerName.EditValue = null;
							List<CCCustomerEndUser> endUsers = await MyHttpClient.GetAsyncResponseRawData<List<CCCustomerEndUser>>("api/enduser/list/by/" + customer.id, null);
							if (endUsers != null)
							{
								CCCustomerEndUser selected = this.slue_customerName.EditValue as CCCustomerEndUser;
								this.slue_customerName.Properties.DataSource = endUsers;
								if (selected != null)
								{
									// The selection is matched by id, giving null if the earlier
									// end user is not in the reloaded list.
									this.slue_customerName.EditValue = endUsers.FirstOrDefault((CCCustomerEndUser s) => s.id == selected.id);
								}
							}
						}
					}
				}
			}
		}

		private async Task AddAttrLayoutControlItem(OrderFormatData rule, LayoutControlItem lci)
		{
			// The Begin/EndInit pairs enclose the awaited setup, so the layout takes all changes
			// together at EndInit.
			this.layoutControl1.BeginInit();
			lci.BeginInit();
			lci.Tag = rule;
			// The caption uses the English text when the program language is US, otherwise the
			// label.
			lci.Text = (CydeTo.Program.LanguageIsUS ? rule.english : rule.label);
			lci.CustomizationFormText = (CydeTo.Program.LanguageIsUS ? rule.english : rule.label);
			await this.SetAttrLayoutControlItem(rule, lci, true);
			lci.AppearanceItemCaption.Font = new Font(new FontFamily("Microsoft YaHei"), 10.5f, lci.AppearanceItemCaption.Font.Style);
			lci.Parent = this.layoutControlGroup4;
			lci.EndInit();
			this.layoutControl1.EndInit();
		}
	}
}
