/*
 * Backs the wizard page where the user builds grouping levels. Available columns are shown in a
 * list box, and chosen levels are shown in a tree where each level is nested under the previous
 * one. Button clicks, selection changes and double-clicks are passed on as argument-less events to
 * whoever subscribes. That subscriber reads the current choice through the Get methods, refills
 * the controls through the Fill methods and toggles buttons through the Enable methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Windows.Markup;
using System.Linq;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Views;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
	public partial class AddGroupingLevelPageView : UserControl, IAddGroupingLevelPageView {
		public AddGroupingLevelPageView() {
			InitializeComponent();
			}
		public event EventHandler ActiveAvailableColumnsChanged;
		public event EventHandler ActiveGroupingLevelChanged;
		public event EventHandler AddGroupingLevelClicked;
		public event EventHandler RemoveGroupingLevelClicked;
		public event EventHandler CombineGroupingLevelClicked;
		public event EventHandler GroupingLevelDownClicked;
		public event EventHandler GroupingLevelUpClicked;
		/// <summary>
		/// Selection is cleared before the new source is assigned, so no column from the previous
		/// list stays selected.
		/// </summary>
		public void FillAvailableColumns(ColumnInfo[] columns) {
			availableColumnsListBox.SelectedItems.Clear();
			availableColumnsListBox.ItemsSource = columns;
		}
		/// <summary>
		/// Builds a single chain rather than siblings: after each node is added, items switches to
		/// that node's children. So levels [A, B, C] become A with child B with child C, all
		/// expanded, and an empty array leaves the tree empty.
		/// </summary>
		public void FillGroupingLevels(GroupingLevelInfo[] groupingLevels) {
			groupingColumnsTreeView.Items.Clear();
			ItemCollection items = groupingColumnsTreeView.Items;
			for(int i = 0; i < groupingLevels.Length; i++) {
				TreeViewItem newItem = new TreeViewItem() {
					Header = groupingLevels[i].DisplayName,
					DataContext = groupingLevels[i],IsExpanded=true };
				// The handler is registered with handledEventsToo set to true, so it still runs
				// when the tree item has already marked the mouse-down as handled.
				newItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(groupingColumns_MouseLeftButtonDown), true);
				newItem.HorizontalAlignment = HorizontalAlignment.Stretch;
				items.Add(newItem);
				items = newItem.Items;
				}
			}
		/// <summary>
		/// Casts every selected object to ColumnInfo and yields an empty array when nothing is
		/// selected.
		/// </summary>
		public ColumnInfo[] GetActiveAvailableColumns() {
			return availableColumnsListBox.SelectedItems.Select<object, ColumnInfo>(x => (ColumnInfo)x).ToArray();
			}
		/// <summary>
		/// The DataContext read here is the GroupingLevelInfo attached in FillGroupingLevels; null
		/// means no tree node is selected.
		/// </summary>
		public GroupingLevelInfo GetActiveGroupingLevel() {
			TreeViewItem item = groupingColumnsTreeView.FindSelectedItem();
			return item == null ? null : (GroupingLevelInfo)item.DataContext;
			}
		/// <summary>
		/// Matches by reference, so the argument must be the same instance passed to
		/// FillGroupingLevels; a level that is not in the tree changes nothing.
		/// </summary>
		public void SetActiveGroupingLevel(GroupingLevelInfo groupingLevel) {
			TreeViewItem item = groupingColumnsTreeView.FindItem(x => x.DataContext == groupingLevel);
			if(item != null)
				item.IsSelected = true;
			}
		public void EnableAddGroupingLevelButton(bool enable) {
			addGroupingButton.IsEnabled = enable;
			}
		public void EnableCombineGroupingLevelButton(bool enable) {
			combineGroupingButton.IsEnabled = enable;
			}
		public void EnableRemoveGroupingLevelButton(bool enable) {
			removeGroupingButton.IsEnabled = enable;
			}
		public void EnableGroupingLevelDown(bool enable) {
			groupingLevelDownButton.IsEnabled = enable;
			}
		public void EnableGroupingLevelUp(bool enable) {
			groupingLevelUpButton.IsEnabled = enable;
			}
		public void ShowWaitIndicator(bool show) {
			waitIndicator.DeferedVisibility = show;
			}
		private void addGroupingButton_Click(object sender, RoutedEventArgs e) {
			if(AddGroupingLevelClicked != null)
				AddGroupingLevelClicked(this, EventArgs.Empty);
			}
		private void removeGroupingButton_Click(object sender, RoutedEventArgs e) {
			if(RemoveGroupingLevelClicked != null)
				RemoveGroupingLevelClicked(this, EventArgs.Empty);
			}
		private void combineGroupingButton_Click(object sender, RoutedEventArgs e) {
			if(CombineGroupingLevelClicked != null)
				CombineGroupingLevelClicked(this, EventArgs.Empty);
			}
		private void availableColumnsListBox_SelectedIndexChanged(object sender, RoutedEventArgs e) {
			if(ActiveAvailableColumnsChanged != null)
				ActiveAvailableColumnsChanged(this, EventArgs.Empty);
			}
		private void groupingColumnsTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
			if(ActiveGroupingLevelChanged != null)
				ActiveGroupingLevelChanged(this, EventArgs.Empty);
			}
		private void groupingLevelUpButton_Click(object sender, RoutedEventArgs e) {
			if(GroupingLevelUpClicked != null)
				GroupingLevelUpClicked(this, EventArgs.Empty);
			}
		private void groupingLevelDownButton_Click(object sender, RoutedEventArgs e) {
			if(GroupingLevelDownClicked != null)
				GroupingLevelDownClicked(this, EventArgs.Empty);
			}
		/// <summary>
		/// A double-click on an available column acts like the add button; that handler never reads
		/// the null sender and args.
		/// </summary>
		private void availableListItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if(e.ClickCount == 2)
				addGroupingButton_Click(null, null);
			}
		/// <summary>
		/// Mouse-down bubbles, so a double-click on a nested node also reaches every ancestor
		/// node's handler. Only the selected node passes the IsSelected check, so the remove event
		/// is raised once.
		/// </summary>
		private void groupingColumns_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if(e.ClickCount == 2 && (sender as TreeViewItem).IsSelected)
				removeGroupingButton_Click(null, null);
			}
		}
	}
