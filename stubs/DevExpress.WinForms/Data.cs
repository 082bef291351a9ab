// Stands in for DevExpress (DevExpress.Data): the enums of data columns and the unbound-column event data.
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class UnboundColumnDataEventArgs : System.EventArgs
    {
        public UnboundColumnDataEventArgs(int listSourceRowIndex, object row, bool isGetData) { ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = isGetData; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }
}
