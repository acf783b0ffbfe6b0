using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The credits earned on one assignment, listed on the dashboard's credit cards.
    /// </summary>
    public class CreditDetails : RealmObject
    {
        [PrimaryKey]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// Set to the signed-in tenant when stored.
        /// </summary>
        [JsonProperty(PropertyName = "tenantId")]
        public string TenantId { get; set; }
        [JsonProperty(PropertyName = "productName")]
        public string ProductName { get; set; }
        [JsonProperty(PropertyName = "previewPath")]
        public string PreviewPath { get; set; }
        [JsonProperty(PropertyName = "actualCredit")]
        public int ActualCredit { get; set; }
        [JsonProperty(PropertyName = "actualEndDate")]
        public string ActualEndDate { get; set; }
        /// <summary>
        /// 0 when the assignment has no certificate.
        /// </summary>
        [JsonProperty(PropertyName = "certificateId")]
        public int CertificateId { get; set; }
    }
}
