/*
 * Shows a smart tag beside the one report control that is currently selected, and toggles a popup
 * of property editors for that control when the tag is pressed. Selection and page-content changes
 * rebuild the editor creators and redraw the tag. Visible-area location, size and zoom changes
 * redraw the tag and move an open popup. While the popup is open, a preview mouse-down handler on
 * the top-level visual closes it on clicks outside the tag. Drawing and popup placement are
 * deferred through onLoadedScheduler against the element they are measured in.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;

#endregion

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    /// <summary>
    /// Owns the smart tag control and the editors popup, and keeps the current target control and
    /// its editor creators between events.
    /// </summary>
    public class SmartTagService {
        private IEditorsPopup editorsPopup;
        private SmartTagControl smartTagControl;

        #region Dependencies
        private readonly ISelectionService selectionService;
        private readonly EditorsPopupViewModel editorsPopupViewModel;
        private readonly IKeyboardService keyboardService;
        private readonly IControlEditorCreatorFactory editorCreatorFactory;
        private readonly ITopLevelVisualProvider topLevelVisualProvider;
        private readonly IVisiblePageAreaProvider visiblePageAreaProvider;
        private readonly ReportDesignerViewModel reportDesignerViewModel;
        private readonly DrawingContainerProvider drawingContainerProvider;
        private readonly IFindControlService findControlService;
        private readonly IPageContentProvider pageContentProvider;
        #endregion

        /// <summary>
        /// Report control the smart tag and popup are attached to; set only when exactly one
        /// control is selected.
        /// </summary>
        private FrameworkElement target;

        /// <summary>
        /// Editor creators for target, after handlers of the customize event on
        /// reportDesignerViewModel have had a chance to change the list.
        /// </summary>
        private System.Collections.Generic.IList<IReportControlEditorCreator> editorCreators;

        /// <summary>
        /// The setter also binds the popup to the shared view model, so any popup assigned here
        /// shows the editors prepared by DrawEditorsPopup.
        /// </summary>
        internal IEditorsPopup EditorsPopup {
            get { return editorsPopup; }
            set {
                editorsPopup = value;
                editorsPopup.Model = editorsPopupViewModel;
            }
        }

        private UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
        readonly OnLoadedScheduler onLoadedScheduler;

        /// <summary>
        /// The dialog, change, cursor and popup services are not stored; they are only handed to
        /// the popup view model, the popup and the smart tag control built here.
        /// </summary>
        public SmartTagService(ISelectionService selectionService,
            IDialogService dialogService,
            IChangeService changeService,
            IKeyboardService keyboardService,
            IControlEditorCreatorFactory editorCreatorFactory,
            ITopLevelVisualProvider topLevelVisualProvider,
            IVisiblePageAreaProvider visiblePageAreaProvider,
            ICursorService cursorService,
            IFindControlService findControlService,
            IPageContentProvider pageContentProvider,
            DrawingContainerProvider drawingContainerProvider,
            EditorsPopupService editorsPopupService,
            ReportDesignerViewModel reportDesignerViewModel) {
            Guard.ArgumentNotNull(selectionService, "selectionService");
            Guard.ArgumentNotNull(dialogService, "dialogService");
            Guard.ArgumentNotNull(changeService, "changeService");
            Guard.ArgumentNotNull(keyboardService, "keyboardService");
            Guard.ArgumentNotNull(editorCreatorFactory, "editorCreatorFactory");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(visiblePageAreaProvider, "visiblePageAreaProvider");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(findControlService, "findControlService");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(drawingContainerProvider, "drawingContainerProvider");
            Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
            Guard.ArgumentNotNull(reportDesignerViewModel, "reportDesignerViewModel");
            this.selectionService = selectionService;
            this.keyboardService = keyboardService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.visiblePageAreaProvider = visiblePageAreaProvider;
            this.editorCreatorFactory = editorCreatorFactory;
            this.reportDesignerViewModel = reportDesignerViewModel;
            this.drawingContainerProvider = drawingContainerProvider;
            this.findControlService = findControlService;
            this.pageContentProvider = pageContentProvider;

            visiblePageAreaProvider.LocationChanged += VisiblePageAreaChanged;
            visiblePageAreaProvider.SizeChanged += VisiblePageAreaChanged;
            visiblePageAreaProvider.ZoomChanged += VisiblePageAreaChanged;

            selectionService.SelectionChanged += SelectionChanged;
            pageContentProvider.PageContentChanged += PageContentChanged;

            editorsPopupViewModel = new EditorsPopupViewModel(changeService, dialogService, editorsPopupService);
            EditorsPopup = new EditorsPopup(editorsPopupService);
            editorsPopupService.Closing += editorsPopupService_Closing;
            // The drawing container is cast to Canvas, so the smart tag control is added to that
            // panel and positioned by its coordinates.
            CreateSmartTagControl(drawingContainerProvider.DrawingContainer as Canvas, cursorService, topLevelVisualProvider);
            this.onLoadedScheduler = new OnLoadedScheduler();
        }

        private void CreateSmartTagControl(Canvas drawingContainer, ICursorService cursorService, ITopLevelVisualProvider topLevelVisualProvider) {
            smartTagControl = new SmartTagControl(cursorService, topLevelVisualProvider);
            smartTagControl.SmartTagPressed += SmartTagPressed;
            drawingContainer.Children.Add(smartTagControl);
            // The smart tag gets a dedicated z-index so it is stacked above other content in the
            // drawing container.
            smartTagControl.SetValue(Panel.ZIndexProperty, PageContentProvider.SmartTagControlZIndex);
        }

        private void SubscribePopupToTopLevelVisualMouseDown() {
            TopLevelVisual.PreviewMouseDown += InternalOnMouseLeftButtonDown;
        }

        private void UnsubscribePopupFromTopLevelVisualMouseDown() {
            TopLevelVisual.PreviewMouseDown -= InternalOnMouseLeftButtonDown;
        }

        private void SelectionChanged(object sender, EventArgs e) {
            CreateEditorsAndDrawSmartTag();
        }

        private void PageContentChanged(object sender, EventArgs e) {
            CreateEditorsAndDrawSmartTag();
        }

        /// <summary>
        /// Hides the tag before anything else, so an empty selection, a selection of several
        /// controls, or a control with no editors leaves no tag visible.
        /// </summary>
        private void CreateEditorsAndDrawSmartTag() {
            smartTagControl.Hide();
            ReadOnlyCollection<NameDetailPathPair> selectedReportControlNamesRelatedToVisual = selectionService.GetRealSelectionControls();
            // A tag is shown only for a single selection; for example, two selected controls
            // return here with the tag hidden.
            if(selectedReportControlNamesRelatedToVisual.Count != 1) {
                return;
            }

            var pair = selectedReportControlNamesRelatedToVisual[0];

            target = findControlService.Find(pair.Name, pair.DetailPath);

            editorCreators = editorCreatorFactory.Create(target);
            // Lets handlers of the view model event add or remove editor creators before the count
            // is checked below.
            reportDesignerViewModel.RaiseCustomizeReportControlEditor(target, editorCreators);

            if(editorCreators.Count <= 0) {
                return;
            }

            Panel drawingContainer = drawingContainerProvider.DrawingContainer;
            onLoadedScheduler.Schedule(() => smartTagControl.Draw(target, CalculateAvailableRect(drawingContainer), drawingContainer, reportDesignerViewModel.Zoom), drawingContainer);
            // Closes the popup that belonged to the previous target and drops the outside-click
            // subscription.
            HideEditorsPopup();
            if(EditorsPopup.IsOpened) {
                DrawEditorsPopup();
            }
        }

        /// <summary>
        /// Toggles the popup: a press while it is open closes it, otherwise it opens at the corner
        /// the tag is drawn at.
        /// </summary>
        private void SmartTagPressed(object sender, EventArgs e) {
            if(EditorsPopup.IsOpened) {
                HideEditorsPopup();
                return;
            }
            ShowEditorsPopup(smartTagControl.TargetCornerPosition);
        }

        /// <summary>
        /// Redraws the tag only while the drawing container is still a descendant of the top-level
        /// visual, and moves the popup only while it is open.
        /// </summary>
        private void VisiblePageAreaChanged(object sender, EventArgs e) {
            Panel drawingContainer = drawingContainerProvider.DrawingContainer;
            FrameworkElement topLevelVisual = (FrameworkElement)topLevelVisualProvider.GetTopLevelVisual();
            onLoadedScheduler.Schedule(
                () => {
                    if(LayoutHelper.IsChildElementEx(topLevelVisual, drawingContainer, false)) {
                        smartTagControl.Redraw(target, CalculateAvailableRect(drawingContainer), drawingContainer, reportDesignerViewModel.Zoom);
                    }
                }, drawingContainer);
            onLoadedScheduler.Schedule(() => {
                    if(EditorsPopup.IsOpened) {
                        MoveEditorsPopup(CalculateAvailableRect(topLevelVisual));
                    }
                }, topLevelVisual);

        }

        private void MoveEditorsPopup(Rect availableRect) {
            if(EditorsPopup == null) {
                return;
            }
            EditorsPopup.TargetCornerPosition = smartTagControl.TargetCornerPosition;
            EditorsPopup.TargetMargins = CalculateTargetMargins();
            // Zoom is divided by 100, so a Zoom of 150 is passed to the popup as a scale of 1.5.
            EditorsPopup.MoveToTarget(availableRect, reportDesignerViewModel.Zoom / 100d);
        }

        /// <summary>
        /// Assigns target, focus element and top-level visual before the deferred Show, so the
        /// popup content and placement use the current selection.
        /// </summary>
        private void DrawEditorsPopup() {
            EditorsPopup.Target = target;
            EditorsPopup.FocusedElement = keyboardService.FocusedElement as UIElement;
            EditorsPopup.TopLevelVisualElement = topLevelVisualProvider.GetTopLevelVisual();
            editorsPopupViewModel.AssignTargetAndEditorCreators(target, editorCreators);

            var topLevelVisual = (FrameworkElement)topLevelVisualProvider.GetTopLevelVisual();
            onLoadedScheduler.Schedule(
                () => EditorsPopup.Show(CalculateAvailableRect(topLevelVisual), reportDesignerViewModel.Zoom / 100d), topLevelVisual);
        }

        private void ShowEditorsPopup(System.Drawing.ContentAlignment smartTagPosition) {
            EditorsPopup.TargetCornerPosition = smartTagPosition;
            EditorsPopup.TargetMargins = CalculateTargetMargins();

            DrawEditorsPopup();
            // Called after drawing, so the click that opened the popup is not seen by the new
            // outside-click handler.
            SubscribePopupToTopLevelVisualMouseDown();
        }

        private void HideEditorsPopup() {
            EditorsPopup.Hide();
            UnsubscribePopupFromTopLevelVisualMouseDown();
        }

        /// <summary>
        /// A mouse-down inside the smart tag control is left unhandled so SmartTagPressed can
        /// toggle the popup itself; any other mouse-down closes the popup.
        /// </summary>
        void InternalOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if(e.OriginalSource is DependencyObject && LayoutHelper.IsChildElement(smartTagControl, (DependencyObject)e.OriginalSource)) {
                e.Handled = false;
                return;
            }
            HideEditorsPopup();
        }

        /// <summary>
        /// The popup may close without HideEditorsPopup being called, so the mouse-down handler is
        /// removed here too.
        /// </summary>
        void editorsPopupService_Closing(object sender, EventArgs e) {
            UnsubscribePopupFromTopLevelVisualMouseDown();
        }

        /// <summary>
        /// Converts the page content origin into parentElement coordinates and subtracts the
        /// visible area scroll location; e.g. an origin at (40, 30) with location (10, 5) gives a
        /// rect at (30, 25) sized to the available area.
        /// </summary>
        private Rect CalculateAvailableRect(FrameworkElement parentElement) {
            FrameworkElement pageContent = pageContentProvider.PageContent;
            Point visiblePageAreaLocation = visiblePageAreaProvider.Location;
            var t = pageContent.TransformToVisual(parentElement);
            Point p = t.Transform(new Point(0, 0));
            return new Rect(new Point(p.X - visiblePageAreaLocation.X, p.Y - visiblePageAreaLocation.Y), visiblePageAreaProvider.AvailableSize);
        }

        /// <summary>
        /// A tag on a left corner puts half its width into the left margin, any other corner puts
        /// it into the right margin, so the popup clears the tag.
        /// </summary>
        private Thickness CalculateTargetMargins() {
            return smartTagControl.TargetCornerPosition == System.Drawing.ContentAlignment.BottomLeft || smartTagControl.TargetCornerPosition == System.Drawing.ContentAlignment.TopLeft
                       ? new Thickness(smartTagControl.GetWidthHalf(), 0.0, 0.0, 0.0)
                       : new Thickness(0.0, 0.0, smartTagControl.GetWidthHalf(), 0.0);
        }
    }
}
