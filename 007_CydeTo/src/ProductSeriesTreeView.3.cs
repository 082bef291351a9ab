#region Using directives

using CCProfileSoultionItemEditor.DataLoader;
using DevExpress.XtraTreeList.Columns;
using CydeTo.GlobalValues;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using CydeTo.Reports.VirtualProfileRepors;
using DevExpress.XtraTreeList.Nodes;
using CydeTo;
using System.Net.Http;
using System.Net.Http.Headers;
using CydeTo.API;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
#endregion

namespace CydeTo
{
    public partial class ProductSeriesTreeView : System.Windows.Forms.UserControl
    {
    }
}
