using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The strongly-typed response to retrieving a certificate.
    /// </summary>
    public class CertificateDetails
    {
        [JsonProperty(PropertyName = "certificate")]
        public Certificate certificate { get; set; }

        /// <summary>
        /// Parameterless constructor lets Json.NET create the instance before setting certificate.
        /// </summary>
        public CertificateDetails() { }

    }
}
