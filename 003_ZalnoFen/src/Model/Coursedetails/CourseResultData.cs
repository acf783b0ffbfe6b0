/*
 * Holds the "assignments" JSON array as CourseResultItem entries under courseSpecification.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalnoFen.Model.Coursedetails
{
    public class CourseResultData
    {       
        [JsonProperty("assignments")]
        public List<CourseResultItem> courseSpecification { get; set; }
       
    }
}
