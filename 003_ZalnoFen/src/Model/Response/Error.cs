using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Response
{
    /// <summary>
    /// The "error" object of a failed reply.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// A machine-readable code such as "NOT_FOUND".
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
        /// <summary>
        /// Per-field details; may be absent.
        /// </summary>
        [JsonProperty(PropertyName = "detail")]
        public List<ErrorDetail> Detail { get; set; }
    }
}
