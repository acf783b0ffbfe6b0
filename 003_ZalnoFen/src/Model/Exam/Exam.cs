/*
 * Realm-stored exam entry with no primary key, holding its type, questions text, section and
 * numeric id.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model.Exam
{
    public class Exam : RealmObject
    {
        public string Examtype { get; set; }
        public string Questions { get; set; }
        public string SectionId { get; set; }
        public int Examid { get; set; }
    }
}
