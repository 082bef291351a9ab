/*
 * Keeps the designer's selection as an ordered list of entries, each marked either as a real
 * selection or as an associated control pulled in alongside one. Painted frames and the
 * SelectionChanged event are kept in step with that list. Selecting, removing or resetting changes
 * the list, redraws through the painter and raises the event, and page content or zoom changes
 * also trigger a redraw. Between BeginSelect and EndSelect both redraw and event are suppressed,
 * and EndSelect raises and redraws once.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class SelectionService : ISelectionService {
        readonly ISelectionPainter selectionPainter;
        /// <summary>
        /// Entries are appended in selection order, and the last one is reported as
        /// PrimarySelection.
        /// </summary>
        readonly List<SelectedControlInfo> selectedControlsInternal;
        readonly IFindControlService findControlService;
        /// <summary>
        /// True between BeginSelect and EndSelect; RedrawSelection and RaiseSelectionChanged do
        /// nothing while it is set.
        /// </summary>
        bool isMultipleSelection;

        public NameDetailPathPair PrimarySelection {
            get {
                if(selectedControlsInternal.Count == 0)
                    return null;
                // AddSelection appends the real entry after its associated controls, so the most
                // recently selected control is primary.
                return selectedControlsInternal.Last().NameDetailPathPair;
            }
        }
        public int SelectionCount {
            get { return selectedControlsInternal.Count; }
        }

        public SelectionService(ISelectionPainter selectionPainter, IPageContentProvider pageContentProvider, IFindControlService findControlService, IZoomFactorProvider zoomFactorProvider) {
            Guard.ArgumentNotNull(selectionPainter, "selectionPainter");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(findControlService, "findControlService");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");

            this.selectionPainter = selectionPainter;
            this.findControlService = findControlService;
            this.selectedControlsInternal = new List<SelectedControlInfo>();

            // Frames depend on element positions and zoom, so both events repaint by looking
            // elements up again from the stored names and paths.
            pageContentProvider.PageContentChanged += (sender, e) => RedrawSelection();
            zoomFactorProvider.ZoomFactorChanged += (o, e) => RedrawSelection();
        }

        public bool IsControlSelected(string name) {
            // Matches by name only and counts both real and associated entries.
            return selectedControlsInternal.FirstOrDefault(x => x.NameDetailPathPair.Name == name) != null;
        }

        public ReadOnlyCollection<NameDetailPathPair> GetRealSelectionControls() {
            // Returns a snapshot array of the real entries only, in selection order.
            return new ReadOnlyCollection<NameDetailPathPair>(
                selectedControlsInternal.Where(controlInfo => controlInfo.IsRealSelection).Select(controlInfo => controlInfo.NameDetailPathPair).ToArray());
        }

        public void BeginSelect() {
            isMultipleSelection = true;
        }
        public void EndSelect() {
            isMultipleSelection = false;
            // The event is raised before the redraw.
            RaiseSelectionChanged();
            RedrawSelection();
        }

        public void SelectControl(string name, string detailPath) {
            SelectControl(name, detailPath, SelectionTypes.Replace);
        }
        /// <summary>
        /// Replace clears the list before adding, and any value other than Add, Remove or Replace
        /// throws NotSupportedException. The painter receives the new real-selection list before
        /// the redraw, so frames created afterwards get it.
        /// </summary>
        public void SelectControl(string name, string detailPath, SelectionTypes selectionType) {
            Guard.ArgumentNotNull(name, "name");

            switch(selectionType) {
                case SelectionTypes.Add:
                    AddSelection(name, detailPath);
                    break;
                case SelectionTypes.Remove:
                    RemoveSelection(name);
                    break;
                case SelectionTypes.Replace:
                    selectedControlsInternal.Clear();
                    AddSelection(name, detailPath);
                    break;
                default:
                    throw new NotSupportedException();
            }

            selectionPainter.SetSelectedControls(GetRealSelectionControls());
            RedrawSelection();
            RaiseSelectionChanged();
        }
        /// <summary>
        /// Updates the stored path in place, without redrawing or raising SelectionChanged.
        /// </summary>
        public void ChangeDetailPath(string name, string newDetailPath) {
            var selectedControl = selectedControlsInternal.FirstOrDefault(x => x.NameDetailPathPair.Name == name);
            if(selectedControl == null)
                return;
            selectedControl.NameDetailPathPair.DetailPath = newDetailPath;
        }

        public void ResetSelection() {
            selectedControlsInternal.Clear();
            RedrawSelection();
            RaiseSelectionChanged();
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Associated controls not already selected are added first as non-real entries, then the
        /// requested control as a real entry, making it primary. The requested name itself is not
        /// checked for an existing entry.
        /// </summary>
        void AddSelection(string name, string detailPath) {
            var selectedItem = findControlService.Find(name, detailPath);
            var twins = findControlService.FindAssociatedControls(selectedItem);

            foreach(var associatedControl in twins) {
                if(!IsControlSelected(associatedControl.GetDesignName()))
                    selectedControlsInternal.Add(new SelectedControlInfo(new NameDetailPathPair(associatedControl.GetDesignName(), associatedControl.GetDetailPath()), false));
            }
            selectedControlsInternal.Add(new SelectedControlInfo(new NameDetailPathPair(name, detailPath), true));

        }
        /// <summary>
        /// First throws InvalidOperationException if the name is not selected; selected associated
        /// controls of the element are removed together with it.
        /// </summary>
        void RemoveSelection(string name) {
            var item = selectedControlsInternal.First(x => x.NameDetailPathPair.Name == name).NameDetailPathPair;

            var realSelectionControl = findControlService.Find(item.Name, item.DetailPath);
            var twins = findControlService.FindAssociatedControls(realSelectionControl);
            foreach(FrameworkElement associatedControl in twins) {
                if(IsControlSelected(associatedControl.GetDesignName()))
                    selectedControlsInternal.Remove(selectedControlsInternal.First(x => x.NameDetailPathPair.Name == associatedControl.GetDesignName()));
            }
            selectedControlsInternal.Remove(selectedControlsInternal.First(x => x.NameDetailPathPair.Name == name));
        }

        /// <summary>
        /// Each entry is looked up by name and detail path. If any cannot be found, the whole
        /// selection is cleared and the recursive call just erases the frames. Real entries are
        /// painted with their twins, and associated entries are painted alone.
        /// </summary>
        void RedrawSelection() {
            if(isMultipleSelection)
                return;
            selectionPainter.EraseAll();
            foreach(var controlInfo in selectedControlsInternal) {
                var selectedItem = FindSelectedElement(controlInfo);
                if(selectedItem == null) {
                    selectedControlsInternal.Clear();
                    RedrawSelection();
                    return;
                }
                var twins = controlInfo.IsRealSelection ? findControlService.FindTwins(selectedItem) : new FrameworkElement[] { };
                selectionPainter.Paint(selectedItem, twins, DesignProperties.GetControlLayoutRules(selectedItem), controlInfo.IsRealSelection);
            }
        }

        void RaiseSelectionChanged() {
            if(SelectionChanged != null && !isMultipleSelection)
                SelectionChanged(this, EventArgs.Empty);
        }
        FrameworkElement FindSelectedElement(SelectedControlInfo controlInfo) {
            return FindSelectedControl(controlInfo.NameDetailPathPair);
        }
        FrameworkElement FindSelectedControl(NameDetailPathPair nameDetailPathPair) {
            return findControlService.Find(nameDetailPathPair.Name, nameDetailPathPair.DetailPath);
        }

        /// <summary>
        /// Pairs a control identity with whether it was selected directly; equality and hash use
        /// both, so the same control as a real entry and as an associated entry are not equal.
        /// </summary>
        public class SelectedControlInfo {
            public NameDetailPathPair NameDetailPathPair { get; private set; }
            public bool IsRealSelection { get; private set; }

            public SelectedControlInfo(NameDetailPathPair nameDetailPathPair, bool isRealSelection) {
                Guard.ArgumentNotNull(nameDetailPathPair, "nameDetailPathPair");
                Guard.ArgumentNotNull(isRealSelection, "isRealSelection");
                NameDetailPathPair = nameDetailPathPair;
                IsRealSelection = isRealSelection;
            }

            public override bool Equals(object obj) {
                var info = obj as SelectedControlInfo;
                return info != null && NameDetailPathPair.Equals(info.NameDetailPathPair) && IsRealSelection == info.IsRealSelection;
            }

            public override int GetHashCode() {
                return HashCodeHelper.CalcHashCode(NameDetailPathPair.GetHashCode(), IsRealSelection ? 1 : 0);
            }
        }
    }
}
