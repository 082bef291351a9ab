#region Using directives

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CydeTo;
using System.Net.Http;
using System.Net.Http.Headers;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
#endregion

namespace CydeTo
{
    public partial class ProductSeriesTreeView : System.Windows.Forms.UserControl
    {
    }
}
