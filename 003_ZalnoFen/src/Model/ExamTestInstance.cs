/*
 * Realm row holding raw exam data text for one page and exam.
 */
using Realms;

namespace ZalnoFen.Model
{
    public class ExamTestInstance : RealmObject
    {
        public string PageId { get; set; }
        public string ExamData { get; set; }
        public int ExamId { get; set; }
    }
}
