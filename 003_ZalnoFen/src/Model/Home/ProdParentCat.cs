using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A category a product belongs to, as listed in the product's "categories".
    /// </summary>
    public class ProdParentCat : RealmObject
    {
        [JsonProperty("id")]
        public int CategoryId { get; set; }
        [JsonProperty("parentId")]
        public int ParentId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("sortOrder")]
        public int SortOrder { get; set; }
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
        /// <summary>
        /// True when the product sits in this category itself rather than under a child of it.
        /// </summary>
        [JsonProperty("isDirect")]
        public bool IsDirect { get; set; }
    }
}
