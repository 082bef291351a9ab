/*
 * Tracks an interactive resize of one or more report controls on the design page, from drag start
 * to commit. StartResizing records each affected control's start bounds, keyed by control name,
 * and draws a capture over it. Each Resize call adds a drag step to running values, clamps them,
 * moves the captures and raises Resizing with the new bounds. EndResizing turns the final bounds
 * into deltas from the start, hands them to the change service, commits once, raises
 * ResizeCompleted and clears all state for the next drag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class ResizeService : IResizeService {
        /// <summary>
        /// Smallest width and height, in PageContent coordinates, that a control can reach; it also
        /// limits how close a dragged left or top edge may come to the opposite edge.
        /// </summary>
        const double minSize = 2d;

        public event System.EventHandler<BoundsChangedEventArgs> Resizing;
        public event System.EventHandler ResizeCompleted;

        readonly IChangeService changeService;
        readonly IPageContentProvider pageContentProvider;
        readonly ICapturePaintService capturePaintService;
        readonly IFindControlService findControlService;
        bool isResizing;


        /// <summary>
        /// Per-control state keyed by control name alone. Despite their names, the four
        /// drag*OffsetHT maps hold running unclamped values: dragLeftOffsetHT the width,
        /// dragTopOffsetHT the height, dragRightOffsetHT the x and dragBottomOffsetHT the y. The
        /// start*HT maps keep the bounds at drag start, xHT/yHT/widthHT/heightHT the clamped
        /// current bounds, and maxRightHT/maxBottomHT the largest x and y allowed.
        /// </summary>
        readonly Dictionary<string, double> dragLeftOffsetHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> dragTopOffsetHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> dragRightOffsetHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> dragBottomOffsetHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> startXHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> startYHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> startWidthHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> startHeightHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> xHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> yHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> widthHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> heightHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> maxRightHT = new Dictionary<string, double>();
        readonly Dictionary<string, double> maxBottomHT = new Dictionary<string, double>();
        /// <summary>
        /// Controls taking part in the current drag, in the order Resize and EndResizing visit
        /// them; the touched control is always last.
        /// </summary>
        readonly List<NameDetailPathPair> selectedControlInfos = new List<NameDetailPathPair>();

        FrameworkElement PageContent { get { return pageContentProvider.PageContent; } }
        ICapturePaintService CapturePaintService { get { return capturePaintService; } }
        IChangeService ChangeService { get { return changeService; } }

        public ResizeService(IChangeService changeService, IPageContentProvider pageContentProvider, ICapturePaintService capturePaintService, IFindControlService findControlService) {
            DevExpress.Utils.Guard.ArgumentNotNull(changeService, "changeService");
            DevExpress.Utils.Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            DevExpress.Utils.Guard.ArgumentNotNull(capturePaintService, "capturePaintService");
            DevExpress.Utils.Guard.ArgumentNotNull(findControlService, "findControlService");

            this.changeService = changeService;
            this.pageContentProvider = pageContentProvider;
            this.capturePaintService = capturePaintService;
            this.findControlService = findControlService;
        }

        /// <summary>
        /// Selected controls with the touched control's name are skipped because the touched
        /// control is added separately at the end, and controls the find service reports as
        /// associated with it are left out of the drag. The touched control's entry is a fresh copy
        /// of the passed pair.
        /// </summary>
        public void StartResizing(NameDetailPathPair touchedControlInfo, IEnumerable<NameDetailPathPair> selectedControls) {
            FrameworkElement touchedControl = findControlService.Find(touchedControlInfo.Name, touchedControlInfo.DetailPath);
            NameDetailPathPair newTouchedControlInfo = new NameDetailPathPair(touchedControlInfo.Name, touchedControlInfo.DetailPath);
            StartResizing(newTouchedControlInfo);
            foreach (NameDetailPathPair selectedControlInfo in selectedControls) {
                FrameworkElement selectedControl = findControlService.Find(selectedControlInfo.Name, selectedControlInfo.DetailPath);
                if (selectedControlInfo.Name == touchedControlInfo.Name || findControlService.AreControlsAssociated(touchedControl, selectedControl))
                    continue;

                StartResizing(selectedControlInfo);
                selectedControlInfos.Add(selectedControlInfo);
            }
            selectedControlInfos.Add(newTouchedControlInfo);
            isResizing = true;
        }


        /// <summary>
        /// Seeds every per-control map from the control's current size and its top-left corner
        /// translated into PageContent, then draws its capture there. maxRightHT is the right edge
        /// less minSize: for x 10 and width 50 it is 58, the farthest the left edge can go.
        /// </summary>
        void StartResizing(NameDetailPathPair controlInfo) {
            string controlName = controlInfo.Name;
            FrameworkElement control = findControlService.Find(controlName, controlInfo.DetailPath);
            this.dragLeftOffsetHT[controlName] = this.startWidthHT[controlName] = this.widthHT[controlName] = control.ActualWidth;
            this.dragTopOffsetHT[controlName] = this.startHeightHT[controlName] = this.heightHT[controlName] = control.ActualHeight;
            Point location = control.TranslatePoint(new Point(), PageContent);
            this.dragRightOffsetHT[controlName] = this.startXHT[controlName] = this.xHT[controlName] = location.X;
            this.dragBottomOffsetHT[controlName] = this.startYHT[controlName] = this.yHT[controlName] = location.Y;
            maxRightHT[controlName] = location.X + control.ActualWidth - minSize;
            maxBottomHT[controlName] = location.Y + control.ActualHeight - minSize;
            CapturePaintService.Draw(controlName, new Point(location.X, location.Y), PageContent, new Size(control.ActualWidth, control.ActualHeight));
        }

        public bool IsResizing { get { return isResizing; } }

        /// <summary>
        /// Applies one drag step to every control in the drag. A left or top edge shifts the
        /// position by the change and the size by its negation, so the opposite edge stays put; a
        /// right or bottom edge changes only the size. Any rules value other than the eight listed
        /// throws NotSupportedException.
        /// </summary>
        public void Resize(ControlLayoutRules rules, double horizontalChange, double verticalChange) {
            Dictionary<NameDetailPathPair, Rect> newBounds = new Dictionary<NameDetailPathPair, Rect>();

            foreach (NameDetailPathPair controlInfo in selectedControlInfos) {
                double newTop = 0;
                double newLeft = 0;
                double newWidth = 0;
                double newHeigth = 0;
                switch (rules) {
                    case ControlLayoutRules.Move | ControlLayoutRules.SizingLeft | ControlLayoutRules.SizingBottom:
                        newLeft = horizontalChange;
                        newWidth = -horizontalChange;
                        newHeigth = verticalChange;
                        break;
                    case ControlLayoutRules.Move | ControlLayoutRules.SizingLeft | ControlLayoutRules.SizingTop:
                        newLeft = horizontalChange;
                        newWidth = -horizontalChange;
                        newTop = verticalChange;
                        newHeigth = -verticalChange;
                        break;
                    case ControlLayoutRules.Move | ControlLayoutRules.SizingRight | ControlLayoutRules.SizingBottom:
                        newWidth = horizontalChange;
                        newHeigth = verticalChange;
                        break;
                    case ControlLayoutRules.Move | ControlLayoutRules.SizingRight | ControlLayoutRules.SizingTop:
                        newWidth = horizontalChange;
                        newTop = verticalChange;
                        newHeigth = -verticalChange;
                        break;
                    case ControlLayoutRules.SizingLeft:
                        newLeft = horizontalChange;
                        newWidth = -horizontalChange;
                        break;
                    case ControlLayoutRules.SizingTop:
                        newTop = verticalChange;
                        newHeigth = -verticalChange;
                        break;
                    case ControlLayoutRules.SizingRight:
                        newWidth = horizontalChange;
                        break;
                    case ControlLayoutRules.SizingBottom:
                        newHeigth = verticalChange;
                        break;
                    default:
                        throw new NotSupportedException();
                }

                string controlName = controlInfo.Name;
                // The changes are added to stored running totals, so the code treats each call's
                // values as movement since the previous call, not since drag start.
                double x = dragRightOffsetHT[controlName] + newLeft;
                double y = dragBottomOffsetHT[controlName] + newTop;
                dragRightOffsetHT[controlName] = x;
                dragBottomOffsetHT[controlName] = y;
                // Keeping the unclamped total means over-dragging must be undone before the edge
                // moves again. With SizingLeft, x 10 and width 50, a change of +55 gives x 65,
                // clamped to 58, and width -5, clamped to 2, so the right edge stays at 60; a
                // following -3 gives x 62 and width -2, both still clamped.
                xHT[controlName] = x < maxRightHT[controlName] ? x : maxRightHT[controlName];
                yHT[controlName] = y < maxBottomHT[controlName] ? y : maxBottomHT[controlName];

                double width = dragLeftOffsetHT[controlName] + newWidth;
                double height = dragTopOffsetHT[controlName] + newHeigth;
                dragLeftOffsetHT[controlName] = width;
                dragTopOffsetHT[controlName] = height;
                widthHT[controlName] = width > minSize ? width : minSize;
                heightHT[controlName] = height > minSize ? height : minSize;

                var location = new Point(xHT[controlName], yHT[controlName]);
                var size = new Size(widthHT[controlName], heightHT[controlName]);
                CapturePaintService.Change(controlName, location, PageContent, size);

                newBounds.Add(controlInfo, new Rect(location, size));
            }
            RaiseResizing(newBounds);
        }

        /// <summary>
        /// Converts each control's clamped bounds into deltas from its start, passes them to
        /// ChangeService.Resize and removes its capture; changes are committed once after the loop.
        /// ResizeCompleted fires before the state is cleared, so its handlers still see IsResizing
        /// as true. With no drag started, only the commit and the event happen.
        /// </summary>
        public void EndResizing() {
            foreach (NameDetailPathPair controlInfo in selectedControlInfos) {
                string controlName = controlInfo.Name;
                // Example: start x 10 and final x 58 give deltaLeft 48; start width 50 and final
                // width 2 give deltaWidth -48.
                double deltaLeft = xHT[controlName] - startXHT[controlName];
                double deltaTop = yHT[controlName] - startYHT[controlName];
                double deltaWidth = widthHT[controlName] - startWidthHT[controlName];
                double deltaHeight = heightHT[controlName] - startHeightHT[controlName];
                ChangeService.Resize(controlName, deltaLeft, deltaTop, deltaWidth, deltaHeight);
                CapturePaintService.Erase(controlName);
            }
            ChangeService.CommitChanges();
            RaiseResizeCompleted();

            this.dragLeftOffsetHT.Clear();
            this.dragTopOffsetHT.Clear();
            this.dragRightOffsetHT.Clear();
            this.dragBottomOffsetHT.Clear();
            this.startXHT.Clear();
            this.startYHT.Clear();
            this.startWidthHT.Clear();
            this.startHeightHT.Clear();
            this.xHT.Clear();
            this.yHT.Clear();
            this.widthHT.Clear();
            this.heightHT.Clear();
            this.maxRightHT.Clear();
            this.maxBottomHT.Clear();
            this.selectedControlInfos.Clear();
            isResizing = false;
        }

        /// <summary>
        /// Handlers get each control's clamped bounds in PageContent coordinates; nothing is raised
        /// when no handler is attached.
        /// </summary>
        void RaiseResizing(Dictionary<NameDetailPathPair, Rect> newBounds) {
            if (Resizing != null)
                Resizing(this, new BoundsChangedEventArgs(newBounds));
        }

        void RaiseResizeCompleted() {
            if (ResizeCompleted != null)
                ResizeCompleted(this, EventArgs.Empty);
        }
    }
}
