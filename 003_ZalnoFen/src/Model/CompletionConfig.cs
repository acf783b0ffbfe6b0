/*
 * Holds one completion setting, a count read from the JSON key optionalCourses, as a Realm-stored
 * object. It uses the same accessor as the other models: private field and manual PropertyChanged
 * while unmanaged, Realm GetValue and SetValue once managed.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class CompletionConfig : RealmObject
    {
        private int _optionalCourses;
        [JsonProperty("optionalCourses")]
        public int OptionalCourses
        {
            // If the JSON has no optionalCourses key, an unmanaged instance reports 0.
            get { return IsManaged ? (int)GetValue(nameof(OptionalCourses)) : _optionalCourses; }
            set
            {
                if (!IsManaged)
                {
                    _optionalCourses = value;
                    RaisePropertyChanged(nameof(OptionalCourses));
                    return;
                }
                SetValue(nameof(OptionalCourses), value);
            }
        }

        /* Constructors */
        public CompletionConfig()
        {
            /* Required for Realms */
        }
    }
}
