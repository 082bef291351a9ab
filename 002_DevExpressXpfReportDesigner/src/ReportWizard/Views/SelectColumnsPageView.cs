/*
 * A wizard page for picking report columns using two list boxes, available and selected. The view
 * keeps no column state of its own. The caller fills both lists with ColumnInfo arrays, reads
 * which entries are highlighted, and enables or disables the four move buttons. The view only
 * turns button clicks, double-clicks and selection changes into events. A double-click on an
 * available item acts like Add, and a double-click on a selected item acts like Remove.
 */
using DevExpress.Data.XtraReports.DataProviders;
using DevExpress.Data.XtraReports.Wizard.Views;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views
{
	public partial class SelectColumnsPageView : UserControl, ISelectColumnsPageView {
		/// <summary>
		/// Raised for a selection change in either list and carries no data, so handlers read the
		/// highlighted items through GetActiveAvailableColumns and GetActiveSelectedColumns.
		/// </summary>
		public event EventHandler ActiveColumnsChanged;
		public event EventHandler AddColumnsClicked;
		public event EventHandler AddAllColumnsClicked;
		public event EventHandler RemoveColumnsClicked;
		public event EventHandler RemoveAllColumnsClicked;
		public SelectColumnsPageView() {
			InitializeComponent();
		}
		public void EnableAddColumnsButton(bool enable) {
			addButton.IsEnabled = enable;
		}
		public void EnableAddAllColumnsButton(bool enable) {
			addAllButton.IsEnabled = enable;
		}
		public void EnableRemoveColumnsButton(bool enable) {
			removeButton.IsEnabled = enable;
		}
		public void EnableRemoveAllColumnsButton(bool enable) {
			removeAllButton.IsEnabled = enable;
		}
		public void FillAvailableColumns(ColumnInfo[] columns) {
			// Highlighted items are cleared before the new source is set, so after a refill
			// nothing is active in this list.
			availableColumnsListBox.SelectedItems.Clear();
			availableColumnsListBox.ItemsSource = columns;
		}
		public void FillSelectedColumns(ColumnInfo[] columns) {
			selectedColumnsListBox.SelectedItems.Clear();
			selectedColumnsListBox.ItemsSource = columns;
		}
		public ColumnInfo[] GetActiveAvailableColumns() {
			return ConvertToArray(availableColumnsListBox.SelectedItems);
		}
		public ColumnInfo[] GetActiveSelectedColumns() {
			return ConvertToArray(selectedColumnsListBox.SelectedItems);
		}
		static ColumnInfo[] ConvertToArray(ObservableCollection<object> items) {
			// Each highlighted item is cast to ColumnInfo; an empty selection gives an empty
			// array.
			return items.Select(x => (ColumnInfo)x).ToArray();
		}
		public void ShowWaitIndicator(bool visibility) {
			waitIndicator.DeferedVisibility = visibility;
		}
		void addButton_Click(object sender, RoutedEventArgs e) {
			// Handlers receive this view as sender and EventArgs.Empty, never the button's own
			// arguments.
			if(AddColumnsClicked != null)
				AddColumnsClicked(this, EventArgs.Empty);
		}
		void addAllButton_Click(object sender, RoutedEventArgs e) {
			if(AddAllColumnsClicked != null)
				AddAllColumnsClicked(this, EventArgs.Empty);
		}
		void availableListItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// ClickCount of 2 marks a double-click; single clicks only change selection. Null
			// sender and arguments are passed because addButton_Click does not read them.
			if(e.ClickCount == 2)
				addButton_Click(null, null);
		}
		void removeButton_Click(object sender, RoutedEventArgs e) {
			if(RemoveColumnsClicked != null)
				RemoveColumnsClicked(this, EventArgs.Empty);
		}
		void removeAllButton_Click(object sender, RoutedEventArgs e) {
			if(RemoveAllColumnsClicked != null)
				RemoveAllColumnsClicked(this, EventArgs.Empty);
		}
		void selectedListItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if(e.ClickCount == 2)
				removeButton_Click(null, null);
		}
		/// <summary>
		/// Both lists raise the same event, so handlers cannot tell which list changed.
		/// </summary>
		private void availableColumnsListBox_SelectedIndexChanged(object sender, RoutedEventArgs e) {
			RaiseActiveColumnsChanged();
		}
		private void selectedColumnsListBox_SelectedIndexChanged(object sender, RoutedEventArgs e) {
			RaiseActiveColumnsChanged();
		}
		void RaiseActiveColumnsChanged() {
			if(ActiveColumnsChanged != null)
				ActiveColumnsChanged(this, EventArgs.Empty);
		}
	}
}
