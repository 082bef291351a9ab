/*
 * Shows a tree of product types and their series with one checkbox column per customer brand, and
 * saves which brands each series may use. When the form is shown, brands load first. Their
 * completion starts the product load and adds a tree column per enabled brand, and the product
 * completion builds the DataTable the tree binds to. Types and series share the table's id key,
 * with series ids negated. The OK handler uses that sign to find series rows, turns their checked
 * cells back into a comma-separated brand list and posts every series to the server.
 */
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using XWidgets;
namespace CydeTo.UiTools
{
	public class BrandForBurdenDlg : XtraForm
	{
		/// <summary>
		/// Backing table of the tree, null until product data is bound; one Int32 column per brand,
		/// named by the brand id, holds 1 or 0 for series rows.
		/// </summary>
		private DataTable dt;

		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private TreeList treeList1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private SimpleButton sbOK;

		private SimpleButton sbCancel;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private TreeListColumn treeListColumn1;

		private TreeListColumn treeListColumn2;

		private RepositoryItemCheckEdit repositoryItemCheckEdit2;

		public BrandForBurdenDlg()
		{
			this.InitializeComponent();
			base.Icon = global::CydeTo.Properties.Resources.logo;
		}

		private void BrandDlg_Shown(object sender, EventArgs e)
		{
			this.LoadBrand();
		}

		/// <summary>
		/// Fire-and-forget load: results arrive through the two subscribed handlers, not through
		/// the await.
		/// </summary>
		private async void LoadBrand()
		{
			CustomerPinPaiHelper brandHelper = new CustomerPinPaiHelper(false);
			brandHelper.OnErrorOccurred += BrandForBurdenDlg.OnBrandLoadError;
			brandHelper.OnLoadDataCompleted += this.OnBrandLoadCompleted;
			string url = string.Format("api/Customer/GetcustomerPinPai", new object[0]);
			await brandHelper.LoadData(url, false);
		}

		/// <summary>
		/// Each brand gets a visible column whose FieldName is the brand id text, so it binds to
		/// the same-named column of dt.
		/// </summary>
		private void BrandDataBinding(IEnumerable<CustomerPinPai> brandDatas)
		{
			try
			{
				foreach (CustomerPinPai current in brandDatas)
				{
					TreeListColumn treeListColumn = new TreeListColumn();
					treeListColumn.Caption = current.name;
					treeListColumn.Tag = current.id;
					treeListColumn.FieldName = current.id.ToString();
					treeListColumn.Visible = true;
					this.treeList1.Columns.AddRange(new TreeListColumn[]
					{
						treeListColumn
					});
					this.treeList1.Refresh();
				}
			}
			catch (Exception)
			{
				XtraMessageBox.Show(string.Format(global::CydeTo.Localization.MessageInfo.LoadErrorMsg, global::CydeTo.Localization.CommonWords.BrandDataBinding), Program.Vendor);
			}
		}

		private async void LoadProducts()
		{
			ProductSeriesHelper productSeriesHelper = new ProductSeriesHelper();
			productSeriesHelper.OnErrorOccurred += BrandForBurdenDlg.OnProductLoadError;
			productSeriesHelper.OnLoadDataCompleted += this.OnProductLoadCompleted;
			await productSeriesHelper.LoadData(false);
		}

