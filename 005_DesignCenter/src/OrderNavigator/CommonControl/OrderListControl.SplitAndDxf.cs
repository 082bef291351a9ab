/*
 * Handles order-grid actions: copying a finance group's pay percent into matching rows, hover
 * hints for locked orders, ERP send logs and review history, a manual split editor that loads and
 * saves an order's BOM and hardware lists, and DXF export of selected orders. The grid's data
 * source list is the state these handlers share. The mouse handler also keeps the last hovered
 * column and row handle so the lock tip is redrawn only when the hovered cell changes. Every
 * server call goes through MyHttpClient with relative API paths.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas.MyDrawTools.Dxf;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Localization;
using CydeTo.UiTools;
using DevExpress.Printing;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using netDxf;
using Header = netDxf.Header;
using Newtonsoft.Json.Linq;
using XWidgets;
using DesignCenter.Design;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace DesignCenter.OrderNavigator.CommonControl
{
	public partial class OrderListControl : UserControl, ITabContent
	{
		/// <summary>
		/// Updates matching rows in place, turning the group's fraction into a percentage (0.3
		/// becomes 30), then refreshes the grid so the new values are drawn.
		/// </summary>
		async void RefreshPayPercent(FinanceOrderGroup finance)
		{
			var orders = gridControl.DataSource as List<OrderData>;
			orders.ForEach(o =>
			{
				if (finance.id == o.finance_group_id)
					o.pay_percent = finance.pay_percent * 100;
			});
			gridControl.RefreshDataSource();
		}

		async void gridView_MouseMove(object sender, MouseEventArgs e)
		{
			// The cursor is reset on every move, so no other cursor survives hovering over the
			// grid.
			Cursor = Cursors.Default;
			var view = sender as GridView;

			if (null == view) return;

			var hitInfo = view.CalcHitInfo(e.Location);

			var order = view.GetRow(hitInfo.RowHandle) as OrderData;

			// Only data rows count here; hovering outside a row or column hides the shipping tip.
			if (null != hitInfo.Column && hitInfo.RowHandle >= 0)
			{
				// The tip is hidden and shown again only on entering a new cell, not on every
				// pixel of movement inside the same one.
				if (lastMouseColumn != hitInfo.Column || hitInfo.RowHandle != lastMouseRowHandle)
				{
					shippingTip.Hide(this);
					if (order.lock_order == 1)
					{
						if (hitInfo.Column == gColumnOrderCode)
						{
							var text = "已锁定";
							shippingTip.Show(text, this, e.X, e.Y + 20);
						}

					}
					lastMouseColumn = hitInfo.Column;
					lastMouseRowHandle = hitInfo.RowHandle;
				}
			}
			else
				shippingTip.Hide(this);

			// Order is null when the pointer is not over a data row, so hint handling stops there.
			if (null == order || null == hitInfo.Column) return;

			// For orders not yet sent to ERP, the status log is fetched from the server on each
			// move over the tip column.
			if (hitInfo.Column.FieldName == "tip" && string.IsNullOrEmpty(order.erp_order_id))
			{
				try
				{
				using (var client = MyHttpClient.GetHttpClient())
				{
					var response =
						await client.GetAsync("api/OrderAttr/Get_statuslog_ByOrderId?orderId=" + order.id);
					response.EnsureSuccessStatusCode();

					var logs = await response.Content.ReadAsAsync<List<StatusLog>>();
					// An empty log leaves the current hint as it is.
					if (logs.Count == 0) return;
					toolTipController1.AllowHtmlText = true;
					// Only the newest log entry's note is shown, chosen by create_time.
					var tip = $"<b><color=#009900><size=8>{"发送Erp日志"}</size></color><size=6>{
							(logs.OrderByDescending(o => o.create_time).First()).note
						}</size><b>";
					toolTipController1.ShowHint(tip, Control.MousePosition);
				}
				}
				catch (Exception)
				{
				}
			}
			else if (null != order.statusLog && order.statusLog.Count > 0 && hitInfo.Column.FieldName == "gc_orderStatus")
			{
				// Only the four review statuses are listed in the review history hint.
				var logs =
					order.statusLog.Where(
						log =>
							log.status == "not_confirm" || log.status == "business_confirmed" ||
							log.status == "had_confirmcus" || log.status == "had_confirm").ToList();
				if (logs.Count() == 0) return;
				string title = "<b>审核记录如下：</b><br>";
				logs.ForEach(
					p =>
					{
						var status = CydeTo.Extensions.EnumConvertorHelper.GetEnumByName<OrderStatus>(p.status)
							.GetDescription(CydeTo.Program.LanguageIsUS);
						// Padding lines up the status and user columns; English status names get
						// 20 characters and Chinese ones 8.
						title +=
							$"<b><color=red>{ (CydeTo.Program.LanguageIsUS ? status.PadRight(20) :
									status.PadRight(8)) }{ (p.UserName != null ? p.UserName.PadRight(8) : "") }{ p.create_time.Value.ToString("yyyy-MM-dd HH:mm:ss") }</color></b><br>";
					});
				toolTipController1.AllowHtmlText = true;
				toolTipController1.ShowHint(title, e.Location);
			}
			else
			{
				toolTipController1.HideHint();
			}
		}

		async void btn_CustomOk_Click(object sender, EventArgs e)
		{
			var focusRow = gridView.GetFocusedRow() as OrderData;
			if (null == focusRow) return;
			// A reviewed order cannot be split by hand again, so the editor is never opened for
			// it.
			if (focusRow.status == OrderStatus.had_confirm.ToString())
			{
				XAlertControl.Alert(null, "已审核的订单无法再人工拆单！", "", XAlertPos.BottomRight);
				return;
			}

			try
			{
				List<OutitemBomData> boms;
				List<OutitemAddonData> addons;
				List<string> colors;

				WaitHelper.StartWaiting(this);
				string urlBom = $"api/CCOutitemBom/Getcc_outitem_bomByOrderId?order_id={focusRow.id}";
				string urlAddon = $"api/CCOutitemAddon/Getcc_outitem_addonByOrderId?order_id={focusRow.id}";
				boms = await MyHttpClient.GetAsyncData2<List<OutitemBomData>>(urlBom);
				addons = await MyHttpClient.GetAsyncData2<List<OutitemAddonData>>(urlAddon);
				WaitHelper.StopWaiting();
				// Color is split on '/' and space; when exactly two parts remain, each "key:value"
				// part adds its value, and the full string is added last. For example,
				// "A:Red/B:White" gives Red, White and then "A:Red/B:White".
				var colorsString = (focusRow.color ?? string.Empty).Split(new[] { '/', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				colors = new List<string>();
				if (colorsString.Length == 2)
				{
					var splitResults = colorsString.ToList();
					splitResults.ForEach(x =>
					{
						string[] arr = x.Split(new[] { ':' },
								StringSplitOptions.RemoveEmptyEntries);
						if (arr.Length == 2)
						{
							var one = arr[1];
							colors.Add(one);
						}
					});
				}

				if (!string.IsNullOrEmpty(focusRow.color))
				{
					colors.Add(focusRow.color);
				}

				using (var form = new OutitemBomManual(boms, addons, colors))
				{
					// The editor hands back its edited lists through this event, replacing the
					// local lists so the save below sends the edited data.
					form.EditItemCompleted +=
						(tuple =>
						{
							boms = tuple.Item1;
							addons = tuple.Item2;
						});

					// Cancelling the dialog saves nothing to the server.
					if (form.ShowDialog() != DialogResult.OK) return;

					try
					{
						WaitHelper.StartWaiting(this);
						var orderOutitemMapper = new OrderOutitemMapper();
						orderOutitemMapper.OutitemBomList = boms;
						orderOutitemMapper.OutitemAddonList = addons;
						var urlSave = $"api/CCOrder/PutBomsAndAddons?orderId={focusRow.id}";
						await MyHttpClient.PutAsJsonAsync<int>(urlSave, orderOutitemMapper);
						WaitHelper.StopWaiting();
						XAlertControl.Alert(null, MessageInfo.SaveSuccess, "", XAlertPos.BottomRight);
					}
					catch (Exception)
					{
						WaitHelper.StopWaiting();
						XtraMessageBox.Show(MessageInfo.SaveInfoError, Program.Vendor);
						return;
					}
				}
			}
			catch (Exception) { WaitHelper.StopWaiting(); XAlertControl.Alert(null, "加载材料和五金列表失败！", "", XAlertPos.BottomRight); }

		}

		private async Task ExportDxf()
		{
			// Stops with an alert when no order is selected.
			var selectedOrders = gridView.GetSelectList<OrderData>();
			if (selectedOrders.Count == 0)
			{
				XAlertControl.Alert(ParentForm, "请先选择订单！", "", XAlertPos.BottomRight);
				return;
			}

			var folderPath = string.Empty;
			using (var dialog = new FolderBrowserDialog())
			{
				dialog.Description = "选择导出CAD文件目录";
				dialog.ShowNewFolderButton = true;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					folderPath = dialog.SelectedPath;
				}
			}
			// A cancelled folder dialog leaves the path empty and ends the export.
			if (string.IsNullOrWhiteSpace(folderPath)) return;

			if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

			// Orders are grouped by finance group, and each group becomes one DXF file.
			var orderGroups = selectedOrders.GroupBy(o => o.finance_group_id).ToList();
			var sum = orderGroups.Count;
			var form = new ShowDialogForm(@"导出CAD文件", @"正在导出订单的CAD文件...", "", sum);
			try
			{
				var i = 1;
				foreach (var orderGroup in orderGroups)
				{
					form.SetCaption(string.Format(@"执行进度（{0}/{1}）", i++, sum));
					var docDxf = new DxfDocument();
					// Each file is written in the AutoCAD 2007 DXF format.
					docDxf.DrawingVariables.AcadVer = Header.DxfVersion.AutoCad2007;

					await DrawDxfProxy.OrderToDxf(orderGroup.ToList(), docDxf);

					var order = orderGroup.First();
					// The file is named after the first order in the group, using the group code
					// when the order has a finance group and the order code otherwise.
					var name = Path.Combine(folderPath, $@"{order.customer}_{(null != order.FinanceOrderGroup ? order.FinanceOrderGroup.group_code : order.order_code)}.dxf");
					// In netDxf the second argument asks for binary DXF output.
					docDxf.Save(name, true);
				}
				form.Close();

				XAlertControl.Alert(ParentForm, string.Format(MessageInfo.SuccessInfo, CommonWords.Export),
					"", XAlertPos.BottomRight);
			}
			catch (Exception ex)
			{
				// Any failure closes the progress form and stops the remaining groups, but files
				// already written stay on disk.
				form.Close();
				XtraMessageBox.Show($@"{string.Format(MessageInfo.ErrorInfo, CommonWords.Export)}{ex.Message}", Program.Vendor);
			}
		}
	}
}
