/*
 * Reads a summary report as a list of sections, each pairing a name with an integer count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Report
{
    public class SummaryReport
    {
        [JsonProperty(PropertyName = "sections")]
        public List<SectionStatus> Sections { get; set; }
    }

    public class SectionStatus
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

    }
}
