/*
 * A wizard page that shows data members in a tree with two fixed top-level nodes, Tables and
 * Views, each holding one child node per TableInfo. Each child keeps its TableInfo as DataContext,
 * and selection works through it. The getter returns the DataContext of the selected node, and the
 * setter searches the tree for a node whose DataContext equals the given TableInfo. Tree selection
 * changes are forwarded as SelectedDataMemberChanged with no data.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.Wizard.Views;
using System;
using System.Collections.Generic;
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
	public partial class SelectDataMemberPageView : UserControl, ISelectDataMemberPageView {
		/// <summary>
		/// Created once in the constructor and never replaced, so FillTables and FillViews swap
		/// only the children under these two nodes.
		/// </summary>
		private readonly TreeViewItem tablesItem;
		private readonly TreeViewItem viewsItem;
		public SelectDataMemberPageView() {
			InitializeComponent();
			tablesItem = new TreeViewItem() { IsExpanded = true, Header = ReportDesignerLocalizer.GetString(ReportDesignerStringId.ReportWizard_Tables) };
			viewsItem = new TreeViewItem() { IsExpanded = true, Header = ReportDesignerLocalizer.GetString(ReportDesignerStringId.ReportWizard_Views) };
			availableItemsTreeView.Items.Add(tablesItem);
			availableItemsTreeView.Items.Add(viewsItem);
		}
		public event EventHandler SelectedDataMemberChanged;
		public TableInfo SelectedDataMemberName {
			get {
				TreeViewItem viewItem = TreeViewExtensions.FindSelectedItem(availableItemsTreeView);
				// The as cast gives null when the selected node's DataContext is not a TableInfo,
				// so callers get null for such nodes as well as when nothing is selected.
				if(viewItem != null)
					return viewItem.DataContext as TableInfo;
				return null;
			}
			set {
				// Null clears the current selection instead of searching the tree.
				if(value == null) {
					ClearTreeViewSelection();
					return;
				}
				TreeViewItem viewItem = FindDataMemberItem(value);
				// When no node matches, the current selection is left unchanged.
				if(viewItem != null)
					viewItem.IsSelected = true;
			}
		}
		TreeViewItem FindDataMemberItem(TableInfo dataMember) {
			TreeViewItem tableItem = TreeViewExtensions.FindItem(availableItemsTreeView, x => {
				TableInfo item = x.DataContext as TableInfo;
				// Matching uses TableInfo.Equals, so an equal but distinct instance still finds
				// its node.
				return item != null && item.Equals(dataMember);
			});
			return tableItem;
		}
		void ClearTreeViewSelection() {
			TreeViewItem viewItem = TreeViewExtensions.FindSelectedItem(availableItemsTreeView);
			if(viewItem != null)
				viewItem.IsSelected = false;
		}
		public void FillTables(IEnumerable<TableInfo> tables) { 
			FillTree(tablesItem.Items, tables);
		}
		public void FillViews(IEnumerable<TableInfo> views) {
			FillTree(viewsItem.Items, views);
		}
		void FillTree(ItemCollection items, IEnumerable<TableInfo> dataMembers) {
			// Old children are removed first, so a null sequence leaves the group empty.
			items.Clear();
			if(dataMembers != null) 
				foreach(TableInfo dataMember in dataMembers) 
					items.Add(new TreeViewItem() { Header = dataMember.DisplayName, DataContext = dataMember });
		}
		public void ShowWaitIndicator(bool visibility) {
			waitIndicator.DeferedVisibility = visibility;
		}
		private void availableItemsTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
			if(SelectedDataMemberChanged != null)
				SelectedDataMemberChanged(this, EventArgs.Empty);
		}
	}
}
