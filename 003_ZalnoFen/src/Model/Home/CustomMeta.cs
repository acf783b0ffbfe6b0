using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// A product's tenant-defined details shown on its overview.
    /// </summary>
    public class CustomMeta : RealmObject
    {
        [JsonProperty("speciality")]
        public string Speciality { get; set; }
        [JsonProperty("courseAccessDuration")]
        public string CourseAccessDuration { get; set; }
        [JsonProperty("certificateValidity")]
        public string CertificateValidity { get; set; }
        /// <summary>
        /// The learners the product is meant for.
        /// </summary>
        [JsonProperty("learners")]
        public string Learners { get; set; }
    }
}
