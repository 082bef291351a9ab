/*
 * Holds the paging state that GenericGridCreator reads and updates: page size, the current 1-based
 * page number and the total row count reported by the data source.
 */
using System;

namespace CydeTo.UiControl
{
    public class BaseGridCreator
    {
        protected int page_size = 60;//每页数量
        protected int page_num = 1;//页数
        /// <summary>
        /// Filled in by the data delegate through its ref argument on each fetch.
        /// </summary>
        protected int row_count = 0;//记录数
        public int PageSize
        {
            get
            {
                return page_size;
            }
            set
            {
                page_size = value;
            }
        }
        public String Filter { get; set; }
        public String OrderBy { get; set; }
        public GetDataListDelegate GetDataEvent { get; set; }
        public int RowCount
        {
            get
            {
                return row_count;
            }
        }
        public int PageNum
        {
            get
            {
                return page_num;
            }
        }
    }
}
