using System;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Summary description for MyProducts.
    /// </summary>
    public class MyProducts
    {
        #region "Member Variables"

        int _id;
        string _name;
        string _iconUrl;
        string _shortDescription;
        string _productType;
        string _status;
        string _createdTime;
        string _updatedTime;
        int _assignmentCount;
        string _version;

        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "id")]
        public int Id { get => _id; set => _id = value; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty(PropertyName = "iconUrl")]
        public string IconUrl
        {
            get => string.IsNullOrEmpty(_iconUrl) ? "https://cdn.example/icons/course.svg" : _iconUrl.Contains("http") ? _iconUrl : "https://" + _iconUrl;

            set => _iconUrl = value;
        }

        [JsonProperty(PropertyName = "shortDescription")]
        public string ShortDescription
        {
            // Null and "" both read back as the placeholder, so callers never see an empty value.
            get => string.IsNullOrEmpty(_shortDescription) ? "No Short Description" : _shortDescription;

            set => _shortDescription = value;
        }

        [JsonProperty(PropertyName = "productType")]
        public string ProductType { get => _productType; set => _productType = value; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get => _status; set => _status = value; }

        [JsonProperty(PropertyName = "createdTime")]
        public string CreatedTime { get => _createdTime; set => _createdTime = value; }

        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get => _updatedTime; set => _updatedTime = value; }


        [JsonProperty(PropertyName = "assignmentCount")]
        public int AssignmentCount { get => _assignmentCount; set => _assignmentCount = value; }
        [JsonProperty(PropertyName = "version")]
        public string Version { get => _version; set => _version = value; }

        #endregion

        #region "Methods"

        /// <summary>
        /// This property has no JsonProperty name, so Json.NET matches it by its own name,
        /// "LaunchPath".
        /// </summary>
        public string LaunchPath { get; set; }

        #endregion
    }

    /// <summary>
    /// Summary description for ProductDetails.
    /// </summary>
    public class ProductDetails
    {
        #region "Member Variables"

        string _name;
        string _iconUrl;
        string _shortDescription;
        string _description;
        string _status;
        string _createdTime;
        string _updatedTime;

        string _createdBy;
        string _updatedBy;

        #endregion

        /// <summary>
        /// A public field that Json.NET still serializes by default under the name "assignment". It
        /// is created in the constructor, so it is never null right after construction.
        /// </summary>
        public Assignment assignment;

        #region "Constructors and Destructor"

        public ProductDetails()
        {
            assignment = new Assignment();
        }
        #endregion

        #region "Properties"

        [JsonProperty(PropertyName = "name")]
        public string Name { get => _name; set => _name = value; }

        [JsonProperty(PropertyName = "iconUrl")]
        public string IconUrl
        {
            get => string.IsNullOrEmpty(_iconUrl) ? "https://cdn.example/icons/course.svg" : _iconUrl.Contains("http") ? _iconUrl : "https://" + _iconUrl;

            set => _iconUrl = value;
        }

        [JsonProperty(PropertyName = "shortDescription")]
        public string ShortDescription
        {
            get => string.IsNullOrEmpty(_shortDescription) ? "No Short Description" : _shortDescription;

            set => _shortDescription = value;
        }

        [JsonProperty(PropertyName = "description")]
        public string Description
        {
            // Null or empty reads back as "No Description", separately from the short-description
            // placeholder.
            get => string.IsNullOrEmpty(_description) ? "No Description" : _description;

            set => _description = value;
        }

        [JsonProperty(PropertyName = "createdBy")]
        public string CreatedBy { get => _createdBy; set => _createdBy = value; }

        [JsonProperty(PropertyName = "updatedBy")]
        public string UpdatedBy { get => _updatedBy; set => _updatedBy = value; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get => _status; set => _status = value; }

        [JsonProperty(PropertyName = "createdTime")]
        public string CreatedTime { get => _createdTime; set => _createdTime = value; }

        [JsonProperty(PropertyName = "updatedTime")]
        public string UpdatedTime { get => _updatedTime; set => _updatedTime = value; }
        #endregion
    }
}
