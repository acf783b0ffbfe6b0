/*
 * Records a survey activity's id together with an instructor id and name, as a Realm-stored object
 * filled from JSON. Each property keeps its value in a private field and raises PropertyChanged
 * while unmanaged. Once a Realm manages the object, reads and writes go through GetValue and
 * SetValue by property name.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class SurveyActivityAssignment : RealmObject
    {
        private int _id;
        [JsonProperty("id")]
        public int Id
        {
            get { return IsManaged ? (int)GetValue(nameof(Id)) : _id; }
            set
            {
                if (!IsManaged)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(Id));
                    return;
                }
                SetValue(nameof(Id), value);
            }
        }
        /// <summary>
        /// An unmanaged instance with no instructor id set, including one built from JSON without
        /// that key, reports -1 rather than 0. Once managed, the value comes from Realm storage.
        /// </summary>
        private int _instructorId = -1;
        [JsonProperty("instructorId")]
        public int InstructorId
        {
            get { return IsManaged ? (int)GetValue(nameof(InstructorId)) : _instructorId; }
            set
            {
                if (!IsManaged)
                {
                    _instructorId = value;
                    RaisePropertyChanged(nameof(InstructorId));
                    return;
                }
                SetValue(nameof(InstructorId), value);
            }
        }
        private string _instructorName;
        [JsonProperty("instructorName")]
        public string InstructorName
        {
            get { return IsManaged ? (string)GetValue(nameof(InstructorName)) : _instructorName; }
            set
            {
                if (!IsManaged)
                {
                    _instructorName = value;
                    RaisePropertyChanged(nameof(InstructorName));
                    return;
                }
                SetValue(nameof(InstructorName), value);
            }
        }

        /* Constructors */
        public SurveyActivityAssignment()
        {
            /* Required for Realms */
        }
    }
}
