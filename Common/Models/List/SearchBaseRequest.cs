/*
 * Paging input, a page number and page size, inherited by the search and display requests.
 */
namespace Common.Models.List
{
    [Serializable]
    public class SearchBaseRequest
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
    }
}
