/*
 * Hosts the report designer user control and keeps its ReportName and ServiceUri dependency
 * properties in step with a ReportDesignerViewModel in both directions. Setting either property
 * writes into the model, and the model's PropertyChanged writes back into the property. Replacing
 * the model wires the new one to a dialog service, design services and the preview control, then
 * detaches the old one. Changes to ReportName, ServiceUri, AutoStartDesign or the model all call
 * TryAutoStartDesign, which starts design only outside the visual designer, with AutoStartDesign
 * on and both values present on the model.
 */
namespace DevExpress.Xpf.ReportDesigner {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Printing;
    using DevExpress.Xpf.Printing.Native;
    using DevExpress.Xpf.Ribbon;
    using DevExpress.Xpf.ReportDesigner.Native;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Utils;

    [DXToolboxBrowsable]
    [LicenseProvider(typeof(Utils.About.DX_WPF_LicenseProvider))]
    public partial class ReportDesigner : UserControl {
        /// <summary>
        /// Tells whether the control runs inside a visual designer, which blocks auto start; the
        /// internal constructor lets another implementation be passed in.
        /// </summary>
        readonly IDesignerPropertiesService designerPropertiesService;
        public RibbonControl Ribbon { get { return ribbon; } }
        public DesignerPreviewControl DesignerPreviewControl { get; private set; }
        public ReportDesignerViewModel Model {
            get { return (ReportDesignerViewModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
        public string ReportName {
            get { return (string)GetValue(ReportNameProperty); }
            set { SetValue(ReportNameProperty, value); }
        }
        public string ServiceUri {
            get { return (string)GetValue(ServiceUriProperty); }
            set { SetValue(ServiceUriProperty, value); }
        }
        public bool AutoStartDesign {
            get { return (bool)GetValue(AutoStartDesignProperty); }
            set { SetValue(AutoStartDesignProperty, value); }
        }
        public string SessionId { get { return Model == null ? null : Model.SessionId; } }

        public ReportDesigner() : this(new DesignerPropertiesService()) { }
        internal ReportDesigner(IDesignerPropertiesService designerPropertiesService) {
            this.designerPropertiesService = designerPropertiesService;
            // Order matters: InitializeComponent creates designerPreviewControl, which must be
            // stored before Model is set because OnModelChanged writes to
            // DesignerPreviewControl.Model.
            InitializeComponent();
            DesignerPreviewControl = designerPreviewControl;
            Model = new ReportDesignerViewModel();
            BarManager.CheckBarItemNames = false;
        }
        #region ReportName
        public static readonly DependencyProperty ReportNameProperty =
            DependencyPropertyManager.Register("ReportName", typeof(string), typeof(ReportDesigner),
            new PropertyMetadata(null, OnReportNameChanged));
        /// <summary>
        /// The model holds the values TryAutoStartDesign reads, so it is updated before the start
        /// check.
        /// </summary>
        static void OnReportNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ReportDesigner)d).Model.ReportName = (string)e.NewValue;
            ((ReportDesigner)d).TryAutoStartDesign();
        }
        #endregion
        #region ServiceUri
        public static readonly DependencyProperty ServiceUriProperty =
            DependencyPropertyManager.Register("ServiceUri", typeof(string), typeof(ReportDesigner),
            new PropertyMetadata(null, ServiceUriChanged));
        static void ServiceUriChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ReportDesigner)d).Model.ServiceUri = (string)e.NewValue;
            ((ReportDesigner)d).TryAutoStartDesign();
        }
        #endregion
        #region Model
        public static readonly DependencyProperty ModelProperty =
            DependencyPropertyManager.Register("Model", typeof(ReportDesignerViewModel), typeof(ReportDesigner),
            new PropertyMetadata(null, ModelChangedCallback));
        static void ModelChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ReportDesigner)d).OnModelChanged(e.OldValue as ReportDesignerViewModel, e.NewValue as ReportDesignerViewModel);
        }
        void OnModelChanged(ReportDesignerViewModel oldModel, ReportDesignerViewModel newModel) {
            // The preview control receives the new model even when it is null.
            DesignerPreviewControl.Model = newModel;
            if (newModel != null) {
                newModel.DialogService = new DevExpress.Xpf.Printing.DialogService(this);
                InitializeDesignServices(newModel.DesignServices);
                newModel.OnViewAttached();
                // Copying the model's values into the properties runs their callbacks only when a
                // value differs; the explicit TryAutoStartDesign afterwards covers a model whose
                // values match the current ones, where no callback runs.
                ServiceUri = newModel.ServiceUri;
                ReportName = newModel.ReportName;
                TryAutoStartDesign();
                newModel.PropertyChanged += Model_PropertyChanged;
            }
            if (oldModel != null) {
                oldModel.PropertyChanged -= Model_PropertyChanged;
                oldModel.OnViewDetached();
            }
        }
        /// <summary>
        /// Closes the two-way loop: the property callback writes back into the model, but WPF does
        /// not invoke a property changed callback when the new value equals the old one, so the
        /// round trip stops there.
        /// </summary>
        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "ReportName")
                ReportName = Model.ReportName;
            if (e.PropertyName == "ServiceUri")
                ServiceUri = Model.ServiceUri;
        }
        #endregion
        #region AutoStartDesign
        public static readonly DependencyProperty AutoStartDesignProperty =
            DependencyPropertyManager.Register("AutoStartDesign", typeof(bool), typeof(ReportDesigner),
            new PropertyMetadata(false, OnAutoStartDesignChanged));
        static void OnAutoStartDesignChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var designer = (ReportDesigner)d;
            designer.TryAutoStartDesign();
        }
        #endregion
        /// <summary>
        /// Reads the values from Model, not from the dependency properties. With AutoStartDesign
        /// true and a service URI set, an empty report name does nothing; setting ReportName
        /// afterwards passes the check and calls StartDesign.
        /// </summary>
        void TryAutoStartDesign() {
            var isDesignMode = designerPropertiesService.GetIsInDesignMode(this);
            var canStart = Model != null && !string.IsNullOrEmpty(Model.ServiceUri) && !string.IsNullOrEmpty(Model.ReportName);
            if(!isDesignMode && AutoStartDesign) {
                if(canStart)
                    Model.StartDesign();
            }
        }

        void InitializeDesignServices(DevExpress.Utils.IoC.IntegrityContainer designServices) {
            designServices.RegisterInstance<ICursorService>(new CursorService(designerCursorContainer));
            // The resolved ruler service is not kept; the call only makes the container produce it
            // while the new model is being attached.
            designServices.Resolve<DevExpress.Xpf.ReportDesigner.Services.Native.IRulerService>();
        }

        void RibbonControl_RibbonPopupMenuShowing(object sender, RibbonPopupMenuShowingEventArgs e) {
            // Cancelling every time means the ribbon never shows its popup menu.
            e.Cancel = true;
        }
        /// <summary>
        /// Drag and drop from the field list is ignored while no model is set.
        /// </summary>
        void fieldListControl_DragFieldListNode(object sender, DragFieldListNodeEventArgs e) {
            if (Model != null)
                Model.HandleDragFieldListNode(e);
        }
        void fieldListControl_DropFieldListNode(object sender, DragFieldListNodeEventArgs e) {
            if (Model != null)
                Model.HandleDropFieldListNode(e);
        }
    }

    /// <summary>
    /// Binding extension that uses ReportDesigner as the ancestor type and turns its Path into a
    /// new PropertyPath on every read.
    /// </summary>
    public class ReportDesignerBindingExtension : FindAncestorBindingExtension {
        protected override Type AncestorType {
            get { return typeof(ReportDesigner); }
        }
        protected override System.Windows.PropertyPath BindingPath {
            get { return new PropertyPath(base.Path); }
        }
    }
}
