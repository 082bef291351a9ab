/*
 * Turns left-button mouse events on the designer page into selection, dragging of selected
 * controls, rubber-band area selection and in-place editing. Mouse down records the press point in
 * both top-level and page-content coordinates and captures the mouse. Mouse move then either sends
 * incremental deltas to the move service or draws and resizes a capture rectangle. Mouse up
 * finishes whichever of these is active and releases capture. While a move or text edit owns the
 * cursor, the cursor service is blocked under one id and unblocked when that operation ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class HitTestHandler : IHitTestHandler {
    	const string CAPTURE_AREA_SELECTION_ID = "CAPTURE_AREA_SELECTION_ID";
    	const string CS_HITTESTHANDLER_ID = "CS_HITTESTHANDLER_ID";
		readonly ISelectionService selectionService;
		readonly IMoveService moveService;
    	readonly ICapturePaintService capturePaintService;
    	readonly ITextEditService textEditService;
    	readonly ITopLevelVisualProvider topLevelVisualProvider;
    	readonly IPageContentProvider pageContentProvider;
    	readonly IKeyboardService keyboardService;
    	readonly ICursorService cursorService;
    	readonly IDialogService dialogService;
    	readonly IChangeService changeService;
    	readonly IFindControlService findControlService;
    	bool isMouseLeftButtonPressed;
		bool isCaptureAreaSelection;
		/// <summary>
		/// Press point in top-level visual coordinates; HandleMouseMove translates it into
		/// page-content coordinates for the move hit test.
		/// </summary>
		Point onMouseDownPositionOnScreen;
		Point onMouseDownPositionOnPageContent;
		/// <summary>
		/// Last top-level position sent to the move service, so each Move call gets only the change
		/// since the previous event.
		/// </summary>
		Point previousPosition;
		ISelectionService SelectionService { get { return selectionService; } }
        IMoveService MoveService { get { return moveService; } }
		ICapturePaintService CapturePaintService { get { return capturePaintService; } }
		ITextEditService TextEditService { get { return textEditService; } }
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
		FrameworkElement PageContent { get { return pageContentProvider.PageContent; } }
		public IFindControlService FindControlService {
		    get { return findControlService; }
		}

    	public HitTestHandler(ISelectionService selectionService, IMoveService moveService,
    		ICapturePaintService capturePaintService, ITextEditService textEditService,
    		ITopLevelVisualProvider topLevelVisualProvider, IPageContentProvider pageContentProvider,
    		IKeyboardService keyboardService,
    		ICursorService cursorService, IDialogService dialogService, IChangeService changeService,
			IFindControlService findControlService) {
			Guard.ArgumentNotNull(selectionService, "selectionService");
            Guard.ArgumentNotNull(moveService, "moveService");
            Guard.ArgumentNotNull(capturePaintService, "capturePaintService");
            Guard.ArgumentNotNull(textEditService, "textEditService");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(keyboardService, "keyboardService");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(dialogService, "dialogService");
            Guard.ArgumentNotNull(changeService, "changeService");
            Guard.ArgumentNotNull(findControlService, "findControlService");
            this.selectionService = selectionService;
            this.moveService = moveService;
            this.capturePaintService = capturePaintService;
            this.textEditService = textEditService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.pageContentProvider = pageContentProvider;
            this.keyboardService = keyboardService;
            this.cursorService = cursorService;
            this.dialogService = dialogService;
            this.changeService = changeService;
            this.findControlService = findControlService;
            // Calling the handler once right after subscribing attaches the MouseLeave handler to
            // page content that already exists at construction.
            pageContentProvider.PageContentChanged += OnPageContentChanged;
            OnPageContentChanged(null, null);
            
        }

    	void OnPageContentChanged(object sender, EventArgs e) {
			if (PageContent != null)
				PageContent.MouseLeave += (o, a) => {
        				cursorService.HideCustomCursor();
        	};
    		// Unblocking here lets cursor updates resume for the new page content.
    		cursorService.UnblockService(CS_HITTESTHANDLER_ID);
		}

		public void HandleMouseLeftButtonDown(MouseButtonEventArgs e, FrameworkElement source) {
			// A hit on a selection area updates the selection before anything else. A second click
			// (ClickCount 2) then goes to HandleDoubleClick and returns, so no press state is
			// recorded and no drag can start.
			HotArea hotArea = findControlService.HitTestSelection(e.GetPosition(PageContent));
			if (hotArea != null) {
				ToggleSelection(hotArea.Element);
				FrameworkElement element = hotArea.Element;
				if (IsDoubleClick(e)) {
					HandleDoubleClick(element);
					return;
				}
			}
			UpdateCursor(e, source);
			isMouseLeftButtonPressed = true;
			onMouseDownPositionOnScreen = e.GetPosition(TopLevelVisual);
			onMouseDownPositionOnPageContent = e.GetPosition(PageContent);
			previousPosition = onMouseDownPositionOnScreen;
			// Capture keeps move and button-up events coming to the source even when the pointer
			// leaves it.
			source.CaptureMouse();
			// Clicking while editing commits the edit and releases the cursor block taken when
			// editing began.
			if (TextEditService.IsEditing) {
				TextEditService.EndEdit(true);
				cursorService.UnblockService(CS_HITTESTHANDLER_ID);
			}
		}

		public void HandleMouseLeftButtonUp(MouseButtonEventArgs e, FrameworkElement source) {
            UpdateCursor(e, source);
            isMouseLeftButtonPressed = false;
            // Releasing over no selection area clears the selection. After a rubber-band drag, the
            // block below may then select controls again.
            HotArea hotArea = findControlService.HitTestSelection(e.GetPosition(PageContent));
            if (hotArea == null)
                SelectionService.ResetSelection();

			if (isCaptureAreaSelection) {
				CapturePaintService.Erase(CAPTURE_AREA_SELECTION_ID);
				// The rectangle spans from the press point to the release point in page-content
				// coordinates; an empty capture leaves the selection as already set above.
				Rect captureRect = GetCaptureRect(onMouseDownPositionOnPageContent, e.GetPosition(PageContent));
				var controls = GetCapturedControls(captureRect);
				if (controls.Count > 0)
					SelectControls(controls);
				isCaptureAreaSelection = false;
				cursorService.HideCustomCursor();
			}
			if (MoveService.IsMoving) {
				// The move is ended with a flag saying whether anything actually moved.
				MoveService.EndMove(MoveService.IsMoved);
				cursorService.UnblockService(CS_HITTESTHANDLER_ID);
			}
			source.ReleaseMouseCapture();
		}

		public void HandleMouseMove(MouseEventArgs e, FrameworkElement source) {
            // Events are ignored until the page content exists and is fully loaded.
            if (PageContent == null || !OnLoadedScheduler.IsReallyLoaded(PageContent))
                return;
            UpdateCursor(e, source);
			if (isMouseLeftButtonPressed && !keyboardService.IsControlPressed) {
				Point currentPosition = e.GetPosition(TopLevelVisual);
				if (MoveService.IsMoving) {
                    // Deltas are in top-level coordinates: previous (100,50) and current (104,47)
                    // give Move(4,-3).
                    MoveService.Move(currentPosition.X - previousPosition.X, currentPosition.Y - previousPosition.Y);
					previousPosition = currentPosition;
				} else {
					if (keyboardService.IsControlPressed || TextEditService.IsEditing)
						return;
					// Whether a move starts depends on the press point, not the current pointer:
					// it must lie on a move area of a control that is already selected.
					HotArea selectedMoveHotArea = findControlService.HitTestMove(
						TopLevelVisual.TranslatePoint(onMouseDownPositionOnScreen, PageContent));
					if (selectedMoveHotArea != null &&
						SelectionService.IsControlSelected(selectedMoveHotArea.Element.GetDesignName())) {
						// The block lasts until HandleMouseLeftButtonUp ends the move.
						cursorService.BlockService(CS_HITTESTHANDLER_ID);
                        var detailPath = selectedMoveHotArea.Element.GetDetailPath();
                        MoveService.StartMove(selectedMoveHotArea.Element.GetDesignName(), detailPath,
							e.GetPosition(selectedMoveHotArea.Element));
					} else {
						// Otherwise the drag is a rubber band: the first move draws the rectangle
						// and later moves resize it.
						Rect captureRect = GetCaptureRect(onMouseDownPositionOnPageContent, e.GetPosition(PageContent));
						if (!isCaptureAreaSelection) {
							isCaptureAreaSelection = true;
                            cursorService.HideCustomCursor();
                            CapturePaintService.Draw(CAPTURE_AREA_SELECTION_ID, captureRect.Location, PageContent,
								captureRect.Size);
						} else
							CapturePaintService.Change(CAPTURE_AREA_SELECTION_ID, captureRect.Location, PageContent,
								captureRect.Size);
					}
				}
			}
        }

		/// <summary>
		/// Text edit modes other than None and EditImage start in-place text editing unless an edit
		/// is already running. Image editing is checked separately, so one double-click can trigger
		/// both.
		/// </summary>
		void HandleDoubleClick(FrameworkElement element) {
			if (element == null)
				return;
            switch (DesignProperties.GetTextEditMode(element)) {
				case DevExpress.XtraPrinting.TextEditMode.None:
				case DevExpress.XtraPrinting.TextEditMode.EditImage:
					break;
				default:
					if (!TextEditService.IsEditing) {
						cursorService.BlockService(CS_HITTESTHANDLER_ID);
						cursorService.HideCustomCursor(CS_HITTESTHANDLER_ID);
						TextEditService.Edit(element);
					}
					break;
			}
			if (DesignProperties.GetIsImageEditable(element)) {
				ImageEditHelper.Edit(element, dialogService, changeService);
			}
		}

		/// <summary>
		/// Chooses the cursor from the current state. During a text edit it is the arrow. During a
		/// move it is SizeAll over a container hot area and Unavailable elsewhere. Otherwise it is
		/// SizeAll only over the move area of a selected control, and the arrow elsewhere.
		/// </summary>
		void UpdateCursor(MouseEventArgs e, FrameworkElement source) {
			Point position = e.GetPosition(PageContent);
            if(!TextEditService.IsEditing){
                if(MoveService.IsMoving){
                	HotArea selectedHotArea = findControlService.HitTest(position, x => BrickOwnerTypeHelper.IsContainer(DesignProperties.GetBrickOwnerType(x.Element)));
                	if(selectedHotArea != null) {
                		cursorService.SetCursor(source, DesignerCustomCursors.SizeAllCursor, CS_HITTESTHANDLER_ID);
						cursorService.SetCursorPosition(position, PageContent, CS_HITTESTHANDLER_ID);
					} else {
						cursorService.SetCursor(source, DesignerCustomCursors.UnavailableCursor, CS_HITTESTHANDLER_ID);
						cursorService.SetCursorPosition(position, PageContent, CS_HITTESTHANDLER_ID);
					}
                }else{
					HotArea selectedMoveHotArea = findControlService.HitTestMove(position);
					bool isOverControl = selectedMoveHotArea != null &&
						SelectionService.IsControlSelected(selectedMoveHotArea.Element.GetDesignName());
					if(isOverControl) {
                		cursorService.SetCursor(source, DesignerCustomCursors.SizeAllCursor, CS_HITTESTHANDLER_ID);
                        cursorService.SetCursorPosition(position, PageContent, CS_HITTESTHANDLER_ID);
					}
					else
						cursorService.SetCursor(source, Cursors.Arrow, CS_HITTESTHANDLER_ID);
				}
			} else
				cursorService.SetCursor(source, Cursors.Arrow, CS_HITTESTHANDLER_ID);
		}

		/// <summary>
		/// The batch is wrapped in BeginSelect/EndSelect and replaces the whole selection with the
		/// given elements.
		/// </summary>
		void SelectControls(IEnumerable<FrameworkElement> elements) {
			SelectionService.BeginSelect();
			SelectionService.ResetSelection();
			foreach (FrameworkElement element in elements)
				SelectionService.SelectControl(element.GetDesignName(), element.GetDetailPath(), SelectionTypes.Add);
			SelectionService.EndSelect();
		}

        /// <summary>
        /// Chooses Replace, Add or Remove for a clicked element. Ctrl toggles the element in or
        /// out, but only when neither it nor the primary selection is a band. In every other case
        /// the selection is replaced.
        /// </summary>
        internal void ToggleSelection(FrameworkElement element)
        {
            var designName = element.GetDesignName();
            // Without Ctrl, clicking a selected control whose detail path matches the primary
            // selection's returns and leaves the current selection as it is.
            if (!keyboardService.IsControlPressed && SelectionService.IsControlSelected(designName))
            {
                var detailPath = element.GetDetailPath();
                if (SelectionService.PrimarySelection.DetailPath == detailPath)
                    return;
            }
            // An element without a design name clears the selection.
            if (designName == null)
            {
                SelectionService.ResetSelection();
                return;
            }
		    SelectionTypes selectionType = SelectionTypes.Replace;
            FrameworkElement primarySelected = SelectionService.PrimarySelection != null ? findControlService.Find(SelectionService.PrimarySelection.Name, SelectionService.PrimarySelection.DetailPath) : null;
		    if (!IsBand(element) && !IsBand(primarySelected) && keyboardService.IsControlPressed)
            {
                if (SelectionService.IsControlSelected(designName))
                    selectionType = SelectionTypes.Remove;
                else
                    selectionType = SelectionTypes.Add;
            }
			SelectionService.SelectControl(designName, element.GetDetailPath(), selectionType);
		}

        /// <summary>
        /// Depth-first search for the candidate nearest the press point. Elements that are not
        /// designable, or are bands, are not candidates, but their children are still searched. A
        /// candidate must overlap the capture rectangle without containing all of it, and its
        /// rectangle must not hold the start point.
        /// </summary>
        void GetNearestCapturedControl(IVisualTreeWalker walker, DependencyObject parent, Rect captureRect, Point startPoint, 
            ref Point minDistance, ref FrameworkElement result) {
			for (var i = 0; i < walker.GetChildrenCount(parent); i++) {
				DependencyObject child = walker.GetChild(parent, i);
				if (!DesignProperties.GetAllowDesign(child) || DesignProperties.GetBrickOwnerType(child) == BrickOwnerType.Band) {
					GetNearestCapturedControl(walker, child, captureRect, startPoint, ref minDistance, ref result);
					continue;
				}
				var element = (FrameworkElement)child;
				Rect controlRect = FindControlService.GetElementRect(element);
				Rect intersect = Intersect(captureRect, controlRect);
				if (intersect != Rect.Empty && intersect != captureRect && !controlRect.IsInside(startPoint)) {
					Point distance = CalculateDistance(controlRect, startPoint);
					// Both axes must be strictly closer: with a best of (10,40), a candidate at
					// (5,50) is not taken.
					if (distance.X < minDistance.X && distance.Y < minDistance.Y) {
						minDistance = distance;
						result = element;
					}
				}
				GetNearestCapturedControl(walker, child, captureRect, startPoint, ref minDistance, ref result);
			}
		}

        List<FrameworkElement> GetCapturedControls(Rect captureRect) {
        	FrameworkElement nearestElement = null;
			// Starting at double.MaxValue lets the first candidate always win.
			var maxDistance = new Point(Double.MaxValue, Double.MaxValue);
			VisualTreeWalker walker = new VisualTreeWalker();
			GetNearestCapturedControl(walker, PageContent, captureRect, onMouseDownPositionOnPageContent, ref maxDistance, ref nearestElement);
			var result = new List<FrameworkElement>();
			if (nearestElement != null) {
				result.Add(nearestElement);
				// Siblings under the nearest element's layout parent are then added when they
				// intersect the rectangle. They are checked only for AllowDesign, not for the band
				// type.
				IEnumerable<FrameworkElement> sameLevelElements = GetSameLevelElements(walker, nearestElement);
				foreach (FrameworkElement element in sameLevelElements) {
					Rect elementRect = FindControlService.GetElementRect(element);
					if (Intersect(elementRect, captureRect) != Rect.Empty)
						result.Add(element);
				}
			}
			return result;
        }

        static List<FrameworkElement> GetSameLevelElements(IVisualTreeWalker walker, FrameworkElement element) {
			var result = new List<FrameworkElement>();
			DependencyObject parent = LayoutHelper.GetParent(element, false);
			for (var i = 0; i < walker.GetChildrenCount(parent); i++) {
				DependencyObject child = walker.GetChild(parent, i);
				if (child is FrameworkElement && child != element && DesignProperties.GetAllowDesign(child))
					result.Add((FrameworkElement)child);
			}
			return result;
        }

        /// <summary>
        /// Per-axis growth the rectangle needs to include the point, zero where the point lies
        /// within that axis. For a rectangle at x 10..50 and y 0..20 and the point (60,5), the
        /// union has width 50 against 40, giving (10,0).
        /// </summary>
        static Point CalculateDistance(Rect controlRect, Point startPoint)
        {
            var resultRect = controlRect;
            resultRect.Union(startPoint);
            return new Point(Math.Abs(resultRect.Width - controlRect.Width), Math.Abs(resultRect.Height - controlRect.Height));
        }

        /// <summary>
        /// Normalizes a drag in any direction: start (100,80) and end (40,120) give top-left
        /// (40,80) and size (60,40).
        /// </summary>
        static Rect GetCaptureRect(Point startPos, Point newPos)
        {
            var topLeft = new Point(Math.Min(newPos.X, startPos.X), Math.Min(newPos.Y, startPos.Y));
            var size = new Size(Math.Abs(newPos.X - startPos.X), Math.Abs(newPos.Y - startPos.Y));
            return new Rect(topLeft, size);
        }

        static bool IsBand(FrameworkElement element)
        {
            if (element == null)
                return false;
            return DesignProperties.GetBrickOwnerType(element) == BrickOwnerType.Band;
        }

        /// <summary>
        /// Rect is a struct, so the argument is a copy; disjoint rectangles give Rect.Empty.
        /// </summary>
        static Rect Intersect(Rect first, Rect second)
        {
            var result = first;
            result.Intersect(second);
            return result;
        }        

        /// <summary>
        /// Exactly two clicks; a third quick click (ClickCount 3) does not count.
        /// </summary>
        static bool IsDoubleClick(MouseButtonEventArgs e)
        {
            return e.ClickCount == 2;
        }
    }
}
