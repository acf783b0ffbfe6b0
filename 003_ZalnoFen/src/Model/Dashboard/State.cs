/*
 * A Json.NET-mapped state or province entry: an id, a name and the id of its country, all stored
 * as plain fields with no checks.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for State.
    /// </summary>
    public class State
    {
        #region "Member Variables"

        int _id;
        string _name;
        int _countryId;
        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "id")]
        public int Id { get => _id; set => _id = value; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Only an integer is stored here. No Country object is loaded or checked, and a missing
        /// key leaves 0.
        /// </summary>
        [JsonProperty(PropertyName = "countryId")]
        public int CountryId { get => _countryId; set => _countryId = value; }
        #endregion       
    }
}
