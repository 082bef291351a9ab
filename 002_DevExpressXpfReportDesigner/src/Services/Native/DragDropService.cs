/*
 * Turns drags of field-list nodes over the rendered report page into designer edits. While a node
 * is dragged, its position on the page content is hit-tested and sorted into add, bind or nothing,
 * and that result only sets the cursor. On drop the same decision is made again from the release
 * point. It then binds the hit element to the field, or drops a field or control into a container
 * at that point, through the change service, and commits. Nothing happens while there is no page
 * content.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Data.Browsing.Design;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Printing.Core;
using DevExpress.Utils;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Service.Native;
using FieldInfo = DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.FieldInfo;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class DragDropService : IDragDropService {
        readonly ICursorService cursorService;
        readonly IFindControlService findControlService;
        readonly IPageContentProvider pageContentProvider;
        readonly IChangeService changeService;

        /// <summary>
        /// All four services are required, so a missing one throws when the service is built rather
        /// than partway through a drag.
        /// </summary>
        public DragDropService(ICursorService cursorService, IFindControlService findControlService, IPageContentProvider pageContentProvider, IChangeService changeService) {
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(findControlService, "findControlService");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            Guard.ArgumentNotNull(changeService, "changeService");
            this.cursorService = cursorService;
            this.findControlService = findControlService;
            this.pageContentProvider = pageContentProvider;
            this.changeService = changeService;
        }
        /// <summary>
        /// Runs repeatedly during a drag and only updates the cursor, never the report.
        /// </summary>
        public void HandleDragFieldListNode(DragFieldListNodeEventArgs e) {
            if (pageContentProvider.PageContent == null)
                return;
            Point pos = e.MouseEventArgs.GetPosition(pageContentProvider.PageContent);
            DropFieldListNodeAction action = GetDropFieldListNodeAction(pos, e.FieldListNode.Specifics);
            switch (action) {
                case DropFieldListNodeAction.None:
                    cursorService.SetCursor(e.Source, DesignerCustomCursors.UnavailableCursor);
                    break;
                case DropFieldListNodeAction.Add:
                    cursorService.SetCursor(e.Source, DesignerCustomCursors.DragAddCursor);
                    break;
                case DropFieldListNodeAction.Bind:
                    cursorService.SetCursor(e.Source, DesignerCustomCursors.DragBindCursor);
                    break;
                default:
                    // Any action value without a cursor mapping throws here.
                    throw new NotSupportedException();
            }
            cursorService.SetCursorPosition(pos, pageContentProvider.PageContent);
        }
        public void HandleDropFieldListNode(DragFieldListNodeEventArgs e) {
            // The arrow cursor is restored before the early return, so the drag cursor is cleared
            // even when there is no page content.
            cursorService.SetCursor(e.Source, Cursors.Arrow);
            if (pageContentProvider.PageContent == null)
                return;
            Point pos = e.MouseEventArgs.GetPosition(pageContentProvider.PageContent);
            // The decision is made again from the release point instead of reusing the last drag
            // result, so the outcome matches where the button was released.
            DropFieldListNodeAction action = GetDropFieldListNodeAction(pos, e.FieldListNode.Specifics);
            switch (action) {
                case DropFieldListNodeAction.None:
                    break;
                case DropFieldListNodeAction.Bind:
                    // Precondition: a node classified as Bind must be a FieldListNode, or this
                    // cast throws.
                    var fieldListNode = (FieldListNode)e.FieldListNode;
                    // Same point as the decision above, so the element found is the one whose
                    // binding is replaced.
                    HotArea hotArea = findControlService.HitTest(pos);
                    ApplyBinding(hotArea.Element, fieldListNode);
                    break;
                case DropFieldListNodeAction.Add:
                    DropField(e.MouseEventArgs, e.FieldListNode);
                    break;
                default:
                    break;
            }
        }

        enum DropFieldListNodeAction {
            None,
            Add,
            Bind
        }
        /// <summary>
        /// The checks run in order. A control-type node gives Add whenever anything is hit. A data
        /// node gives Add over a container when its type is determinate, and Bind over a control
        /// that can take that type. A miss or any other combination gives None. Example: a field
        /// dropped on a label that accepts it gives Bind, while the label control node dropped on
        /// that same label gives Add.
        /// </summary>
        DropFieldListNodeAction GetDropFieldListNodeAction(Point pos, FieldListNodeSpecifics specifics) {
            if (pageContentProvider.PageContent == null)
                return DropFieldListNodeAction.None;
            HotArea hotArea = findControlService.HitTest(pos);
            if (hotArea != null) {
                if (SpecificsConvertHelper.IsControl(specifics))
                    return DropFieldListNodeAction.Add;
                // The owner type is nullable because the hit element may carry none, and that null
                // goes to both helper checks.
                BrickOwnerType? elementType = DesignProperties.GetBrickOwnerType(hotArea.Element);
                TypeSpecifics nodeType = SpecificsConvertHelper.ToTypeSpecifics(specifics);
                if (BrickOwnerTypeHelper.IsContainer(elementType) && FieldListTypeSpecificsHelper.IsDeterminate(nodeType))
                    return DropFieldListNodeAction.Add;
                if (BrickOwnerTypeHelper.IsControl(elementType) && FieldListTypeSpecificsHelper.CanBeBound(hotArea.Element, nodeType))
                    return DropFieldListNodeAction.Bind;
            }
            return DropFieldListNodeAction.None;
        }
        /// <summary>
        /// The element is found by its design name, and the change is committed at once, so each
        /// drop is a separate commit.
        /// </summary>
        void ApplyBinding(FrameworkElement element, FieldListNode node) {
            changeService.AssignXRBinding(element.GetDesignName(), XRBindingHelper.FromFieldListNode(node));
            changeService.CommitChanges();
        }
        void DropField(MouseEventArgs e, IFieldListNode node) {
            // This hit test only accepts areas whose element is a container, so a drop over a
            // nested control targets a container found at that point.
            HotArea hotArea = findControlService.HitTest(e.GetPosition(pageContentProvider.PageContent), h => BrickOwnerTypeHelper.IsContainer(DesignProperties.GetBrickOwnerType(h.Element)));
            string containerName = hotArea.Element.GetDesignName();
            // The position is taken relative to the container, and these are the X and Y passed to
            // DropField and DropControl.
            Point posOnContainer = e.GetPosition(hotArea.Element);
            var fieldListNode = node as FieldListNode;
            // Field nodes take priority. Control nodes are dropped only when their specifics mark
            // them as controls, and any other node type is ignored.
            if(fieldListNode != null) {
                DropFieldInfo(fieldListNode, containerName, posOnContainer);
                return;
            }
            var controlNode = node as ControlNode;
            if(controlNode != null && SpecificsConvertHelper.IsControl(controlNode.Specifics))
                DropControlNode(controlNode, containerName, posOnContainer);
        }
        void DropFieldInfo(FieldListNode node, string containerName, Point posOnContainer) {
            // Every child is cast to FieldListNode. Only the immediate children go with the node,
            // not deeper descendants.
            var childs = node.ChildNodes.Cast<FieldListNode>();
            FieldInfo info = CreateFieldInfo(node);
            FieldInfo[] childsInfos = childs.Select(x => CreateFieldInfo(x)).ToArray();
            changeService.DropField(containerName, posOnContainer.X, posOnContainer.Y, info, childsInfos);
            changeService.CommitChanges();
        }
        void DropControlNode(ControlNode node, string containerName, Point posOnContainer) {
            changeService.DropControl(containerName, posOnContainer.X, posOnContainer.Y, node.Specifics);
            changeService.CommitChanges();
        }
        /// <summary>
        /// Pairs the binding built from the node with its type specifics, and is used alike for the
        /// dropped node and each child.
        /// </summary>
        static FieldInfo CreateFieldInfo(FieldListNode node) {
            return new FieldInfo() { Binding = XRBindingHelper.FromFieldListNode(node), Specifics = node.TypeSpecifics };
        }
    }
}
