/*
 * Holds a course manifest: a title and a spine of SpineElement entries. Each entry can nest
 * further entries in Children and names its parent by id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Manifest
{
    public class Manifest
    {
        [JsonProperty(PropertyName = "Title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "spineData")]
        public List<SpineElement> SpineData { get; set; }
    }

    public class SpineElement
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "reorderByQuestion")]
        public bool ReorderByQuestion { get; set; }
        /// <summary>
        /// These two keys are capitalized in the JSON, unlike the keys around them.
        /// </summary>
        [JsonProperty(PropertyName = "MetadataName")]
        public string MetadataName { get; set; }
        [JsonProperty(PropertyName = "MetadataValue")]
        public string MetadataValue { get; set; }
        [JsonProperty(PropertyName = "numberOfQuestions")]
        public string NumberOfQuestion { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }
        [JsonProperty(PropertyName = "parent")]
        public string Parent { get; set; }
        /// <summary>
        /// Index, ExamID and CourseTitle carry no JsonProperty, but the class is not OptIn, so
        /// Newtonsoft.Json reads and writes them under these C# names.
        /// </summary>
        public string Index { get; set; }
        public long ExamID { get; set; }
        public string CourseTitle { get; set; }
        [JsonProperty(PropertyName = "children")]
        public List<SpineElement> Children { get; set; }
    }
}
