using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A catalog category; a ParentId of 0 marks a top-level (site) category.
    /// </summary>
    public class Category : RealmObject
    {
        [PrimaryKey]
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
        /// Set to the signed-in tenant when stored.
        /// </summary>
        [JsonProperty("tenantId")]
        public string TenantId { get; set; }
    }
}
