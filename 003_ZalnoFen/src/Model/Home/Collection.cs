using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A collection (training program) that a product is part of.
    /// </summary>
    public class Collection : RealmObject
    {
        [JsonProperty("id")]
        public int CollectionId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
