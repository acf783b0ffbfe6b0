using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// One product listed in a showcase.
    /// </summary>
    public class ShowcaseProduct : RealmObject
    {
        [PrimaryKey]
        [JsonProperty("id")]
        public int Id { get; set; }
        /// <summary>
        /// Set to the showcase the item was fetched for when stored.
        /// </summary>
        [JsonProperty("showcaseId")]
        public int ShowcaseId { get; set; }
        [JsonProperty("productId")]
        public int ProductId { get; set; }
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
