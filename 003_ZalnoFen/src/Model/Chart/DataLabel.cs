/*
 * Chart payload: an array of datasets plus the list of labels they share.
 */
using Newtonsoft.Json;

namespace ZalnoFen.Model.Chart
{
    public class DataLabel
    {
        [JsonProperty("datasets")]
        public DataSet[] Datasets { get; set; }

        [JsonProperty("labels")]
        public System.Collections.Generic.List<string> Labels { get; set; }
    }
}