		private void ProductDataBinding(IEnumerable<ProductSeriesData> ProductSeriesData)
		{
			try
			{
				this.dt = new DataTable();
				this.dt.Columns.Add("id", System.Type.GetType("System.Int32"));
				this.dt.Columns.Add("pid", System.Type.GetType("System.Int32"));
				this.dt.Columns.Add("name", System.Type.GetType("System.String"));
				this.dt.Columns.Add("Obj", System.Type.GetType("System.Object"));
				// Columns are created for every loaded brand, disabled ones too, although only
				// enabled brands get a visible tree column.
				CustomerPinPaiHelper.CustomerPinPai.ForEach(delegate(CustomerPinPai o)
				{
					this.dt.Columns.Add(o.id.ToString(), System.Type.GetType("System.Int32"));
				});
				using (IEnumerator<ProductType> enumerator = (from x in ProductTypeHelper.ProductTypes
				orderby x.priority
				select x).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ProductType current = enumerator.Current;
						DataRow dataRow = this.dt.NewRow();
						dataRow["id"] = current.id;
						// Type rows keep their own id and store their parent id negated.
						dataRow["pid"] = -current.pid;
						dataRow["name"] = current.name;
						dataRow["Obj"] = null;
						this.dt.Rows.Add(dataRow);
					}
				}
				using (IEnumerator<ProductSeriesData> enumerator2 = (from x in ProductSeriesData
				orderby x.priority
				select x).GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						ProductSeriesData current2 = enumerator2.Current;
						DataRow dataRow2 = this.dt.NewRow();
						// Series ids are negated so they share the id key with type ids without
						// clashing, e.g. series 5 under type 2 becomes id -5, pid 2; sbOK_Click
						// relies on id < 0 to find these rows.
						dataRow2["id"] = -current2.id;
						dataRow2["pid"] = current2.cc_product_type.id;
						dataRow2["name"] = current2.name;
						dataRow2["Obj"] = current2;
						CustomerPinPaiHelper.CustomerPinPai.ForEach(delegate(CustomerPinPai o)
						{
							List<int> list;
							// brand_id is a comma-separated id list: for "3,7", brand 7 gets 1 and
							// brand 5 gets 0; a null list leaves every brand at 0. A non-numeric
							// entry makes int.Parse throw, which ends in the catch below.
							if (current2.brand_id == null)
							{
								list = null;
							}
							else
							{
								list = new List<string>(current2.brand_id.Split(new char[]
								{
									','
								}, StringSplitOptions.RemoveEmptyEntries)).ConvertAll<int>((string s) => int.Parse(s));
							}
							int num;
							if (list != null && list.Contains(o.id))
							{
								num = 1;
							}
							else
							{
								num = 0;
							}
							dataRow2[o.id.ToString()] = num;
						});
						this.dt.Rows.Add(dataRow2);
					}
				}
				this.treeList1.DataSource = this.dt;
				this.treeList1.ExpandToLevel(1);
			}
			catch (Exception)
			{
				XtraMessageBox.Show(string.Format(global::CydeTo.Localization.MessageInfo.LoadErrorMsg, global::CydeTo.Localization.CommonWords.ProductDataBinding), Program.Vendor);
			}
		}

		private void treeList1_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			// Only nodes below the top level get a checkbox, in every column except name; it maps
			// checked to 1, unchecked to 0 and grayed to -1, the same values ProductDataBinding
			// stores.
			if (e.Node.Level >= 1 && e.Column.FieldName != "name")
			{
				RepositoryItemCheckEdit repositoryItemCheckEdit = new RepositoryItemCheckEdit();
				repositoryItemCheckEdit.ValueChecked = 1;
				repositoryItemCheckEdit.ValueUnchecked = 0;
				repositoryItemCheckEdit.ValueGrayed = -1;
				e.RepositoryItem = repositoryItemCheckEdit;
			}
		}

		private async void sbOK_Click(object sender, EventArgs e)
		{
			// If dt is still null because products have not loaded, the resulting exception also
			// lands in the catch and shows the save error.
			try
			{
				List<ProductSeriesData> seriesList = new List<ProductSeriesData>();
				for (int num = 0; num < this.dt.Rows.Count; num++)
				{
					DataRow currentRow = this.dt.Rows[num];
					// Reads cells across all brands, so assignments to disabled, hidden brands are
					// written back unchanged.
					if (Convert.ToInt32(currentRow["id"].ToString()) < 0)
					{
						ProductSeriesData productSeriesData = currentRow["Obj"] as ProductSeriesData;
						List<int> idsList = new List<int>();
						CustomerPinPaiHelper.CustomerPinPai.ForEach(delegate(CustomerPinPai o)
						{
							if (Convert.ToInt32(currentRow[o.id.ToString()]) == 1)
							{
								idsList.Add(o.id);
							}
						});
						// Overwrites the loaded series object with e.g. "3,7", or an empty string
						// when no brand is checked.
						productSeriesData.brand_id = string.Join<int>(",", idsList);
						seriesList.Add(productSeriesData);
					}
				}
				WaitHelper.StartWaiting(this);
				using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
				{
					HttpResponseMessage response = await httpClient.PostAsJsonAsync("api/CCProductSeries/PostPasteProductSeries", seriesList);
					response.EnsureSuccessStatusCode();
					// The waiting indicator is stopped here on success and in the catch on
					// failure.
					WaitHelper.StopWaiting();
					XAlertControl.Alert(this, global::CydeTo.Localization.MessageInfo.SaveSuccess, "", XAlertPos.ScreenCenter);
				}
			}
			catch (Exception)
			{
				WaitHelper.StopWaiting();
				XtraMessageBox.Show(global::CydeTo.Localization.MessageInfo.SaveInfoError, Program.Vendor);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the tree and the OK/Cancel buttons; Cancel is the form's CancelButton, the tree
		/// builds its hierarchy from id and pid, rows whose id is 0 are drawn bold, and Shown
		/// starts the brand load.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BrandForBurdenDlg));
			StyleFormatCondition styleFormatCondition = new StyleFormatCondition();
			this.treeListColumn2 = new TreeListColumn();
			this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
			this.layoutControl1 = new LayoutControl();
			this.sbOK = new SimpleButton();
			this.sbCancel = new SimpleButton();
			this.treeList1 = new TreeList();
			this.treeListColumn1 = new TreeListColumn();
			this.layoutControlGroup1 = new LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((ISupportInitialize)this.repositoryItemCheckEdit2).BeginInit();
			((ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((ISupportInitialize)this.treeList1).BeginInit();
			((ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((ISupportInitialize)this.layoutControlItem1).BeginInit();
			((ISupportInitialize)this.layoutControlItem2).BeginInit();
			((ISupportInitialize)this.layoutControlItem3).BeginInit();
			((ISupportInitialize)this.emptySpaceItem1).BeginInit();
			base.SuspendLayout();
			this.treeListColumn2.Caption = "id";
			this.treeListColumn2.ColumnEdit = this.repositoryItemCheckEdit2;
			this.treeListColumn2.FieldName = "id";
			this.treeListColumn2.Name = "treeListColumn2";
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			this.layoutControl1.Controls.Add(this.sbOK);
			this.layoutControl1.Controls.Add(this.sbCancel);
			this.layoutControl1.Controls.Add(this.treeList1);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(848, 565);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			this.sbOK.Image = (System.Drawing.Image)resources.GetObject("sbOK.Image");
			this.sbOK.Location = new System.Drawing.Point(692, 531);
			this.sbOK.Name = "sbOK";
			this.sbOK.Size = new System.Drawing.Size(70, 22);
			this.sbOK.StyleController = this.layoutControl1;
			this.sbOK.TabIndex = 6;
			this.sbOK.Text = "确定";
			this.sbOK.Click += new EventHandler(this.sbOK_Click);
			this.sbCancel.DialogResult = DialogResult.Cancel;
			this.sbCancel.Image = (System.Drawing.Image)resources.GetObject("sbCancel.Image");
			this.sbCancel.Location = new System.Drawing.Point(766, 531);
			this.sbCancel.Name = "sbCancel";
			this.sbCancel.Size = new System.Drawing.Size(70, 22);
			this.sbCancel.StyleController = this.layoutControl1;
			this.sbCancel.TabIndex = 5;
			this.sbCancel.Text = "取消";
			this.treeList1.Columns.AddRange(new TreeListColumn[]
			{
				this.treeListColumn1,
				this.treeListColumn2
			});
			this.treeList1.CustomizationFormBounds = new System.Drawing.Rectangle(235, 543, 210, 179);
			styleFormatCondition.Appearance.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			styleFormatCondition.Appearance.Options.UseFont = true;
			styleFormatCondition.ApplyToRow = true;
			styleFormatCondition.Column = this.treeListColumn2;
			styleFormatCondition.Condition = FormatConditionEnum.Equal;
			styleFormatCondition.Value1 = 0;
			this.treeList1.FormatConditions.AddRange(new StyleFormatCondition[]
			{
				styleFormatCondition
			});
			this.treeList1.KeyFieldName = "id";
			this.treeList1.Location = new System.Drawing.Point(12, 29);
			this.treeList1.Name = "treeList1";
			this.treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
			this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList1.OptionsView.EnableAppearanceEvenRow = true;
			this.treeList1.ParentFieldName = "pid";
			this.treeList1.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit2
			});
			this.treeList1.Size = new System.Drawing.Size(824, 498);
			this.treeList1.TabIndex = 4;
			this.treeList1.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(this.treeList1_CustomNodeCellEdit);
			this.treeListColumn1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.treeListColumn1.AppearanceHeader.Options.UseFont = true;
			this.treeListColumn1.Caption = "目录名称";
			this.treeListColumn1.FieldName = "name";
			this.treeListColumn1.MinWidth = 32;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.AllowSort = false;
			this.treeListColumn1.OptionsColumn.ReadOnly = true;
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 0;
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.emptySpaceItem1
			});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(848, 565);
			this.layoutControlGroup1.TextVisible = false;
			this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem1.Control = this.treeList1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(828, 519);
			this.layoutControlItem1.Text = "请选择配料设置品牌";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(117, 14);
			this.layoutControlItem2.Control = this.sbCancel;
			this.layoutControlItem2.Location = new System.Drawing.Point(754, 519);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(74, 26);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(74, 26);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(74, 26);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem3.Control = this.sbOK;
			this.layoutControlItem3.Location = new System.Drawing.Point(680, 519);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(74, 26);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(74, 26);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(74, 26);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 519);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(680, 26);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.sbCancel;
			base.ClientSize = new System.Drawing.Size(848, 565);
			base.Controls.Add(this.layoutControl1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "BrandForBurdenDlg";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "配料设置";
			base.Shown += new EventHandler(this.BrandDlg_Shown);
			((ISupportInitialize)this.repositoryItemCheckEdit2).EndInit();
			((ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((ISupportInitialize)this.treeList1).EndInit();
			((ISupportInitialize)this.layoutControlGroup1).EndInit();
			((ISupportInitialize)this.layoutControlItem1).EndInit();
			((ISupportInitialize)this.layoutControlItem2).EndInit();
			((ISupportInitialize)this.layoutControlItem3).EndInit();
			((ISupportInitialize)this.emptySpaceItem1).EndInit();
			base.ResumeLayout(false);
		}

		private static void OnBrandLoadError(Exception ex)
		{
			XtraMessageBox.Show(string.Format(global::CydeTo.Localization.MessageInfo.LoadErrorMsg, global::CydeTo.Localization.CommonWords.Brand), Program.Vendor);
		}

#pragma warning disable 1998
		/// <summary>
		/// Starts the product load before binding brand columns; ProductDataBinding later reads the
		/// static brand list filled by this load. A brand counts as enabled unless disable is
		/// exactly 1.
		/// </summary>
		private async void OnBrandLoadCompleted()
		{
			this.LoadProducts();
			this.BrandDataBinding((
				from b in CustomerPinPaiHelper.CustomerPinPai
				where b.disable.GetValueOrDefault() != 1 || !b.disable.HasValue
				select b).ToList());
		}
#pragma warning restore 1998

		private static void OnProductLoadError(Exception ex)
		{
			// Unlike the brand handler, this appends the exception text to the message.
			XtraMessageBox.Show(string.Format(global::CydeTo.Localization.MessageInfo.LoadErrorMsg, "Script") + ex, Program.Vendor);
		}

#pragma warning disable 1998
		private async void OnProductLoadCompleted()
		{
			this.ProductDataBinding(ProductSeriesHelper.ProductSeries);
		}
#pragma warning restore 1998
	}
}
