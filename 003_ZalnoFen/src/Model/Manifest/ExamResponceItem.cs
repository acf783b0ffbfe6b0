/*
 * Reads an exam response whose testInstance object holds an items list, taking only each item's
 * revisionId; Newtonsoft.Json skips other keys by default.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Manifest
{
    public class ExamResponceItem
    {
        [JsonProperty(PropertyName = "testInstance")]
        public TestInstanceObj TestInstance { get; set; }
    }
    public class TestInstanceObj
    {
        [JsonProperty(PropertyName = "items")]
        public List<ResponceItem> Items { get; set; }
    }
    public class ResponceItem
    {
        [JsonProperty(PropertyName = "revisionId")]
        public int RevisionId { get; set; }
    }
}
