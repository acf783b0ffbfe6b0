/*
 * Holds a user's assigned and completed course counts.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    public class UserCourse
    {
        [JsonProperty("coursesAssigned")]
        public int CoursesAssigned { get; set; }
        
        [JsonProperty("coursesCompleted")]
        public int CoursesCompleted { get; set; }
        /// <summary>
        /// Counts public properties by reflection, so the result is currently 2 and changes
        /// whenever a property is added.
        /// </summary>
        public int PropertiesCount()
        {
            return GetType().GetProperties().Length;
        }
    }
}
