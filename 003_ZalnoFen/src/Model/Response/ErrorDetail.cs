using Newtonsoft.Json;

namespace ZalnoFen.Model.Response
{
    /// <summary>
    /// One entry of an error's "detail" list.
    /// </summary>
    public class ErrorDetail
    {
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
