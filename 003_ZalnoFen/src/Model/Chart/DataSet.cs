/*
 * One chart series, holding its data points and background colours, all as strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Chart
{
    public class DataSet
    {
        [JsonProperty("backgroundColor")]
        public List<string> BackgroundColor { get; set; }

        [JsonProperty("data")]
        public List<string> Data { get; set; }
    }
}
