/*
 * Paged data callback: it takes a filter, page size and page number and returns the total row
 * count through ref.
 */
namespace CydeTo.UiControl
{
    public delegate object GetDataListDelegate(string Filter, int page_size, int page_num, ref int row_count);
}
