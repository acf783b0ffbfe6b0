/*
 * Wraps the "overallCourseSummary" JSON object as a UserCourse field, null until deserialized.
 */
using System;using Newtonsoft.Json;
namespace ZalnoFen.Model.Dashboard
{
    public class UserStats
    {
        [JsonProperty("overallCourseSummary")]
        public UserCourse UserCourse;

        public UserStats()
        {
        }
    }
}
