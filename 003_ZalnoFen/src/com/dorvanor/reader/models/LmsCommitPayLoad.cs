/*
 * Models the bodies for an LMS commit and a course-complete call. LmsCommitPayLoad wraps a
 * ProductStatus under productStatus. ProductStatus holds an assignment id, an attempt, a product
 * typed ProductIteam, and a SCO instance whose data reuses the launcher's CmiData model.
 * MarkCourseComplete wraps a CourseStatus with an assignment id, a status string and a ProductItem
 * that has only an id. These types live in reader.models and are separate from the ZalnoFen.Model
 * types that CourseCommitObject builds.
 */
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.reader.models
{
    public class LmsCommitPayLoad
    {
        [JsonProperty(PropertyName = "productStatus")]
        public ProductStatus ProductStatus { get; set; }
    }

    public class ScoInstance
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "instanceId")]
        public int InstanceId { get; set; }
        [JsonProperty(PropertyName = "duration")]
        public int duration { get; set; }
        [JsonProperty(PropertyName = "data")]
        public CmiData Data { get; set; }
    }

    public class ProductStatus
    {
        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }
        [JsonProperty(PropertyName = "attempt")]
        public int Attempt { get; set; }
        [JsonProperty(PropertyName = "product")]
        public ProductIteam Product { get; set; }
        [JsonProperty(PropertyName = "sco")]
        public ScoInstance Sco { get; set; }
    }
    public class MarkCourseComplete
    {
        [JsonProperty(PropertyName = "productStatus")]
        public CourseStatus ProductStatus { get; set; }
    }
    public class ProductItem
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
    }
    public class CourseStatus
    {
        [JsonProperty(PropertyName = "assignmentId")]
        public int AssignmentId { get; set; }
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        [JsonProperty(PropertyName = "product")]
        public ProductItem Product { get; set; }
    }
}
