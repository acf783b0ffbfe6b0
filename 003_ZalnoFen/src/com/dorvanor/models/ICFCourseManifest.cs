/*
 * JSON shape of a course manifest: a title and a top-level list of spine nodes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.com.dorvanor.models
{
    public class ICFCourseManifest
    {
        [JsonProperty(PropertyName = "Title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "spineData")]
        public List<Spine> SpineData { get; set; }
    }
}
