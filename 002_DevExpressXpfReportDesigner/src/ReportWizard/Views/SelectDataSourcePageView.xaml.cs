/*
 * Implements the WPF views behind several report wizard pages: choosing a data source, moving
 * columns from a hierarchical tree into a selection list, picking a label product and its details,
 * entering a report title, and a welcome page. Each view works as a thin adapter. Interface
 * members push data into list boxes, trees and text fields, or read the current selection back
 * out. Control event handlers re-raise user actions as parameterless events that carry
 * EventArgs.Empty. The views keep no state beyond their controls, so a subscriber reading a
 * property always sees what the control currently holds.
 */
#pragma warning disable 1591
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    using DevExpress.Data.XtraReports.DataProviders;
    using DevExpress.Data.XtraReports.Wizard.Views;
    using DevExpress.Xpf.Editors;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;


    public partial class SelectDataSourcePageView : UserControl, ISelectDataSourcePageView {
        public event EventHandler SelectedDataSourceChanged;

        public SelectDataSourcePageView() {
            this.InitializeComponent();
        }
        public string SelectedDataSourceName {
            // The cast passes null through unchanged, but an EditValue that is not a string throws
            // InvalidCastException.
            get { return (string)dataSourceListBox.EditValue; }
            set { dataSourceListBox.EditValue = value; }
        }

        public void FillDataSourceList(IEnumerable<DataSourceInfo> dataSources) {
            dataSourceListBox.ItemsSource = dataSources;
        }
        public void ShowWaitIndicator(bool visibility) {
            waitIndicator.DeferedVisibility = visibility;
        }

        void dataSourceListBox_EditValueChanged(object sender, EditValueChangedEventArgs e) {
            // The null check is needed because an event with no subscribers is null, and invoking
            // it would throw.
            if(SelectedDataSourceChanged != null)
                SelectedDataSourceChanged(this, EventArgs.Empty);
        }
    }
}
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    using DevExpress.Data.XtraReports.DataProviders;
    using DevExpress.Data.XtraReports.Wizard.Views;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class SelectHierarchicalDataSourceColumnsPageView : UserControl, ISelectHierarchicalDataSourceColumnsPageView {
        public event EventHandler ActiveAvailableColumnChanged;
        public event EventHandler ActiveSelectedColumnsChanged;
        public event EventHandler AddColumnClicked;
        public event EventHandler RemoveColumnsClicked;
        public event EventHandler RemoveAllColumnsClicked;
        public SelectHierarchicalDataSourceColumnsPageView() {
            InitializeComponent();
            // Passing true for handledEventsToo makes this handler run even after the tree view
            // has already marked the mouse event as handled. Without it, double-clicks on tree
            // items might never reach this view.
            this.availableColumnsTreeView.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(availableColumnsTreeView_MouseLeftButtonDown), true);
        }
        void availabelColumnsTreeView_SelectedIndexChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            if (ActiveAvailableColumnChanged != null)
                ActiveAvailableColumnChanged(this, EventArgs.Empty);
        }
        void selectedColumnsListBox_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            if (ActiveSelectedColumnsChanged != null)
                ActiveSelectedColumnsChanged(this, EventArgs.Empty);
        }
        void selectedListItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (e.ClickCount == 2) {
                // Reuses the remove button's path so that a double-click behaves exactly like
                // pressing Remove. The null arguments are safe because removeButton_Click ignores
                // both parameters. Which columns get removed is decided by the subscriber,
                // typically through ActiveSelectedColumns.
                this.removeButton_Click(null, null);
            }
        }
        void addButton_Click(object sender, RoutedEventArgs e) {
            if (AddColumnClicked != null)
                AddColumnClicked(this, EventArgs.Empty);
        }
        void removeButton_Click(object sender, RoutedEventArgs e) {
            if (RemoveColumnsClicked != null)
                RemoveColumnsClicked(this, EventArgs.Empty);
        }
        void removeAllButton_Click(object sender, RoutedEventArgs e) {
            if (RemoveAllColumnsClicked != null)
                RemoveAllColumnsClicked(this, EventArgs.Empty);
        }

        public IList RootNodes { get { return availableColumnsTreeView.Items; } }
        public void ShowWaitIndicator(bool show) {
            waitIndicator.DeferedVisibility = show;
        }

        public IPickManagerDataMemberNode ActiveAvailableDataMemberNode {
            get {
                // The as-cast yields null whenever the selected tree item is not an
                // IPickManagerDataMemberNode. Callers must therefore treat null as "nothing
                // addable selected".
                TreeViewItem item = this.availableColumnsTreeView.FindSelectedItem();
                return item as IPickManagerDataMemberNode;
            }
        }
        public ColumnInfo[] ActiveSelectedColumns {
            // Cast throws if any selected item is not a ColumnInfo. ToArray returns a fresh array,
            // so later selection changes do not alter a snapshot already taken. With nothing
            // selected, the result is an empty array.
            get { return this.selectedColumnsListBox.SelectedItems.Cast<ColumnInfo>().ToArray(); }
        }
        public void FillSelectedColumns(ColumnInfo[] columns) {
            // Replaces the whole items source rather than editing the list in place. The presenter
            // supplies the full current selection each time.
            selectedColumnsListBox.ItemsSource = columns;
        }
        public void EnableAddColumnButton(bool enable) {
            addButton.IsEnabled = enable;
        }
        public void EnableRemoveAllColumnsButton(bool enable) {
            removeAllButton.IsEnabled = enable;
        }
        public void EnableRemoveColumnsButton(bool enable) {
            removeButton.IsEnabled = enable;
        }
        void availableColumnsTreeView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // A double-click adds a column only when a data member node is actually selected and
            // someone is listening. Single clicks, and double-clicks on a non-node item, do
            // nothing here.
            if (e.ClickCount == 2 && this.ActiveAvailableDataMemberNode != null && this.AddColumnClicked != null) {
                this.AddColumnClicked(this, EventArgs.Empty);
            }
        }
    }
}
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    using DevExpress.Data.XtraReports.Labels;
    using DevExpress.Data.XtraReports.Wizard.Views;
    using DevExpress.Xpf.Editors;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class SelectLabelTypePageView : UserControl, ISelectLabelTypePageView {
        public event EventHandler SelectedLabelProductChanged;
        public event EventHandler SelectedLabelProductDetailsChanged;
        public LabelDetails SelectedDetails {
            get {
                return (LabelDetails)detailsList.SelectedItem;
            }
            set {
                // Assigning a value that is not among the items set by FillLabelDetails leaves
                // nothing matching selected in the list.
                detailsList.SelectedItem = value;
            }
        }
        public LabelProduct SelectedProduct {
            get {
                return (LabelProduct)productList.SelectedItem;
            }
            set {
                productList.SelectedItem = value;
            }
        }

        public SelectLabelTypePageView() {
            InitializeComponent();
        }
        public void FillLabelDetails(IEnumerable<LabelDetails> details) {
            detailsList.ItemsSource = details;
        }
        public void FillLabelProducts(IEnumerable<LabelProduct> products) {
            productList.ItemsSource = products;
        }
        public void UpdateLabelInformation() {
            // Expects a LabelDetails to be selected. If none is, SelectedDetails is null and the
            // first member access throws.
            var data = SelectedDetails.PaperKindData;
            paperWidth.Text = SelectedDetails.Width.ToString();
            paperHeight.Text = SelectedDetails.Height.ToString();
            pageType.Text = data.Name;
            // Shows the paper size in brackets. For example, a paper of width 8.5 and height 11
            // displays as "(8.5 x 11)", using the current culture's number formatting.
            pageSize.Text = string.Format("({0} x {1})", data.Width, data.Height);
        }
        void productList_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            if (SelectedLabelProductChanged != null)
                SelectedLabelProductChanged(this, EventArgs.Empty);
        }
        void detailsList_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            if (SelectedLabelProductDetailsChanged != null)
                SelectedLabelProductDetailsChanged(this, EventArgs.Empty);
        }
    }
}
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Data.XtraReports.Wizard.Views;
    using DevExpress.Xpf.Editors;


    public partial class SetReportTitlePageView : UserControl, ISetReportTitlePageView {
        public string Title {
            get { return titleEdit.Text; }
            set { titleEdit.Text = value; }
        }
        public SetReportTitlePageView() {
            InitializeComponent();
            // Focus is deferred to Loaded because a control that is not yet in the visual tree
            // cannot take keyboard focus. This way the title box is ready for typing when the page
            // appears.
            Loaded += new System.Windows.RoutedEventHandler(SetReportTitlePageView_Loaded);
        }

        void SetReportTitlePageView_Loaded(object sender, RoutedEventArgs e) {
            titleEdit.Focus();
        }
    }
}
namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    using DevExpress.Data.XtraReports.Wizard.Views;
    using DevExpress.Xpf.Core;
    using System.Windows;
    using System.Windows.Controls;


    public partial class WelcomePageView : UserControl, IWelcomePageView {
        public WelcomePageView() {
            this.InitializeComponent();
        }
    }
}
