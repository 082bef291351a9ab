// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.PickManagerBase`: only the members that the parts call.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.Data.Browsing.Design {
    public abstract partial class PickManagerBase {
        public Executor Executor { get; } = new Executor();
        public static bool ContainsDummyNode(IList nodes) {
            foreach(INode node in nodes)
                if(node.IsDummyNode) return true;
            return false;
        }
        protected abstract INode CreateDataMemberNode(object dataSource, string dataMember, string displayName, bool isList, object owner, IPropertyDescriptor property);
        protected abstract INode CreateDataSourceNode(object dataSource, string dataMember, string name, object owner);
        protected abstract INode CreateDummyNode(object owner);
        protected abstract object CreateNoneNode(object owner);
        protected abstract IPropertiesProvider CreateProvider();
        protected abstract bool NodeIsEmpty(INode node);
        protected abstract Collection<Pair<object, string>> FilterDataSources(Collection<Pair<object, string>> dataSources);
        /// <summary>
        /// These are empty in this stub: nothing is expanded or added, and the callback never runs,
        /// while DevExpress fills, expands and searches the nodes.
        /// </summary>
        public void OnNodeExpand(object dataSource, INode node) { }
        public void FillContent(IList nodes, object[] dataSources, bool addNoneNode) { }
        public void FindDataMemberNode(IList nodes, string dataMember, Action<INode> callback) { }
    }
}
