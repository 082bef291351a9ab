// Stand-in for DevExpress `DevExpress.Data.Browsing.Design.INode`: only the members that the parts call.
using System;
using System.Collections;

namespace DevExpress.Data.Browsing.Design {
    public partial interface INode {
        bool IsEmpty { get; }
        IList ChildNodes { get; }
        string DataMember { get; }
        object Parent { get; }
        bool IsList { get; }
        bool IsComplex { get; }
        bool IsDataMemberNode { get; }
        bool IsDataSourceNode { get; }
        bool IsDummyNode { get; }
        bool HasDataSource(object dataSource);
        void Expand(EventHandler callback);
    }
}
