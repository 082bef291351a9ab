/*
 * Models the entries of a designer field list tree: data source roots, data member nodes, a
 * loading placeholder and a "none" entry. Children load lazily. Reading ChildNodes or calling
 * Expand raises RequestChildNodesEvent while the children still hold a placeholder, and
 * isExpanding blocks repeat requests until the handler invokes the callback. The subclasses differ
 * only in their constructor arguments and their node-kind flags. Equality and hashing use the
 * source, names, flags and type specifics, never the children.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.Data.XtraReports.ServiceModel.DataContracts;
    using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
    using DevExpress.Printing.Core;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    public class FieldListNode : IFieldListNode, INode {
        readonly DataSourceInformation dataSource;
        readonly FieldListNodeSpecifics specifics;
        readonly string dataMember;
        readonly string displayName;
        readonly IPropertyDescriptor property;
        readonly ObservableCollection<FieldListNode> childNodes;
        /// <summary>
        /// Set when a child request is raised and cleared when the handler invokes its callback;
        /// while set, further Expand calls skip the request.
        /// </summary>
        bool isExpanding;
        public event EventHandler<RequestChildNodesEventArgs> RequestChildNodesEvent;
        public string DisplayName { get { return displayName; } }
        public DataSourceInformation DataSource { get { return dataSource; } }
        public TypeSpecifics TypeSpecifics { get { return property.Specifics; } }
        public FieldListNodeSpecifics Specifics { get { return specifics; } }
        /// <summary>
        /// Children count as loaded once PickManagerBase no longer finds a dummy placeholder among
        /// them.
        /// </summary>
        bool IsLoaded { get { return !PickManagerBase.ContainsDummyNode(childNodes); } }
        public FieldListNode(DataSourceInformation dataSource, string dataMember, string displayName, IPropertyDescriptor property, params FieldListNode[] childNodes) {
            this.dataSource = dataSource;
            this.dataMember = dataMember;
            this.displayName = displayName;
            this.property = property;
            // The node-level specifics are derived from the descriptor, so a null property throws
            // here; TypeSpecifics also reads it on every call.
            this.specifics = SpecificsConvertHelper.ToFieldListNodeSpecifics(property.Specifics);
            // Copying the params array into an observable collection lets bound views see later
            // additions and removals.
            this.childNodes = new ObservableCollection<FieldListNode>(childNodes);
        }
        /// <summary>
        /// With no subscriber nothing is raised, so the callback never runs and isExpanding stays
        /// set.
        /// </summary>
        void RaiseRequestChildNodesEvent(EventHandler callback) {
            if(RequestChildNodesEvent != null) RequestChildNodesEvent(this, new RequestChildNodesEventArgs(callback));
        }
        void InvokeCallback(EventHandler callback) {
            if(callback != null) callback(this, EventArgs.Empty);
        }
        /// <summary>
        /// Reading this property starts a load, and the collection it returns may still hold the
        /// placeholder until the load completes.
        /// </summary>
        public IList ChildNodes {
            get {
                Expand();
                return childNodes;
            }
        }
        public string DataMember { get { return this.dataMember; } }
        public bool HasDataSource(object dataSource) {
            // A null argument gives false; otherwise the argument's own Equals decides.
            return dataSource != null && dataSource.Equals(this.dataSource);
        }
        public virtual bool IsDataMemberNode { get { return true; } }
        public virtual bool IsDataSourceNode { get { return false; } }
        public virtual bool IsDummyNode { get { return false; } }
        public bool IsList { get { return false; } }
        public bool IsComplex { get { return false; } }
        /// <summary>
        /// True only when both the source and the member are null, as for the dummy and none nodes.
        /// </summary>
        public bool IsEmpty { get { return dataSource == null && DataMember == null; } }
        public object Parent { get { return null; } }
        /// <summary>
        /// While a request is pending or the children are loaded, the callback is invoked at once;
        /// this includes a second call during loading, which does not wait for the first request.
        /// </summary>
        public void Expand(EventHandler callback = null) {
            if(isExpanding || IsLoaded) {
                InvokeCallback(callback);
            }
            else {
                isExpanding = true;
                // The lambda becomes the request's callback, so the flag is cleared only when the
                // handler reports completion.
                RaiseRequestChildNodesEvent((s, e) => {
                    isExpanding = false;
                    InvokeCallback(callback);
                });
            }
        }
        /// <summary>
        /// The property descriptor and the child collection are not compared, so two nodes with
        /// different children can still be equal.
        /// </summary>
        public override bool Equals(object obj) {
            var another = obj as FieldListNode;
            if (another == null)
                return false;
            return this.DataSource == another.DataSource &&
                   this.DisplayName == another.DisplayName &&
                   this.DataMember == another.DataMember &&
                   this.IsDataMemberNode == another.IsDataMemberNode &&
                   this.IsDataSourceNode == another.IsDataSourceNode &&
                   this.IsDummyNode == another.IsDummyNode &&
                   this.IsEmpty == another.IsEmpty &&
                   this.TypeSpecifics == another.TypeSpecifics;
        }
        /// <summary>
        /// Hashes the same members that Equals compares, so equal nodes always share a hash.
        /// </summary>
        public override int GetHashCode() {
            return HashCodeHelper.CalcHashCode(
                DataSource,
                DisplayName,
                DataMember,
                IsDataMemberNode,
                IsDataSourceNode,
                IsDummyNode,
                IsEmpty,
                TypeSpecifics);
        }
    }
    public class FieldListRootNode : FieldListNode {
        /// <summary>
        /// Root nodes use an empty data member and take their type specifics from the data source,
        /// which therefore must not be null.
        /// </summary>
        public FieldListRootNode(DataSourceInformation dataSource, string name) :
            base(dataSource, string.Empty, name, new PropertyDescriptorProxy(dataSource.Specifics)) { }
        public override bool IsDataMemberNode { get { return false; } }
        public override bool IsDataSourceNode { get { return true; } }
    }
    public class DummyFieldListNode : FieldListNode {
        /// <summary>
        /// With a null source and member, the placeholder reports IsEmpty, and it shows localized
        /// text with Simple specifics.
        /// </summary>
        public DummyFieldListNode() :
            base(null, null, ReportDesignerLocalizer.GetString(ReportDesignerStringId.FieldList_DummyNode), new PropertyDescriptorProxy(TypeSpecifics.Simple)) { }
        public override bool IsDummyNode { get { return true; } }
        public override bool IsDataMemberNode { get { return false; } }
    }
    public class FieldListNoneNode : FieldListNode {
        /// <summary>
        /// Like the placeholder it has a null source and member, but it keeps IsDummyNode false and
        /// uses Default specifics.
        /// </summary>
        public FieldListNoneNode() :
            base(null, null, ReportDesignerLocalizer.GetString(ReportDesignerStringId.FieldList_NoneNode), new PropertyDescriptorProxy(TypeSpecifics.Default)) { }
        public override bool IsDataMemberNode { get { return false; } }
    }
}
