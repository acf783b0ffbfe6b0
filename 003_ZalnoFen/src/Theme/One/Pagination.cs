/*
 * Carries paging metadata read from JSON with Newtonsoft, mapping the camelCase keys onto
 * properties, and gives a compact text form for logging.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Theme.One
{
    public class Pagination
    {
        [JsonProperty(PropertyName = "pageNumber")]
        public int PageNumber { get; set; }
        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
        [JsonProperty(PropertyName = "totalCount")]
        public int TotalCount { get; set; }
        [JsonProperty(PropertyName = "totalPages")]
        public int TotalPages { get; set; }
        [JsonProperty(PropertyName = "isFirst")]
        public bool IsFirst { get; set; }
        [JsonProperty(PropertyName = "isLast")]
        public bool IsLast { get; set; }

        /// <summary>
        /// Includes the four counters but not IsFirst or IsLast; page 2 of 3 with size 20 and 45
        /// items gives "pageNumber:2 pageSize:20 totalCount:45 totalPages:3".
        /// </summary>
        public override string ToString()
        {
            var x = "pageNumber:" + PageNumber.ToString() + " pageSize:" + PageSize.ToString() + " totalCount:" + TotalCount.ToString() + " totalPages:" + TotalPages.ToString();
            return x;
        }
    }
}
