/*
 * Realm object pairing an exam number and product exam id with its submissions.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class ExamIdModel : RealmObject
    {
        public int ExamId { get; set; }
        public string ProductExamId { get; set; }
        /// <summary>
        /// Get-only because Realm manages the list: add items instead of assigning.
        /// </summary>
        public IList<ExamSubmitModel> ExamSubmitModel { get; }
    }
}
