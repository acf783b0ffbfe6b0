/*
 * Wraps the "UserCourseSummary" JSON object in an Overview field, null until deserialized.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Dashboard
{
    public class OverViewStats
    {
        [JsonProperty("UserCourseSummary")]
        public Overview Overview;

        public OverViewStats()
        {
        }
    }
}
