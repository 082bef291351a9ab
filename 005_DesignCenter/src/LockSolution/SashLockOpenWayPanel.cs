/*
 * Shows, for one product series, which lock open ways are enabled for each sash count from one to
 * eight, and which one is the default. Each of eight tabs holds a card grid bound to a list of
 * GroupItem rows: one row per open way of that count, checked when a matching enabled setting
 * exists. Loading runs through SashOpenWayHelper, whose completion callback rebinds all eight
 * grids, and the DataSource getter turns the checked cards back into setting records. A combo box
 * swaps the sliding-sash tabs for an embedded LeafLockOpenWayPanel. SystemMode decides whether
 * cards can be edited, double-clicked or given a new default.
 */
using CydeTo.DataTools;
using CydeTo.Helper;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DesignCenter.LockSolution
{
	public partial class SashLockOpenWayPanel : UserControl
	{
		/// <summary>
		/// The handler is attached before EditValue is set. The two visibility lines then produce
		/// the same state as the handler's non-"平开" branch, so the sash tabs show first whether or
		/// not that assignment raised the event.
		/// </summary>
		public SashLockOpenWayPanel()
		{
			this.InitializeComponent();
			this.comboBoxEdit1.SelectedValueChanged += new EventHandler(this.comboBoxEdit1_SelectedValueChanged);
			this.comboBoxEdit1.EditValue = "推拉";
			this.lciSash.Visibility = LayoutVisibility.Always;
			this.lciLeaf.Visibility = LayoutVisibility.Never;
			// Double-clicks in the embedded leaf panel are passed on unchanged through
			// LeafCardViewDoubleClicked.
			this.leafLockOpenWayPanel1.CardViewDoubleClicked += new Action<LeafLockOpenWayPanel.OpenWayItem>(this.leafLockOpenWayPanel1_CardViewDoubleClicked);
		}

		/// <summary>
		/// Raised by CardView_DoubleClick, and only while SystemMode is true.
		/// </summary>
		public event Action<SashLockOpenWayPanel.GroupItem> SashCardViewDoubleClicked;

		public event Action<LeafLockOpenWayPanel.OpenWayItem> LeafCardViewDoubleClicked;

		/// <summary>
		/// Relays the leaf panel's item. With no subscriber, the double-click is dropped.
		/// </summary>
		private void leafLockOpenWayPanel1_CardViewDoubleClicked(LeafLockOpenWayPanel.OpenWayItem obj)
		{
			if (this.LeafCardViewDoubleClicked != null)
			{
				this.LeafCardViewDoubleClicked(obj);
			}
		}

		/// <summary>
		/// The setter applies one flag to all eight card views. It shows the card caption (where
		/// the default badge is drawn), allows editing, and shows the IsChecked column. When false,
		/// the cards are read-only and carry only the open-way picture.
		/// </summary>
		public bool SystemMode
		{
			get
			{
				return this._systemMode;
			}
			set
			{
				this.cardView1.OptionsView.ShowCardCaption = value;
				this.cardView2.OptionsView.ShowCardCaption = value;
				this.cardView3.OptionsView.ShowCardCaption = value;
				this.cardView4.OptionsView.ShowCardCaption = value;
				this.cardView5.OptionsView.ShowCardCaption = value;
				this.cardView6.OptionsView.ShowCardCaption = value;
				this.cardView7.OptionsView.ShowCardCaption = value;
				this.cardView8.OptionsView.ShowCardCaption = value;
				this.cardView1.OptionsBehavior.Editable = value;
				this.cardView2.OptionsBehavior.Editable = value;
				this.cardView3.OptionsBehavior.Editable = value;
				this.cardView4.OptionsBehavior.Editable = value;
				this.cardView5.OptionsBehavior.Editable = value;
				this.cardView6.OptionsBehavior.Editable = value;
				this.cardView7.OptionsBehavior.Editable = value;
				this.cardView8.OptionsBehavior.Editable = value;
				this.gridColumn1.Visible = value;
				this.gridColumn3.Visible = value;
				this.gridColumn5.Visible = value;
				this.gridColumn7.Visible = value;
				this.gridColumn9.Visible = value;
				this.gridColumn11.Visible = value;
				this.gridColumn13.Visible = value;
				this.gridColumn15.Visible = value;
				this._systemMode = value;
			}
		}

		/// <summary>
		/// Binds the grids against every enabled setting, not one series. Each call creates a new
		/// helper and attaches new handlers. A load error raised through OnErrorOccurred shows a
		/// message box and leaves the grids as they were.
		/// </summary>
		public async void Load()
		{
			SashOpenWayHelper sashOpenWayHelper = new SashOpenWayHelper();
			sashOpenWayHelper.OnLoadDataCompleted += new Action(this.OnLoadedCompleted);
			sashOpenWayHelper.OnErrorOccurred += delegate(Exception e)
			{
				XtraMessageBox.Show("获取勾企设置基础数据失败", CydeTo.Program.Vendor);
			};
			await sashOpenWayHelper.LoadOpenWayData(false);
		}

		/// <summary>
		/// The series is stored before the null check, so a null argument clears the selection and
		/// skips the reload. OnLoadedCompleted2, GetDatas and the set-default menu all read this
		/// stored series later.
		/// </summary>
		public async void LoadBySeriesData(ProductSeriesData obj)
		{
			this.selectedProductSeriesData = obj;
			if (this.selectedProductSeriesData != null)
			{
				SashOpenWayHelper sashOpenWayHelper = new SashOpenWayHelper();
				sashOpenWayHelper.OnLoadDataCompleted += new Action(this.OnLoadedCompleted2);
				sashOpenWayHelper.OnErrorOccurred += delegate(Exception e)
				{
					XtraMessageBox.Show("获取勾企设置基础数据失败", CydeTo.Program.Vendor);
				};
				await sashOpenWayHelper.LoadOpenWayData(false);
			}
		}

		/// <summary>
		/// The getter concatenates the checked records of the eight grids in tab order, one sash
		/// count to eight. The setter rebuilds every grid from the stored series' enabled settings,
		/// the same way OnLoadedCompleted2 does.
		/// </summary>
		public List<CCSashSettingData> DataSource
		{
			get
			{
				List<CCSashSettingData> list = new List<CCSashSettingData>();
				list.AddRange(this.GetDatas(this.gridControl1));
				list.AddRange(this.GetDatas(this.gridControl2));
				list.AddRange(this.GetDatas(this.gridControl3));
				list.AddRange(this.GetDatas(this.gridControl4));
				list.AddRange(this.GetDatas(this.gridControl5));
				list.AddRange(this.GetDatas(this.gridControl6));
				list.AddRange(this.GetDatas(this.gridControl7));
				list.AddRange(this.GetDatas(this.gridControl8));
				return list;
			}
			set
			{
				this.gridControl1.DataSource = this.GetGroupItems("一扇", SashOpenWayHelper.OneLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl2.DataSource = this.GetGroupItems("两扇", SashOpenWayHelper.TwoLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl3.DataSource = this.GetGroupItems("三扇", SashOpenWayHelper.ThreeLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl4.DataSource = this.GetGroupItems("四扇", SashOpenWayHelper.FourLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl5.DataSource = this.GetGroupItems("五扇", SashOpenWayHelper.FiveLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl6.DataSource = this.GetGroupItems("六扇", SashOpenWayHelper.SixLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl7.DataSource = this.GetGroupItems("七扇", SashOpenWayHelper.SevenLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
				this.gridControl8.DataSource = this.GetGroupItems("八扇", SashOpenWayHelper.EightLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			}
		}

		/// <summary>
		/// Returns an empty list if the grid has not yet been bound to a GroupItem list. Each
		/// checked item gets a new record with id -1, empty setting strings and its current
		/// IsDefault flag, replacing whatever record the item held. Example: three cards, two
		/// checked, one of them default, give two records, one with is_default true.
		/// </summary>
		private List<CCSashSettingData> GetDatas(GridControl gc)
		{
			List<CCSashSettingData> list = new List<CCSashSettingData>();
			List<SashLockOpenWayPanel.GroupItem> items = gc.DataSource as List<SashLockOpenWayPanel.GroupItem>;
			if (items == null)
			{
				return list;
			}
			items.ForEach(delegate(SashLockOpenWayPanel.GroupItem g)
			{
				if (g.IsChecked)
				{
					g.SashSettingData = new CCSashSettingData
					{
						id = -1,
						openway = g.OpenWay,
						setting_string = "",
						is_default = g.IsDefault,
						fakemullion_setting_string = ""
					};
					// With no series selected, category_id keeps the default value of the new
					// record.
					if (this.selectedProductSeriesData != null)
					{
						g.SashSettingData.category_id = this.selectedProductSeriesData.id;
					}
					list.Add(g.SashSettingData);
				}
			});
			return list;
		}

		/// <summary>
		/// Builds one card per entry of openWays, keeping their order. Each card takes the first
		/// setting whose openway matches. Example: openWays [A, B] with a default setting for A
		/// gives A checked and default, and B unchecked with no record.
		/// </summary>
		private List<SashLockOpenWayPanel.GroupItem> GetGroupItems(string header, List<string> openWays, List<CCSashSettingData> selectedItem)
		{
			List<SashLockOpenWayPanel.GroupItem> result = new List<SashLockOpenWayPanel.GroupItem>();
			openWays.ForEach(delegate(string p)
			{
				CCSashSettingData sashSettingData = selectedItem.FirstOrDefault((CCSashSettingData t) => t.openway == p);
				result.Add(new SashLockOpenWayPanel.GroupItem(header, p, SashOpenWayHelper.GetImageKey(p), sashSettingData));
			});
			return result;
		}

		private void cardView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Photo is an unbound column. Its image is looked up by the GroupItem's Image key in
			// DesignCanvas resources; a key with no resource shows the open way's name instead.
			if (e.Column.FieldName == "Photo" && e.IsGetData)
			{
				// The grids are only bound to GroupItem lists, so every row here is a GroupItem.
				SashLockOpenWayPanel.GroupItem groupItem = (SashLockOpenWayPanel.GroupItem)e.Row;
				e.Value = (Image)this.resources.GetObject(groupItem.Image) ?? OpenWayPicture(groupItem);
			}
		}

		/// <summary>
		/// All eight views share this painter. Bounds are inflated by one pixel on each side so the
		/// fill covers the caption's edge. Every card gets a gray strip, and a default card gets a
		/// blue strip with a bold white "默认". Setting Handled stops the grid drawing its own
		/// caption text.
		/// </summary>
		private void cardView1_CustomDrawCardCaption(object sender, CardCaptionCustomDrawEventArgs e)
		{
			CardView cardView = sender as CardView;
			SashLockOpenWayPanel.GroupItem groupItem = cardView.GetRow(e.RowHandle) as SashLockOpenWayPanel.GroupItem;
			if (groupItem == null)
			{
				return;
			}
			Rectangle bounds = e.Bounds;
			bounds.Inflate(1, 1);
			e.Graphics.FillRectangle(new SolidBrush(Color.Gray), bounds);
			if (groupItem.IsDefault)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.Blue), bounds);
				e.Appearance.DrawString(e.Cache, "默认", bounds, new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold), Brushes.White, e.Appearance.GetStringFormat());
			}
			e.Handled = true;
		}

		/// <summary>
		/// The sash grids reload asynchronously and fill in when the helper completes. The leaf
		/// panel receives the same series at once.
		/// </summary>
		public void SetProductSeries(ProductSeriesData obj)
		{
			this.LoadBySeriesData(obj);
			this.leafLockOpenWayPanel1.SetProductSeries(obj);
		}

		/// <summary>
		/// Outside SystemMode a double-click does nothing. The item comes from the view's first
		/// selected row handle rather than from the click position.
		/// </summary>
		private void CardView_DoubleClick(object sender, EventArgs e)
		{
			if (this.SystemMode)
			{
				CardView cardView = sender as CardView;
				if (cardView == null)
				{
					return;
				}
				SashLockOpenWayPanel.GroupItem groupItem = (SashLockOpenWayPanel.GroupItem)cardView.GetRow(cardView.GetSelectedRows().First<int>());
				if (groupItem == null)
				{
					return;
				}
				if (this.SashCardViewDoubleClicked != null)
				{
					this.SashCardViewDoubleClicked(groupItem);
				}
			}
		}

		/// <summary>
		/// Any value other than "平开" shows the sash tabs, so exactly one of the two layout items is
		/// visible after each change.
		/// </summary>
		private void comboBoxEdit1_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.comboBoxEdit1.EditValue.ToString() == "平开")
			{
				this.lciSash.Visibility = LayoutVisibility.Never;
				this.lciLeaf.Visibility = LayoutVisibility.Always;
				return;
			}
			this.lciSash.Visibility = LayoutVisibility.Always;
			this.lciLeaf.Visibility = LayoutVisibility.Never;
		}

		/// <summary>
		/// The view is recorded on every button release, so the set-default menu acts on the grid
		/// that was last clicked. The menu itself opens only on a right click in SystemMode.
		/// </summary>
		private void cardView1_MouseUp(object sender, MouseEventArgs e)
		{
			this.selectedCardView = (sender as CardView);
			if (e.Button == MouseButtons.Right && this.SystemMode)
			{
				this.popupMenu1.ShowPopup(Control.MousePosition);
			}
		}

		/// <summary>
		/// Requires both a clicked view and a selected series. The focused card must already be
		/// checked. Clearing IsDefault across that grid's list before setting it keeps at most one
		/// default per sash count. The helper's cache is updated with the series id and open way,
		/// and RefreshData repaints the captions with the new badge.
		/// </summary>
		private async void bbi_SetDefault_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.selectedCardView != null && this.selectedProductSeriesData != null)
			{
				SashLockOpenWayPanel.GroupItem groupItem = this.selectedCardView.GetFocusedRow() as SashLockOpenWayPanel.GroupItem;
				if (!groupItem.IsChecked)
				{
					XtraMessageBox.Show("未勾选不能设置为默认", CydeTo.Program.Vendor);
				}
				else
				{
					List<SashLockOpenWayPanel.GroupItem> list = this.selectedCardView.DataSource as List<SashLockOpenWayPanel.GroupItem>;
					list.Where((SashLockOpenWayPanel.GroupItem p) => p.IsDefault).ToList<SashLockOpenWayPanel.GroupItem>().ForEach(delegate(SashLockOpenWayPanel.GroupItem p)
					{
						p.IsDefault = false;
					});
					groupItem.IsDefault = true;
					SashOpenWayHelper.UpdateOpenWayCacheDefault(this.selectedProductSeriesData.id, groupItem.OpenWay);
					this.selectedCardView.RefreshData();
				}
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
		/// Designer layout. Each of the eight tabs hosts a docked grid whose card view has an
		/// IsChecked check column and an unbound Photo picture column, and all eight views are
		/// wired to the same four handlers. The popup menu holds only the set-default item. The
		/// layout stacks the title label, the combo, the tab control and the leaf panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
			this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.cardView2 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl3 = new DevExpress.XtraGrid.GridControl();
			this.cardView3 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl4 = new DevExpress.XtraGrid.GridControl();
			this.cardView4 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl5 = new DevExpress.XtraGrid.GridControl();
			this.cardView5 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl6 = new DevExpress.XtraGrid.GridControl();
			this.cardView6 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl7 = new DevExpress.XtraGrid.GridControl();
			this.cardView7 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.bbi_SetDefault = new DevExpress.XtraBars.BarButtonItem();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl8 = new DevExpress.XtraGrid.GridControl();
			this.cardView8 = new DevExpress.XtraGrid.Views.Card.CardView();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.leafLockOpenWayPanel1 = new LeafLockOpenWayPanel();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lciSash = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.lciLeaf = new DevExpress.XtraLayout.LayoutControlItem();
			((ISupportInitialize)this.xtraTabControl1).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage3.SuspendLayout();
			((ISupportInitialize)this.gridControl1).BeginInit();
			((ISupportInitialize)this.cardView1).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit7).BeginInit();
			((ISupportInitialize)this.repositoryItemButtonEdit1).BeginInit();
			((ISupportInitialize)this.repositoryItemHyperLinkEdit1).BeginInit();
			this.xtraTabPage4.SuspendLayout();
			((ISupportInitialize)this.gridControl2).BeginInit();
			((ISupportInitialize)this.cardView2).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit2).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit2).BeginInit();
			this.xtraTabPage5.SuspendLayout();
			((ISupportInitialize)this.gridControl3).BeginInit();
			((ISupportInitialize)this.cardView3).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit3).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit3).BeginInit();
			this.xtraTabPage6.SuspendLayout();
			((ISupportInitialize)this.gridControl4).BeginInit();
			((ISupportInitialize)this.cardView4).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit4).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit4).BeginInit();
			this.xtraTabPage7.SuspendLayout();
			((ISupportInitialize)this.gridControl5).BeginInit();
			((ISupportInitialize)this.cardView5).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit5).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit5).BeginInit();
			this.xtraTabPage8.SuspendLayout();
			((ISupportInitialize)this.gridControl6).BeginInit();
			((ISupportInitialize)this.cardView6).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit6).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureEdit6).BeginInit();
			this.xtraTabPage1.SuspendLayout();
			((ISupportInitialize)this.gridControl7).BeginInit();
			((ISupportInitialize)this.cardView7).BeginInit();
			((ISupportInitialize)this.barManager1).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((ISupportInitialize)this.gridControl8).BeginInit();
			((ISupportInitialize)this.cardView8).BeginInit();
			((ISupportInitialize)this.popupMenu1).BeginInit();
			((ISupportInitialize)this.layoutControl1).BeginInit();
			this.layoutControl1.SuspendLayout();
			((ISupportInitialize)this.comboBoxEdit1.Properties).BeginInit();
			((ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((ISupportInitialize)this.lciSash).BeginInit();
			((ISupportInitialize)this.layoutControlItem2).BeginInit();
			((ISupportInitialize)this.layoutControlItem3).BeginInit();
			((ISupportInitialize)this.emptySpaceItem1).BeginInit();
			((ISupportInitialize)this.lciLeaf).BeginInit();
			base.SuspendLayout();
			this.xtraTabControl1.Location = new Point(12, 61);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
			this.xtraTabControl1.Size = new Size(934, 186);
			this.xtraTabControl1.TabIndex = 6;
			this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[]
			{
				this.xtraTabPage3,
				this.xtraTabPage4,
				this.xtraTabPage5,
				this.xtraTabPage6,
				this.xtraTabPage7,
				this.xtraTabPage8,
				this.xtraTabPage1,
				this.xtraTabPage2
			});
			this.xtraTabPage3.Controls.Add(this.gridControl1);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new Size(928, 157);
			this.xtraTabPage3.Text = "单扇";
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.Location = new Point(0, 0);
			this.gridControl1.MainView = this.cardView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit1,
				this.repositoryItemPictureEdit1,
				this.repositoryItemCheckEdit7,
				this.repositoryItemButtonEdit1,
				this.repositoryItemHyperLinkEdit1
			});
			this.gridControl1.Size = new Size(928, 157);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView1
			});
			this.cardView1.Appearance.Card.BackColor = Color.White;
			this.cardView1.Appearance.Card.Options.UseBackColor = true;
			this.cardView1.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn1,
				this.gridColumn2
			});
			this.cardView1.FocusedCardTopFieldIndex = 0;
			this.cardView1.GridControl = this.gridControl1;
			this.cardView1.Name = "cardView1";
			this.cardView1.OptionsBehavior.Editable = false;
			this.cardView1.OptionsBehavior.FieldAutoHeight = true;
			this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView1.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView1.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView1.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView1.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView1.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn1.Caption = "状态";
			this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumn1.FieldName = "IsChecked";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.gridColumn2.Caption = "开启方式";
			this.gridColumn2.ColumnEdit = this.repositoryItemPictureEdit1;
			this.gridColumn2.FieldName = "Photo";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.UnboundType = UnboundColumnType.Object;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.repositoryItemPictureEdit1.CustomHeight = 64;
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			this.repositoryItemPictureEdit1.SizeMode = PictureSizeMode.Squeeze;
			this.repositoryItemCheckEdit7.AutoHeight = false;
			this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemHyperLinkEdit1.AutoHeight = false;
			this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
			this.repositoryItemHyperLinkEdit1.NullText = "点击";
			this.xtraTabPage4.Controls.Add(this.gridControl2);
			this.xtraTabPage4.Name = "xtraTabPage4";
			this.xtraTabPage4.Size = new Size(928, 157);
			this.xtraTabPage4.Text = "两扇";
			this.gridControl2.Dock = DockStyle.Fill;
			this.gridControl2.Location = new Point(0, 0);
			this.gridControl2.MainView = this.cardView2;
			this.gridControl2.Name = "gridControl2";
			this.gridControl2.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit2,
				this.repositoryItemPictureEdit2
			});
			this.gridControl2.Size = new Size(928, 157);
			this.gridControl2.TabIndex = 1;
			this.gridControl2.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView2
			});
			this.cardView2.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn3,
				this.gridColumn4
			});
			this.cardView2.FocusedCardTopFieldIndex = 0;
			this.cardView2.GridControl = this.gridControl2;
			this.cardView2.Name = "cardView2";
			this.cardView2.OptionsBehavior.FieldAutoHeight = true;
			this.cardView2.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView2.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView2.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView2.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView2.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView2.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn3.Caption = "状态";
			this.gridColumn3.ColumnEdit = this.repositoryItemCheckEdit2;
			this.gridColumn3.FieldName = "IsChecked";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.UnboundType = UnboundColumnType.Object;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			this.gridColumn4.Caption = "开启方式";
			this.gridColumn4.ColumnEdit = this.repositoryItemPictureEdit2;
			this.gridColumn4.FieldName = "Photo";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.AllowEdit = false;
			this.gridColumn4.OptionsColumn.ReadOnly = true;
			this.gridColumn4.UnboundType = UnboundColumnType.Object;
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 1;
			this.repositoryItemPictureEdit2.CustomHeight = 64;
			this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
			this.repositoryItemPictureEdit2.SizeMode = PictureSizeMode.Squeeze;
			this.xtraTabPage5.Controls.Add(this.gridControl3);
			this.xtraTabPage5.Name = "xtraTabPage5";
			this.xtraTabPage5.Size = new Size(928, 157);
			this.xtraTabPage5.Text = "三扇";
			this.gridControl3.Dock = DockStyle.Fill;
			this.gridControl3.Location = new Point(0, 0);
			this.gridControl3.MainView = this.cardView3;
			this.gridControl3.Name = "gridControl3";
			this.gridControl3.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit3,
				this.repositoryItemPictureEdit3
			});
			this.gridControl3.Size = new Size(928, 157);
			this.gridControl3.TabIndex = 1;
			this.gridControl3.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView3
			});
			this.cardView3.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn5,
				this.gridColumn6
			});
			this.cardView3.FocusedCardTopFieldIndex = 0;
			this.cardView3.GridControl = this.gridControl3;
			this.cardView3.Name = "cardView3";
			this.cardView3.OptionsBehavior.FieldAutoHeight = true;
			this.cardView3.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView3.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView3.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView3.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView3.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView3.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn5.Caption = "状态";
			this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit3;
			this.gridColumn5.FieldName = "IsChecked";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 0;
			this.repositoryItemCheckEdit3.AutoHeight = false;
			this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
			this.gridColumn6.Caption = "开启方式";
			this.gridColumn6.ColumnEdit = this.repositoryItemPictureEdit3;
			this.gridColumn6.FieldName = "Photo";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.AllowEdit = false;
			this.gridColumn6.OptionsColumn.ReadOnly = true;
			this.gridColumn6.UnboundType = UnboundColumnType.Object;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 1;
			this.repositoryItemPictureEdit3.CustomHeight = 64;
			this.repositoryItemPictureEdit3.Name = "repositoryItemPictureEdit3";
			this.repositoryItemPictureEdit3.SizeMode = PictureSizeMode.Squeeze;
			this.xtraTabPage6.Controls.Add(this.gridControl4);
			this.xtraTabPage6.Name = "xtraTabPage6";
			this.xtraTabPage6.Size = new Size(928, 157);
			this.xtraTabPage6.Text = "四扇";
			this.gridControl4.Dock = DockStyle.Fill;
			this.gridControl4.Location = new Point(0, 0);
			this.gridControl4.MainView = this.cardView4;
			this.gridControl4.Name = "gridControl4";
			this.gridControl4.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit4,
				this.repositoryItemPictureEdit4
			});
			this.gridControl4.Size = new Size(928, 157);
			this.gridControl4.TabIndex = 1;
			this.gridControl4.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView4
			});
			this.cardView4.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn7,
				this.gridColumn8
			});
			this.cardView4.FocusedCardTopFieldIndex = 0;
			this.cardView4.GridControl = this.gridControl4;
			this.cardView4.Name = "cardView4";
			this.cardView4.OptionsBehavior.FieldAutoHeight = true;
			this.cardView4.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView4.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView4.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView4.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView4.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView4.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn7.Caption = "状态";
			this.gridColumn7.ColumnEdit = this.repositoryItemCheckEdit4;
			this.gridColumn7.FieldName = "IsChecked";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 0;
			this.repositoryItemCheckEdit4.AutoHeight = false;
			this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
			this.gridColumn8.Caption = "开启方式";
			this.gridColumn8.ColumnEdit = this.repositoryItemPictureEdit4;
			this.gridColumn8.FieldName = "Photo";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.OptionsColumn.AllowEdit = false;
			this.gridColumn8.OptionsColumn.ReadOnly = true;
			this.gridColumn8.UnboundType = UnboundColumnType.Object;
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 1;
			this.repositoryItemPictureEdit4.CustomHeight = 64;
			this.repositoryItemPictureEdit4.Name = "repositoryItemPictureEdit4";
			this.repositoryItemPictureEdit4.SizeMode = PictureSizeMode.Squeeze;
			this.xtraTabPage7.Controls.Add(this.gridControl5);
			this.xtraTabPage7.Name = "xtraTabPage7";
			this.xtraTabPage7.Size = new Size(928, 157);
			this.xtraTabPage7.Text = "五扇";
			this.gridControl5.Dock = DockStyle.Fill;
			this.gridControl5.Location = new Point(0, 0);
			this.gridControl5.MainView = this.cardView5;
			this.gridControl5.Name = "gridControl5";
			this.gridControl5.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit5,
				this.repositoryItemPictureEdit5
			});
			this.gridControl5.Size = new Size(928, 157);
			this.gridControl5.TabIndex = 1;
			this.gridControl5.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView5
			});
			this.cardView5.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn9,
				this.gridColumn10
			});
			this.cardView5.FocusedCardTopFieldIndex = 0;
			this.cardView5.GridControl = this.gridControl5;
			this.cardView5.Name = "cardView5";
			this.cardView5.OptionsBehavior.FieldAutoHeight = true;
			this.cardView5.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView5.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView5.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView5.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView5.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView5.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn9.Caption = "状态";
			this.gridColumn9.ColumnEdit = this.repositoryItemCheckEdit5;
			this.gridColumn9.FieldName = "IsChecked";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 0;
			this.repositoryItemCheckEdit5.AutoHeight = false;
			this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
			this.gridColumn10.Caption = "开启方式";
			this.gridColumn10.ColumnEdit = this.repositoryItemPictureEdit5;
			this.gridColumn10.FieldName = "Photo";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.OptionsColumn.AllowEdit = false;
			this.gridColumn10.OptionsColumn.ReadOnly = true;
			this.gridColumn10.UnboundType = UnboundColumnType.Object;
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 1;
			this.repositoryItemPictureEdit5.CustomHeight = 64;
			this.repositoryItemPictureEdit5.Name = "repositoryItemPictureEdit5";
			this.repositoryItemPictureEdit5.SizeMode = PictureSizeMode.Squeeze;
			this.xtraTabPage8.Controls.Add(this.gridControl6);
			this.xtraTabPage8.Name = "xtraTabPage8";
			this.xtraTabPage8.Size = new Size(928, 157);
			this.xtraTabPage8.Text = "六扇";
			this.gridControl6.Dock = DockStyle.Fill;
			this.gridControl6.Location = new Point(0, 0);
			this.gridControl6.MainView = this.cardView6;
			this.gridControl6.Name = "gridControl6";
			this.gridControl6.RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit6,
				this.repositoryItemPictureEdit6
			});
			this.gridControl6.Size = new Size(928, 157);
			this.gridControl6.TabIndex = 1;
			this.gridControl6.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView6
			});
			this.cardView6.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn11,
				this.gridColumn12
			});
			this.cardView6.FocusedCardTopFieldIndex = 0;
			this.cardView6.GridControl = this.gridControl6;
			this.cardView6.Name = "cardView6";
			this.cardView6.OptionsBehavior.FieldAutoHeight = true;
			this.cardView6.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView6.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView6.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView6.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView6.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView6.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn11.Caption = "状态";
			this.gridColumn11.ColumnEdit = this.repositoryItemCheckEdit6;
			this.gridColumn11.FieldName = "IsChecked";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 0;
			this.repositoryItemCheckEdit6.AutoHeight = false;
			this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
			this.gridColumn12.Caption = "开启方式";
			this.gridColumn12.ColumnEdit = this.repositoryItemPictureEdit6;
			this.gridColumn12.FieldName = "Photo";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.OptionsColumn.AllowEdit = false;
			this.gridColumn12.OptionsColumn.ReadOnly = true;
			this.gridColumn12.UnboundType = UnboundColumnType.Object;
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 1;
			this.repositoryItemPictureEdit6.CustomHeight = 64;
			this.repositoryItemPictureEdit6.Name = "repositoryItemPictureEdit6";
			this.repositoryItemPictureEdit6.SizeMode = PictureSizeMode.Squeeze;
			this.xtraTabPage1.Controls.Add(this.gridControl7);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new Size(928, 157);
			this.xtraTabPage1.Text = "七扇";
			this.gridControl7.Dock = DockStyle.Fill;
			this.gridControl7.Location = new Point(0, 0);
			this.gridControl7.MainView = this.cardView7;
			this.gridControl7.MenuManager = this.barManager1;
			this.gridControl7.Name = "gridControl7";
			this.gridControl7.Size = new Size(928, 157);
			this.gridControl7.TabIndex = 0;
			this.gridControl7.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView7
			});
			this.cardView7.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn13,
				this.gridColumn14
			});
			this.cardView7.FocusedCardTopFieldIndex = 0;
			this.cardView7.GridControl = this.gridControl7;
			this.cardView7.Name = "cardView7";
			this.cardView7.OptionsBehavior.FieldAutoHeight = true;
			this.cardView7.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView7.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView7.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView7.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView7.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView7.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn13.Caption = "状态";
			this.gridColumn13.ColumnEdit = this.repositoryItemCheckEdit6;
			this.gridColumn13.FieldName = "IsChecked";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 0;
			this.gridColumn14.Caption = "开启方式";
			this.gridColumn14.ColumnEdit = this.repositoryItemPictureEdit6;
			this.gridColumn14.FieldName = "Photo";
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.OptionsColumn.AllowEdit = false;
			this.gridColumn14.OptionsColumn.ReadOnly = true;
			this.gridColumn14.UnboundType = UnboundColumnType.Object;
			this.gridColumn14.Visible = true;
			this.gridColumn14.VisibleIndex = 1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[]
			{
				this.bbi_SetDefault
			});
			this.barManager1.MaxItemId = 1;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new Point(0, 0);
			this.barDockControlTop.Size = new Size(958, 0);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new Point(0, 410);
			this.barDockControlBottom.Size = new Size(958, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new Point(0, 0);
			this.barDockControlLeft.Size = new Size(0, 410);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new Point(958, 0);
			this.barDockControlRight.Size = new Size(0, 410);
			this.bbi_SetDefault.Caption = "设为默认";
			this.bbi_SetDefault.Id = 0;
			this.bbi_SetDefault.Name = "bbi_SetDefault";
			this.bbi_SetDefault.ItemClick += new ItemClickEventHandler(this.bbi_SetDefault_ItemClick);
			this.xtraTabPage2.Controls.Add(this.gridControl8);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new Size(928, 157);
			this.xtraTabPage2.Text = "八扇";
			this.gridControl8.Dock = DockStyle.Fill;
			this.gridControl8.Location = new Point(0, 0);
			this.gridControl8.MainView = this.cardView8;
			this.gridControl8.MenuManager = this.barManager1;
			this.gridControl8.Name = "gridControl8";
			this.gridControl8.Size = new Size(928, 157);
			this.gridControl8.TabIndex = 1;
			this.gridControl8.ViewCollection.AddRange(new BaseView[]
			{
				this.cardView8
			});
			this.cardView8.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn15,
				this.gridColumn16
			});
			this.cardView8.FocusedCardTopFieldIndex = 0;
			this.cardView8.GridControl = this.gridControl8;
			this.cardView8.Name = "cardView8";
			this.cardView8.OptionsBehavior.FieldAutoHeight = true;
			this.cardView8.OptionsView.ShowQuickCustomizeButton = false;
			this.cardView8.VertScrollVisibility = ScrollVisibility.Auto;
			this.cardView8.CustomDrawCardCaption += new CardCaptionCustomDrawEventHandler(this.cardView1_CustomDrawCardCaption);
			this.cardView8.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.cardView1_CustomUnboundColumnData);
			this.cardView8.MouseUp += new MouseEventHandler(this.cardView1_MouseUp);
			this.cardView8.DoubleClick += new EventHandler(this.CardView_DoubleClick);
			this.gridColumn15.Caption = "状态";
			this.gridColumn15.ColumnEdit = this.repositoryItemCheckEdit6;
			this.gridColumn15.FieldName = "IsChecked";
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 0;
			this.gridColumn16.Caption = "开启方式";
			this.gridColumn16.ColumnEdit = this.repositoryItemPictureEdit6;
			this.gridColumn16.FieldName = "Photo";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.OptionsColumn.AllowEdit = false;
			this.gridColumn16.OptionsColumn.ReadOnly = true;
			this.gridColumn16.UnboundType = UnboundColumnType.Object;
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 1;
			this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.bbi_SetDefault)
			});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.layoutControl1.Controls.Add(this.leafLockOpenWayPanel1);
			this.layoutControl1.Controls.Add(this.comboBoxEdit1);
			this.layoutControl1.Controls.Add(this.labelControl1);
			this.layoutControl1.Controls.Add(this.xtraTabControl1);
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControl1.Location = new Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(756, 238, 250, 350));
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new Size(958, 410);
			this.layoutControl1.TabIndex = 11;
			this.layoutControl1.Text = "layoutControl1";
			this.leafLockOpenWayPanel1.Location = new Point(12, 251);
			this.leafLockOpenWayPanel1.Name = "leafLockOpenWayPanel1";
			this.leafLockOpenWayPanel1.Size = new Size(934, 147);
			this.leafLockOpenWayPanel1.TabIndex = 9;
			this.comboBoxEdit1.EditValue = "";
			this.comboBoxEdit1.Location = new Point(141, 37);
			this.comboBoxEdit1.MenuManager = this.barManager1;
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.comboBoxEdit1.Properties.Items.AddRange(new object[]
			{
				"推拉",
				"平开"
			});
			this.comboBoxEdit1.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.comboBoxEdit1.Size = new Size(112, 20);
			this.comboBoxEdit1.StyleController = this.layoutControl1;
			this.comboBoxEdit1.TabIndex = 8;
			this.labelControl1.Appearance.Font = new Font("Microsoft YaHei", 12f);
			this.labelControl1.Location = new Point(367, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(224, 21);
			this.labelControl1.StyleController = this.layoutControl1;
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = "设置默认锁具方案（双击设置）";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
			{
				this.lciSash,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.emptySpaceItem1,
				this.lciLeaf
			});
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new Size(958, 410);
			this.layoutControlGroup1.TextVisible = false;
			this.lciSash.Control = this.xtraTabControl1;
			this.lciSash.Location = new Point(0, 49);
			this.lciSash.Name = "lciSash";
			this.lciSash.Size = new Size(938, 190);
			this.lciSash.TextSize = new Size(0, 0);
			this.lciSash.TextVisible = false;
			this.layoutControlItem2.Control = this.labelControl1;
			this.layoutControlItem2.ControlAlignment = ContentAlignment.MiddleCenter;
			this.layoutControlItem2.Location = new Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(938, 25);
			this.layoutControlItem2.TextSize = new Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem3.AppearanceItemCaption.Font = new Font("Microsoft YaHei", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem3.Control = this.comboBoxEdit1;
			this.layoutControlItem3.Location = new Point(0, 25);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(245, 24);
			this.layoutControlItem3.Text = "选择系列开启类型：";
			this.layoutControlItem3.TextSize = new Size(126, 20);
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new Point(245, 25);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(693, 24);
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			this.lciLeaf.Control = this.leafLockOpenWayPanel1;
			this.lciLeaf.Location = new Point(0, 239);
			this.lciLeaf.Name = "lciLeaf";
			this.lciLeaf.Size = new Size(938, 151);
			this.lciLeaf.TextSize = new Size(0, 0);
			this.lciLeaf.TextVisible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "SashLockOpenWayPanel";
			base.Size = new Size(958, 410);
			((ISupportInitialize)this.xtraTabControl1).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage3.ResumeLayout(false);
			((ISupportInitialize)this.gridControl1).EndInit();
			((ISupportInitialize)this.cardView1).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit7).EndInit();
			((ISupportInitialize)this.repositoryItemButtonEdit1).EndInit();
			((ISupportInitialize)this.repositoryItemHyperLinkEdit1).EndInit();
			this.xtraTabPage4.ResumeLayout(false);
			((ISupportInitialize)this.gridControl2).EndInit();
			((ISupportInitialize)this.cardView2).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit2).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit2).EndInit();
			this.xtraTabPage5.ResumeLayout(false);
			((ISupportInitialize)this.gridControl3).EndInit();
			((ISupportInitialize)this.cardView3).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit3).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit3).EndInit();
			this.xtraTabPage6.ResumeLayout(false);
			((ISupportInitialize)this.gridControl4).EndInit();
			((ISupportInitialize)this.cardView4).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit4).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit4).EndInit();
			this.xtraTabPage7.ResumeLayout(false);
			((ISupportInitialize)this.gridControl5).EndInit();
			((ISupportInitialize)this.cardView5).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit5).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit5).EndInit();
			this.xtraTabPage8.ResumeLayout(false);
			((ISupportInitialize)this.gridControl6).EndInit();
			((ISupportInitialize)this.cardView6).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit6).EndInit();
			((ISupportInitialize)this.repositoryItemPictureEdit6).EndInit();
			this.xtraTabPage1.ResumeLayout(false);
			((ISupportInitialize)this.gridControl7).EndInit();
			((ISupportInitialize)this.cardView7).EndInit();
			((ISupportInitialize)this.barManager1).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((ISupportInitialize)this.gridControl8).EndInit();
			((ISupportInitialize)this.cardView8).EndInit();
			((ISupportInitialize)this.popupMenu1).EndInit();
			((ISupportInitialize)this.layoutControl1).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((ISupportInitialize)this.comboBoxEdit1.Properties).EndInit();
			((ISupportInitialize)this.layoutControlGroup1).EndInit();
			((ISupportInitialize)this.lciSash).EndInit();
			((ISupportInitialize)this.layoutControlItem2).EndInit();
			((ISupportInitialize)this.layoutControlItem3).EndInit();
			((ISupportInitialize)this.emptySpaceItem1).EndInit();
			((ISupportInitialize)this.lciLeaf).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Completion callback for Load. Matches the open-way lists against every enabled setting,
		/// whatever series it belongs to.
		/// </summary>
		private void OnLoadedCompleted()
		{
			this.gridControl1.DataSource = this.GetGroupItems("一扇", SashOpenWayHelper.OneLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl2.DataSource = this.GetGroupItems("两扇", SashOpenWayHelper.TwoLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl3.DataSource = this.GetGroupItems("三扇", SashOpenWayHelper.ThreeLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl4.DataSource = this.GetGroupItems("四扇", SashOpenWayHelper.FourLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl5.DataSource = this.GetGroupItems("五扇", SashOpenWayHelper.FiveLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl6.DataSource = this.GetGroupItems("六扇", SashOpenWayHelper.SixLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl7.DataSource = this.GetGroupItems("七扇", SashOpenWayHelper.SevenLeaf, SashOpenWayHelper.AllEnableOpenWay);
			this.gridControl8.DataSource = this.GetGroupItems("八扇", SashOpenWayHelper.EightLeaf, SashOpenWayHelper.AllEnableOpenWay);
		}

		/// <summary>
		/// Completion callback for LoadBySeriesData. Matches the open-way lists against the stored
		/// series' enabled settings only.
		/// </summary>
		private void OnLoadedCompleted2()
		{
			this.gridControl1.DataSource = this.GetGroupItems("一扇", SashOpenWayHelper.OneLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl2.DataSource = this.GetGroupItems("两扇", SashOpenWayHelper.TwoLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl3.DataSource = this.GetGroupItems("三扇", SashOpenWayHelper.ThreeLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl4.DataSource = this.GetGroupItems("四扇", SashOpenWayHelper.FourLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl5.DataSource = this.GetGroupItems("五扇", SashOpenWayHelper.FiveLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl6.DataSource = this.GetGroupItems("六扇", SashOpenWayHelper.SixLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl7.DataSource = this.GetGroupItems("七扇", SashOpenWayHelper.SevenLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
			this.gridControl8.DataSource = this.GetGroupItems("八扇", SashOpenWayHelper.EightLeaf, SashOpenWayHelper.AllEnableOpenWayBySeriesData(this.selectedProductSeriesData));
		}

		/// <summary>
		/// Null until LoadBySeriesData gets a series. While null, records carry no category_id and
		/// the set-default menu does nothing.
		/// </summary>
		private ProductSeriesData selectedProductSeriesData;

		/// <summary>
		/// Backing value for SystemMode. It is written only at the end of that setter, after the
		/// views are updated.
		/// </summary>
		private bool _systemMode;

		/// <summary>
		/// The last card view that received a mouse-up. This is the target of the set-default menu.
		/// </summary>
		private CardView selectedCardView;

		/// <summary>
		/// Pictures are looked up in DesignCanvas's resources, not in this control's own resources.
		/// </summary>
		private ComponentResourceManager resources = new ComponentResourceManager(typeof(Canvas.Design.DesignCanvas));

		private IContainer components;

		private XtraTabControl xtraTabControl1;

		private XtraTabPage xtraTabPage3;

		private GridControl gridControl1;

		private CardView cardView1;

		private GridColumn gridColumn1;

		private RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private GridColumn gridColumn2;

		private RepositoryItemPictureEdit repositoryItemPictureEdit1;

		private XtraTabPage xtraTabPage4;

		private GridControl gridControl2;

		private CardView cardView2;

		private GridColumn gridColumn3;

		private RepositoryItemCheckEdit repositoryItemCheckEdit2;

		private GridColumn gridColumn4;

		private RepositoryItemPictureEdit repositoryItemPictureEdit2;

		private XtraTabPage xtraTabPage5;

		private GridControl gridControl3;

		private CardView cardView3;

		private GridColumn gridColumn5;

		private RepositoryItemCheckEdit repositoryItemCheckEdit3;

		private GridColumn gridColumn6;

		private RepositoryItemPictureEdit repositoryItemPictureEdit3;

		private XtraTabPage xtraTabPage6;

		private GridControl gridControl4;

		private CardView cardView4;

		private GridColumn gridColumn7;

		private RepositoryItemCheckEdit repositoryItemCheckEdit4;

		private GridColumn gridColumn8;

		private RepositoryItemPictureEdit repositoryItemPictureEdit4;

		private XtraTabPage xtraTabPage7;

		private GridControl gridControl5;

		private CardView cardView5;

		private GridColumn gridColumn9;

		private RepositoryItemCheckEdit repositoryItemCheckEdit5;

		private GridColumn gridColumn10;

		private RepositoryItemPictureEdit repositoryItemPictureEdit5;

		private XtraTabPage xtraTabPage8;

		private GridControl gridControl6;

		private CardView cardView6;

		private GridColumn gridColumn11;

		private RepositoryItemCheckEdit repositoryItemCheckEdit6;

		private GridColumn gridColumn12;

		private RepositoryItemPictureEdit repositoryItemPictureEdit6;

		private RepositoryItemCheckEdit repositoryItemCheckEdit7;

		private PopupMenu popupMenu1;

		private BarButtonItem bbi_SetDefault;

		private BarManager barManager1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private RepositoryItemButtonEdit repositoryItemButtonEdit1;

		private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;

		private XtraTabPage xtraTabPage1;

		private GridControl gridControl7;

		private CardView cardView7;

		private GridColumn gridColumn13;

		private GridColumn gridColumn14;

		private XtraTabPage xtraTabPage2;

		private GridControl gridControl8;

		private CardView cardView8;

		private GridColumn gridColumn15;

		private GridColumn gridColumn16;

		private LayoutControl layoutControl1;

		private LabelControl labelControl1;

		private LayoutControlGroup layoutControlGroup1;

		/// <summary>
		/// lciSash wraps the tab control and lciLeaf wraps the leaf panel. The combo handler keeps
		/// exactly one of them visible.
		/// </summary>
		private LayoutControlItem lciSash;

		private LayoutControlItem layoutControlItem2;

		private ComboBoxEdit comboBoxEdit1;

		private LayoutControlItem layoutControlItem3;

		private EmptySpaceItem emptySpaceItem1;

		private LeafLockOpenWayPanel leafLockOpenWayPanel1;

		private LayoutControlItem lciLeaf;

		/// <summary>
		/// One card in a grid. It is also the row type that GetDatas, the caption painter and the
		/// menu handlers cast to.
		/// </summary>
		public class GroupItem
		{
			/// <summary>
			/// IsChecked is true exactly when a matching setting was found. IsDefault also requires
			/// that setting's is_default flag.
			/// </summary>
			public GroupItem(string Header, string OpenWay, string Image, CCSashSettingData SashSettingData)
			{
				this.Header = Header;
				this.OpenWay = OpenWay;
				this.Image = Image;
				this.IsChecked = (SashSettingData != null);
				this.IsDefault = (SashSettingData != null && SashSettingData.is_default);
				this.SashSettingData = SashSettingData;
			}

			public string Header { get; set; }

			public string OpenWay { get; set; }

			public string Image { get; set; }

			/// <summary>
			/// Bound to the check column, so users change it directly when the view is editable.
			/// GetDatas reads it to choose which cards become records.
			/// </summary>
			public bool IsChecked { get; set; }

			/// <summary>
			/// Changed only by the set-default menu after loading, and copied into the record by
			/// GetDatas.
			/// </summary>
			public bool IsDefault { get; set; }

			/// <summary>
			/// Holds the loaded setting, or null. GetDatas replaces it with a new record for every
			/// checked card.
			/// </summary>
			public CCSashSettingData SashSettingData { get; set; }
		}
	}
}
