/*
 * Wraps one page of search results. SearchListResponseData holds the page, page size, total count
 * and items under a Key that is the same for every instance. SearchListResponse sets IsSuccess
 * only when it is built around such data. Its parameterless constructor leaves it failed with no
 * Data assigned.
 */
namespace Common.Models.List
{
    public class SearchListResponse<T> : Response
    {
        public SearchListResponse()
        {
            IsSuccess = false;
        }

        public SearchListResponse(SearchListResponseData<T> resp)
        {
            Data = resp;
            IsSuccess = true;
        }
    }

    public class SearchListResponseData<T> : ResponseData
    {
        public long TotalCount { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<T> Results { get; set; }
        public override string Key => "SearchListResponse";
    }
}
