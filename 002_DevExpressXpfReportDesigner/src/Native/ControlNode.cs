/*
 * Builds a fixed tree of field-list entries for report controls: one group node holding leaf nodes
 * for a label, checkbox, picture, shape and line. Each node takes its display text from the
 * localizer and its specifics flags from its constructor. Leaf nodes pass no children, so their
 * ChildNodes is an empty array. The INode queries return constants, expansion finishes at once,
 * and a node counts as part of a data source only when that source is a ControlFieldsNode listing
 * it.
 */
using System;
using System.Collections;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.Printing.Core;
namespace DevExpress.Xpf.ReportDesigner.Native {
	public abstract class ControlNode : IFieldListNode, INode {
		/// <summary>
		/// Leaf subclasses call this without child nodes, so the params array is empty rather than
		/// null.
		/// </summary>
		public ControlNode(ReportDesignerStringId stringId, FieldListNodeSpecifics specifics, params ControlNode[] childNodes) {
			this.displayName = ReportDesignerLocalizer.GetString(stringId);
			fieldListSpecifics = specifics;
			this.childNodes = childNodes; 
		}
		#region INode Members
		public IList ChildNodes { get { return childNodes; } }
		public string DataMember { get { return String.Empty; } }
		/// <summary>
		/// Children are fixed at construction, so expansion is synchronous: the callback runs at
		/// once with this node as sender.
		/// </summary>
		public void Expand(EventHandler callback) {
			callback(this, EventArgs.Empty);
		}
		/// <summary>
		/// A null source or one of any other type gives false. Contains uses Equals, which no node
		/// here overrides, so only this exact instance in the group's children counts.
		/// </summary>
		public bool HasDataSource(object dataSource) {
			ControlFieldsNode controlfieldsNode = dataSource as ControlFieldsNode;
			if(controlfieldsNode == null)
				return false;
			return controlfieldsNode.ChildNodes.Contains(this);
		}
		public bool IsDataMemberNode {
			get { return true; }
		}
		public bool IsList { get { return false; } }
		public bool IsComplex { get { return false; } }
		public bool IsDataSourceNode { get { return false; } }
		public bool IsDummyNode { get { return false; } }
		public bool IsEmpty { get { return false; } }
		public object Parent {
			get { return null; }
		}
		#endregion
		public string DisplayName {
			get { return displayName; }
		}
		public FieldListNodeSpecifics Specifics { get { return fieldListSpecifics; } }
		readonly ControlNode[] childNodes;
		readonly string displayName;
		readonly FieldListNodeSpecifics fieldListSpecifics;
	}
	/// <summary>
	/// The NonDraggable flag means this node serves only as a container for the control leaves.
	/// </summary>
	public class ControlFieldsNode : ControlNode {
		public ControlFieldsNode(params ControlNode[] childNodes)
			: base(ReportDesignerStringId.FieldList_ControlFieldsNode, FieldListNodeSpecifics.Group | FieldListNodeSpecifics.NonDraggable, childNodes) { }
	}
	public class ControlLabelNode : ControlNode {
		public ControlLabelNode()
			: base(ReportDesignerStringId.FieldList_ControlLabelNode, FieldListNodeSpecifics.Field | FieldListNodeSpecifics.BandLabel){ }
	}
	public class ControlCheckboxNode : ControlNode {
		public ControlCheckboxNode()
			: base(ReportDesignerStringId.FieldList_ControlCheckboxNode, FieldListNodeSpecifics.Field | FieldListNodeSpecifics.BandMark) { }
	}
	public class ControlPictureNode : ControlNode {
		public ControlPictureNode()
			: base(ReportDesignerStringId.FieldList_ControlPictureNode, FieldListNodeSpecifics.Field | FieldListNodeSpecifics.BandPictureBox) { }
	}
	public class ControlShapeNode : ControlNode {
		public ControlShapeNode()
			: base(ReportDesignerStringId.FieldList_ControlShapeNode, FieldListNodeSpecifics.Field | FieldListNodeSpecifics.BandShape) { }
	}
	public class ControlLineNode : ControlNode {
		public ControlLineNode()
			: base(ReportDesignerStringId.FieldList_ControlLineNode, FieldListNodeSpecifics.Field | FieldListNodeSpecifics.BandLine){ }
	}
}
