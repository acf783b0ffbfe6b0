/*
 * A Json.NET-mapped user profile: an id, name parts, location, up to four address fields, contact
 * numbers, date of birth and timestamps. Every property is a direct pass-through to its private
 * field, so missing keys leave null strings or a 0 id. No value is combined, defaulted or
 * validated here.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for Users.
    /// </summary>
    public class Users
    {
        #region "Member Variables"

        int _userId;
        string _name;
        string _firstName;
        string _lastName;
        string _location;
        string _address;
        string _address1;
        string _address2;
        string _address3;
        string _country;
        string _email;
        string _mobile;
        string _phone;
        string _dateOfBirth;
        string _createdTime;
        string _updatedTime;

        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "userId")]
        public int UserId { get => _userId; set => _userId = value; }

        /// <summary>
        /// Name is stored on its own; it is not built from FirstName and LastName.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get => _firstName; set => _firstName = value; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get => _lastName; set => _lastName = value; }

        [JsonProperty(PropertyName = "location")]
        public string Location { get => _location; set => _location = value; }

        /// <summary>
        /// Address and Address1 to Address3 are independent strings; nothing here joins them or
        /// orders them.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get => _address; set => _address = value; }

        [JsonProperty(PropertyName = "address1")]
        public string Address1 { get => _address1; set => _address1 = value; }

        [JsonProperty(PropertyName = "address2")]
        public string Address2 { get => _address2; set => _address2 = value; }

        [JsonProperty(PropertyName = "address3")]
        public string Address3 { get => _address3; set => _address3 = value; }

        /// <summary>
        /// A plain string, unlike the Country model, so no id is kept for the user's country.
        /// </summary>
        [JsonProperty(PropertyName = "country")]
        public string Country { get => _country; set => _country = value; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get => _email; set => _email = value; }

        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get => _mobile; set => _mobile = value; }

        [JsonProperty(PropertyName = "phone")]
        public string Phone { get => _phone; set => _phone = value; }

        /// <summary>
        /// Kept as the raw string received, with no date parsing, so its format is whatever the
        /// JSON sends.
        /// </summary>
        [JsonProperty(PropertyName = "dateOfBirth")]
        public string DateOfBirth { get => _dateOfBirth; set => _dateOfBirth = value; }

        [JsonProperty(PropertyName = "createdTime")]
        public string CreatedTime { get => _createdTime; set => _createdTime = value; }

        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get => _updatedTime; set => _updatedTime = value; }

        #endregion
    }
}
