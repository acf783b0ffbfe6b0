/*
 * Stores one item's submitted answers, time spent and submit flag in Realm, with JSON names mapped
 * to camelCase.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class ExamSubmitModel : RealmObject
    {
        [JsonProperty(PropertyName = "userAnswer")]
        public IList<SubmitUserAnswer> UserAnswer { get; }

        [JsonProperty(PropertyName = "timeSpent")]
        public int TimeSpent { get; set; }

        [JsonProperty(PropertyName = "submit")]
        public bool Submit { get; set; }

        /// <summary>
        /// As primary key, Realm allows at most one stored submission per item revision.
        /// </summary>
        [PrimaryKey]
        [JsonProperty(PropertyName = "itemRevesionId")]
        public int ItemRevesionId { get; set; }

        /// <summary>
        /// Has no mapped name, so JSON uses "ExamId".
        /// </summary>
        public int ExamId { get; set; }
    }
}
