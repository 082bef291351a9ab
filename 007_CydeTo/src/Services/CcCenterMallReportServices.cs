/*
 * Data shapes for mall report products and their search: a product row carrying its tags and one
 * image, a page wrapper listing rows of T, and a search request. No behaviour lives here beyond
 * SearchProduct starting with an empty tag list.
 */
namespace CydeTo.Services
{
    using CydeTo.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;

    public class CcCenterMallReportServiceDto
    {
        public int Source { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Price { get; set; }
        public int SaleCount { get; set; }
        public int UseCount { get; set; }
        public string FileUrl { get; set; }
        public int Status { get; set; }
        public string Note { get; set; }
        public string MainReportName { get; set; }
        public DateTime CreationTime { get; set; }
        public List<MallTagDto> ObjMallTagDto { get; set; }
        public MallProductImageDto ObjImageDto { get; set; }

        public int Id { get; set; }
    }

    /// <summary>
    /// Unlike the CcCenterService.DTO wrapper of the same name, items here is a List of T, so T is
    /// the row type, and totalCount holds the page's total count.
    /// </summary>
    public class PagedResultDto<T>
    {
        public int totalCount { get; set; }
        public List<T> items { get; set; }
    }
    public class MallTagDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Source { get; set; }
        public int Type { get; set; }
        public DateTime CreationTime { get; set; }
    }
    public class MallProductImageDto
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string ImagePath { get; set; }
        public DateTime CreationTime { get; set; }
    }
    public class SearchProduct
    {
        public SearchProduct()
        {
            // Starting with an empty list lets callers add tag ids without a null check.
            TagArray = new List<int>();
        }
        public string ProductName { get; set; }
        public List<int> TagArray { get; set; }
        public decimal PriceMin { get; set; }
        public decimal PriceMax { get; set; }
        public string Sorting { get; set; }
        public int SkipCount { get; set; }
        public int MaxResultCount { get; set; }
    }
}
