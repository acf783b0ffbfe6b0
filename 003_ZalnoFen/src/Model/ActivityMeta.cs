/*
 * Holds the settings for one activity as a Realm-stored object filled from JSON: its name,
 * duration, code, flags for review, skipping and score-checked completion, an attempt limit and a
 * minimum score. Every property uses the same two-mode accessor. Until a Realm manages the object,
 * values live in the private fields and each set raises PropertyChanged. Once it is managed, reads
 * and writes go to Realm storage by property name through GetValue and SetValue. JsonProperty
 * attributes tie each property to a camelCase JSON key.
 */
using Newtonsoft.Json;
using Realms;

namespace ZalnoFen.Model
{
    public class ActivityMeta : RealmObject
    {
        private string _activityName;
        [JsonProperty("activityName")]
        public string ActivityName
        {
            // IsManaged picks the source on every read. The string passed to GetValue must match
            // the property's schema name, and nameof keeps the two in step when the property is
            // renamed.
            get { return IsManaged ? (string)GetValue(nameof(ActivityName)) : _activityName; }
            set
            {
                // Unmanaged path: the value goes to the field and the change is announced here.
                // The return keeps execution from reaching SetValue, which this pattern uses only
                // for managed objects.
                if (!IsManaged)
                {
                    _activityName = value;
                    RaisePropertyChanged(nameof(ActivityName));
                    return;
                }
                // Managed path: the write goes straight to Realm storage, so it has to run inside
                // a Realm write transaction, or Realm rejects it.
                SetValue(nameof(ActivityName), value);
            }
        }
        private int _duration;
        /// <summary>
        /// When the JSON has no duration key, the field keeps its default of 0.
        /// </summary>
        [JsonProperty("duration")]
        public int Duration
        {
            get { return IsManaged ? (int)GetValue(nameof(Duration)) : _duration; }
            set
            {
                if (!IsManaged)
                {
                    _duration = value;
                    RaisePropertyChanged(nameof(Duration));
                    return;
                }
                SetValue(nameof(Duration), value);
            }
        }
        private string _activityCode;
        [JsonProperty("activityCode")]
        public string ActivityCode
        {
            get { return IsManaged ? (string)GetValue(nameof(ActivityCode)) : _activityCode; }
            set
            {
                if (!IsManaged)
                {
                    _activityCode = value;
                    RaisePropertyChanged(nameof(ActivityCode));
                    return;
                }
                SetValue(nameof(ActivityCode), value);
            }
        }
        private bool _reviewEnabled;
        [JsonProperty("reviewEnabled")]
        public bool ReviewEnabled
        {
            get { return IsManaged ? (bool)GetValue(nameof(ReviewEnabled)) : _reviewEnabled; }
            set
            {
                if (!IsManaged)
                {
                    _reviewEnabled = value;
                    RaisePropertyChanged(nameof(ReviewEnabled));
                    return;
                }
                SetValue(nameof(ReviewEnabled), value);
            }
        }
        private bool _canSkipThisActivity;
        [JsonProperty("canSkipThisActivity")]
        public bool CanSkipThisActivity
        {
            get { return IsManaged ? (bool)GetValue(nameof(CanSkipThisActivity)) : _canSkipThisActivity; }
            set
            {
                if (!IsManaged)
                {
                    _canSkipThisActivity = value;
                    RaisePropertyChanged(nameof(CanSkipThisActivity));
                    return;
                }
                SetValue(nameof(CanSkipThisActivity), value);
            }
        }
        private bool _checkScoreForCompletion;
        [JsonProperty("checkScoreForCompletion")]
        public bool CheckScoreForCompletion
        {
            get { return IsManaged ? (bool)GetValue(nameof(CheckScoreForCompletion)) : _checkScoreForCompletion; }
            set
            {
                if (!IsManaged)
                {
                    _checkScoreForCompletion = value;
                    RaisePropertyChanged(nameof(CheckScoreForCompletion));
                    return;
                }
                SetValue(nameof(CheckScoreForCompletion), value);
            }
        }
        /// <summary>
        /// The value is stored as given, with no range check, so 0 or negative numbers pass through
        /// unchanged.
        /// </summary>
        private int _attemptLimit;
        [JsonProperty("attemptLimit")]
        public int AttemptLimit
        {
            get { return IsManaged ? (int)GetValue(nameof(AttemptLimit)) : _attemptLimit; }
            set
            {
                if (!IsManaged)
                {
                    _attemptLimit = value;
                    RaisePropertyChanged(nameof(AttemptLimit));
                    return;
                }
                SetValue(nameof(AttemptLimit), value);
            }
        }
        /// <summary>
        /// No link to CheckScoreForCompletion is enforced here, so MinScore is stored whether that
        /// flag is set or not.
        /// </summary>
        private int _minScore;
        [JsonProperty("minScore")]
        public int MinScore
        {
            get { return IsManaged ? (int)GetValue(nameof(MinScore)) : _minScore; }
            set
            {
                if (!IsManaged)
                {
                    _minScore = value;
                    RaisePropertyChanged(nameof(MinScore));
                    return;
                }
                SetValue(nameof(MinScore), value);
            }
        }

        /* Constructors */
        public ActivityMeta()
        {
            /* Required for Realms */
        }
    }
}
