/*
 * JSON model of one node in a course manifest's spine tree, with nested children. Only the
 * attributed properties name their JSON keys; the unattributed ones carry no explicit key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.models
{
    public class Spine
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "reorderByQuestion")]
        public bool ReorderByQuestion { get; set; }
        [JsonProperty(PropertyName = "MetadataName")]
        public string MetadataName { get; set; }
        [JsonProperty(PropertyName = "MetadataValue")]
        public string MetadataValue { get; set; }
        /// <summary>
        /// The count stays a string and is copied unchanged into both question counts of the exam
        /// payload.
        /// </summary>
        [JsonProperty(PropertyName = "numberOfQuestions")]
        public string NumberOfQuestion { get; set; }
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "parent")]
        public string Parent { get; set; }
        public string Index { get; set; }
        /// <summary>
        /// ExamID is a long, while ExamId below is an int defaulting to -1; the two names differ
        /// only in case.
        /// </summary>
        public long ExamID { get; set; }
        
        public string CourseTitle { get; set; }
        public int ExamId { get; set; } = -1;

        /// <summary>
        /// Each child is itself a Spine, so the tree can nest to any depth.
        /// </summary>
        [JsonProperty(PropertyName = "children")]
        public List<Spine> Children { get; set; }

        public string NavigationId { get; set; }
        public Boolean IsRead { get; set; }
        public Boolean examIsCompleted { get; set; }
        public Boolean IsReadTest { get; set; }
    }
}
