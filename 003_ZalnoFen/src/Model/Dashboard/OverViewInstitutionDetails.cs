using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// The institution reply stored after login, read for the institution's name and logo.
    /// </summary>
    public class OverViewInstitutionDetails : RealmObject
    {
        [JsonProperty(PropertyName = "institution")]
        public InstitutionItem InstitutionDetails { get; set; }
    }
}
