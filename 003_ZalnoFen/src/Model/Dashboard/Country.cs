/*
 * A Json.NET-mapped id and name for one country, each property a direct pass-through to its
 * private field with no defaults or checks.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for Country.
    /// </summary>
    public class Country
    {
        #region "Member Variables"

        int _id;
        string _name;

        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "id")]
        public int Id { get => _id; set => _id = value; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => _name = value; }
        #endregion
    }
}
