/*
 * Page wrapper whose T is the whole collection type, created up front with its parameterless
 * constructor.
 */
using System;

namespace CydeTo.Services.CcCenterService.DTO
{
    public class PagedResultDto<T>
    {
        public PagedResultDto()
        {
            items = Activator.CreateInstance<T>();
        }
        public Int32 totalCount { get; set; }
        public T items { get; set; }

    }
}
