using Newtonsoft.Json;

namespace ZalnoFen.Model
{
    /// <summary>
    /// A tenant's id and secret, exchanged for a tenant token.
    /// </summary>
    public class PreTocken
    {
        [JsonProperty(PropertyName = "id")]
        public string ID { get; set; }
        [JsonProperty(PropertyName = "secret")]
        public string SECRET { get; set; }
    }
}
