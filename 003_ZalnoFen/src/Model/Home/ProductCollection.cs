using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// One product's place in a collection (training program).
    /// </summary>
    public class ProductCollection : RealmObject
    {
        [PrimaryKey]
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("collectionId")]
        public int CollectionId { get; set; }
        [JsonProperty("productId")]
        public int ProductId { get; set; }
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
        [JsonProperty("isMandatory")]
        public bool IsMandatory { get; set; }
        /// <summary>
        /// True when this product must be finished before the later ones open.
        /// </summary>
        [JsonProperty("isPrerequisite")]
        public bool IsPrerequisite { get; set; }
    }
}
