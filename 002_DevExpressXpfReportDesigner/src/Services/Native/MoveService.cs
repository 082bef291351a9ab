/*
 * Drags a group of report controls on the page. StartMove records each moving control's page
 * offset and size and draws a capture of it. Move adds zoom-corrected deltas to those offsets and
 * redraws. EndMove erases the captures and, when committing, either shifts the controls or moves
 * them into the container under the drop point. The primary control's name, its start offset and
 * the grab point inside it tie these calls together, and OnEndMove clears them all. A page content
 * change ends the move without committing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Core.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.ReportDesigner.Native;
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class MoveService : IMoveService {
        /// <summary>
        /// Current page-space top-left of each moving control, keyed by control name; Move updates
        /// it, and EndMove compares the primary entry with startPos.
        /// </summary>
        readonly Dictionary<string, Point> dragOffsetHT = new Dictionary<string, Point>();
        /// <summary>
        /// Size of each control at StartMove; captures keep this size for the whole drag.
        /// </summary>
        readonly Dictionary<string, Size> captureSizeHT = new Dictionary<string, Size>();
        /// <summary>
        /// Controls that Move updates and EndMove erases; the primary is added last.
        /// </summary>
        readonly List<NameDetailPathPair> controlsToMove = new List<NameDetailPathPair>();
        readonly ISelectionService selectionService;
        readonly ICapturePaintService capturePaintService;
        readonly IChangeService changeService;
        readonly IPageContentProvider pageContentProvider;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly IFindControlService findControlService;
        readonly IZoomFactorProvider zoomFactorProvider;
        /// <summary>
        /// Primary control's page offset at StartMove; startPosOnControl is the grab point inside
        /// that control.
        /// </summary>
        Point startPos;
        Point startPosOnControl;
        #region IMoveService Members
        public event EventHandler<BoundsChangedEventArgs> Moving;
        public event EventHandler MoveCompleted;
        ISelectionService SelectionService { get { return selectionService; } }
        ICapturePaintService CapturePaintService { get { return capturePaintService; } }
        IChangeService ChangeService { get { return changeService; } }
        FrameworkElement PageContent { get { return pageContentProvider.PageContent; } }
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
        public MoveService(ISelectionService selectionService, ICapturePaintService capturePaintService, IChangeService changeService,
            IPageContentProvider pageContentProvider, ITopLevelVisualProvider topLevelVisualProvider, IZoomFactorProvider zoomFactorProvider,
            IFindControlService findControlService) {
            Guard.ArgumentNotNull(selectionService, "selectionService");
            Guard.ArgumentNotNull(capturePaintService, "capturePaintService");
            Guard.ArgumentNotNull(changeService, "changeService");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(findControlService, "findControlService");
            this.selectionService = selectionService;
            this.capturePaintService = capturePaintService;
            this.changeService = changeService;
            this.pageContentProvider = pageContentProvider;
            this.zoomFactorProvider = zoomFactorProvider;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.findControlService = findControlService;
            // A new page invalidates the captured offsets, so the move ends without committing.
            pageContentProvider.PageContentChanged += pageContentProvider_PageContentChanged;
        }
        public bool IsMoving { get; private set; }
        public bool IsMoved { get; private set; }
        string PrimaryControlName { get; set; }
        /// <summary>
        /// Besides the primary, a selected control joins the drag only if its layout rules include
        /// MoveWithParent and it is not associated with the primary. The primary is matched by name
        /// and skipped in the loop, since it was already captured.
        /// </summary>
        public void StartMove(string primaryControlName, string detailPath, Point startPosOnControl) {
            this.startPosOnControl = startPosOnControl;
            IsMoving = true;
            this.PrimaryControlName = primaryControlName;
            var primaryControl = findControlService.Find(primaryControlName, detailPath);
            var nameDetailPair = new NameDetailPathPair(primaryControlName, detailPath);
            StartMove(nameDetailPair, true);
            foreach (var nameDetail in SelectionService.GetRealSelectionControls()) {
                FrameworkElement control = findControlService.Find(nameDetail.Name, nameDetail.DetailPath);
                if(nameDetail.Name != primaryControlName) {
                    if (DesignProperties.GetControlLayoutRules(control).HasFlag(ControlLayoutRules.MoveWithParent)) {
                        if (!findControlService.AreControlsAssociated(primaryControl, control)) {
                            StartMove(nameDetail, false);
                            controlsToMove.Add(nameDetail);
                        }
                    }
                }
            }
            controlsToMove.Add(nameDetailPair);
        }
        /// <summary>
        /// Records the control's offset in PageContent coordinates and its actual size, then draws
        /// a capture at that spot; for the primary, this offset also becomes startPos.
        /// </summary>
        void StartMove(NameDetailPathPair controlInfo, bool isPrimaryControl) {
            string controlName = controlInfo.Name;
            FrameworkElement control = findControlService.Find(controlName, controlInfo.DetailPath);
            Point offset = control.TranslatePoint(new Point(), PageContent);
            dragOffsetHT[controlName] = offset;
            captureSizeHT[controlName] = new Size(control.ActualWidth, control.ActualHeight);
            CapturePaintService.Draw(GetCaptureID(controlName),
                        new Point(offset.X, offset.Y),
                        PageContent,
                        captureSizeHT[controlName]);
            if (isPrimaryControl) {
                startPos = offset;
            }
        }
        /// <summary>
        /// Each argument is added to the stored offset, so the arguments are deltas since the
        /// previous call. Dividing by the zoom factor turns screen distance into page distance: a
        /// 20-pixel drag at zoom 2 moves the control 10 units.
        /// </summary>
        public void Move(double horizontalChange, double verticalChange) {
            IsMoved = true;
            var newBounds = new Dictionary<NameDetailPathPair, Rect>();
            foreach (var namePath in controlsToMove) {
                string name = namePath.Name;
                Point newPos = dragOffsetHT[name];
                newPos.X += horizontalChange/zoomFactorProvider.ZoomFactor;
                newPos.Y += verticalChange/zoomFactorProvider.ZoomFactor;
                dragOffsetHT[name] = newPos;
                Size captureSize = captureSizeHT[name];
                CapturePaintService.Change(GetCaptureID(name),
                           new Point(newPos.X, newPos.Y),
                           PageContent,
                           captureSize);
                newBounds.Add(namePath, new Rect(newPos, captureSize));
            }
            // Moving receives the new bounds of every dragged control, keyed by name and detail
            // path.
            RaiseMoving(newBounds);
        }
        public void EndMove(bool commitChanges) {
            IsMoved = false;
            foreach (NameDetailPathPair namePath in controlsToMove) {
                // Captures are erased whether or not changes are committed.
                CapturePaintService.Erase(GetCaptureID(namePath.Name));
            }
            if (commitChanges) {
                // Start and end grab points are the primary's start and current offsets plus the
                // grab point inside it. The containers hit under these points decide between
                // shifting and reparenting.
                Point primaryControlNewTopLeft = startPos;
                primaryControlNewTopLeft.Offset(startPosOnControl.X, startPosOnControl.Y);
                FrameworkElement startParentContainer = GetContainerAtPos(findControlService, primaryControlNewTopLeft);
                Point shifta = dragOffsetHT[PrimaryControlName];
                shifta.Offset(startPosOnControl.X, startPosOnControl.Y);
                FrameworkElement parentContainer = GetContainerAtPos(findControlService, shifta);
                // With no container under the drop point, no control is changed, though
                // CommitChanges is still called.
                if (parentContainer != null) {
                    var startParent = startParentContainer.GetDesignName();
                    var endParent = parentContainer.GetDesignName();
                    // Containers are compared by design name.
                    var isControlWithinParent = startParent == endParent;
                    var relativeOffset = dragOffsetHT[PrimaryControlName];
                    // Offset of the primary relative to the destination container's top-left: a
                    // primary at (120,80) in a container at (100,50) gives (20,30).
                    Point nearestParentTopLeft = RectHelper.Location(findControlService.GetElementRect((isControlWithinParent ? startParentContainer : parentContainer)));
                    relativeOffset.X -= nearestParentTopLeft.X;
                    relativeOffset.Y -= nearestParentTopLeft.Y;
                    // Total drag of the primary: a move from (40,40) to (70,55) gives (30,15).
                    // Within the same container, every control is shifted by this amount.
                    var shift = new Point(dragOffsetHT[PrimaryControlName].X - startPos.X, dragOffsetHT[PrimaryControlName].Y - startPos.Y);
                    foreach (string controlName in dragOffsetHT.Keys) {
                        if (isControlWithinParent) {
                            ChangeService.Shift(controlName, shift.X, shift.Y);
                        } else {
                            // Other controls keep their offset from the primary: a control at
                            // (150,80) beside a primary at (120,80) lands at (50,30) in the
                            // example container.
                            double relativeLeft = controlName == PrimaryControlName ?
                                         relativeOffset.X :
                                         relativeOffset.X + (dragOffsetHT[controlName].X - dragOffsetHT[PrimaryControlName].X);

                            double relativeTop = controlName == PrimaryControlName ?
                                         relativeOffset.Y :
                                         relativeOffset.Y + (dragOffsetHT[controlName].Y - dragOffsetHT[PrimaryControlName].Y);
                            ChangeService.Move(controlName, endParent, relativeLeft, relativeTop);
                            // The detail path is taken from the destination container.
                            SelectionService.ChangeDetailPath(controlName, parentContainer.GetDetailPath());
                        }
                    }
                }
                ChangeService.CommitChanges();
                OnEndMove();
            } else {
                OnEndMove();
            }
        }
        /// <summary>
        /// Clears all drag state so the next StartMove starts fresh; IsMoving turns false before
        /// MoveCompleted is raised.
        /// </summary>
        void OnEndMove() {
            dragOffsetHT.Clear();
            captureSizeHT.Clear();
            controlsToMove.Clear();
            IsMoving = false;
            RaiseMoveCompleted();
        }
        #endregion
        internal static FrameworkElement GetContainerAtPos(IFindControlService findControlService, Point pos) {
            // Hit-tests only elements whose brick owner type is a container, and returns the
            // element of the hot area it finds, or null when none is found.
            HotArea hotArea = findControlService.HitTest(pos, x => BrickOwnerTypeHelper.IsContainer(DesignProperties.GetBrickOwnerType(x.Element)));
                if (hotArea == null) return null;
                return hotArea.Element;
        }
        void RaiseMoving(Dictionary<NameDetailPathPair, Rect> newBounds) {
            if(Moving != null) {
                Moving(this, new BoundsChangedEventArgs(newBounds));
            }
        }
        void RaiseMoveCompleted() {
            if(MoveCompleted != null) {
                MoveCompleted(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// The capture ID is the control name itself, so captures share the name keys of the drag
        /// dictionaries.
        /// </summary>
        internal static string GetCaptureID(string controlName) {
            return controlName;
        }
        void pageContentProvider_PageContentChanged(object sender, EventArgs e) {
            // Runs even when no move is active; it then clears the already empty state and still
            // raises MoveCompleted.
            EndMove(false);
        }
    }
}
