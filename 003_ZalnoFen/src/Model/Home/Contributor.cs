using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// An author or other contributor of a product.
    /// </summary>
    public class Contributor : RealmObject
    {
        [JsonProperty("name")]
        public string ContributerName { get; set; }
    }
}
