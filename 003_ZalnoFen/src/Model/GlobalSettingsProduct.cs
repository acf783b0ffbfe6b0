/*
 * Holds a product's settings as a Realm object that is also filled from JSON, with Newtonsoft
 * mapping camelCase keys such as "minScore" onto the properties. Scalar properties read and write
 * private fields while the object is unmanaged, raising PropertyChanged, and switch to the realm's
 * stored values once IsManaged is true. The three list properties have only getters and cache in
 * their field the list returned by GetListValue. When the object is added to a realm,
 * RealmHelper.CopyToRealm writes each scalar field through its setter, then moves the items of
 * each cached list into the realm's list.
 */
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;

using System;
using System.Collections.Generic;

namespace ZalnoFen.Model
{
    /// <summary>
    /// Preserve with AllMembers keeps members from being removed during linking, and Woven names
    /// the nested helper Realm uses for this class.
    /// </summary>
    [Realms.Preserve(AllMembers = true, Conditional = false)]
    [Realms.Woven(typeof(GlobalSettingsProduct.RealmHelper))]
    public class GlobalSettingsProduct : RealmObject
    {
        /// <summary>
        /// Scalar backing fields serve only the unmanaged state; after the object is managed, the
        /// scalar getters ignore them.
        /// </summary>
        private int _minScore;
        private int _attemptLimit;
        private int _maxCredit;
        private int _duration;
        private string _tool;
        private string _password;
        /// <summary>
        /// Each list field is null until its getter first runs, then holds the list GetListValue
        /// returned; CopyToRealm resets it to null so the next read fetches the list again.
        /// </summary>
        private IList<string> _hostUserIds;
        private IList<long> _instructorIds;
        private IList<string> _hostUserNames;
        private bool _hostVideoEnabled;
        private bool _participantVideoEnabled;
        private bool _joinBeforeHost;
        private bool _muteParticipant;
        private bool _breakTimeAllowed;
        private string _room;
        private string _meetingLink;
        /// <summary>
        /// Starts at 24, so a new instance, or one filled from JSON without this key, reports 24;
        /// under skipDefaults this 24 is still written because only 0 counts as the default.
        /// </summary>
        private int _statusUpdateToggleDuration = 24;

        /// <summary>
        /// JsonProperty fixes the JSON key apart from the C# name, so renaming the property keeps
        /// the JSON format only while the attribute stays unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "minScore")]
        [Preserve]
        [WovenProperty]
        public int MinScore
        {
            get
            {
                // A managed read casts the stored RealmValue to int, and an unmanaged read returns
                // the field.
                if (IsManaged)
                {
                    return (int)GetValue("MinScore");
                }
                return _minScore;
            }
            set
            {
                // Unmanaged writes, including those Newtonsoft makes while filling a freshly
                // constructed object, set the field and raise PropertyChanged.
                if (!IsManaged)
                {
                    _minScore = value;
                    RaisePropertyChanged("MinScore");
                    return;
                }
                SetValue("MinScore", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "attemptLimit")]
        [Preserve]
        [WovenProperty]
        public int AttemptLimit
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("AttemptLimit");
                }
                return _attemptLimit;
            }
            set
            {
                if (!IsManaged)
                {
                    _attemptLimit = value;
                    RaisePropertyChanged("AttemptLimit");
                    return;
                }
                SetValue("AttemptLimit", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "maxCredit")]
        [Preserve]
        [WovenProperty]
        public int MaxCredit
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("MaxCredit");
                }
                return _maxCredit;
            }
            // Like every scalar setter here, the managed branch writes to the realm and raises no
            // event itself.
            set
            {
                if (!IsManaged)
                {
                    _maxCredit = value;
                    RaisePropertyChanged("MaxCredit");
                    return;
                }
                SetValue("MaxCredit", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "duration")]
        [Preserve]
        [WovenProperty]
        public int Duration
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("Duration");
                }
                return _duration;
            }
            set
            {
                if (!IsManaged)
                {
                    _duration = value;
                    RaisePropertyChanged("Duration");
                    return;
                }
                SetValue("Duration", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "tool")]
        [Preserve]
        [WovenProperty]
        public string Tool
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue("Tool");
                }
                return _tool;
            }
            set
            {
                if (!IsManaged)
                {
                    _tool = value;
                    RaisePropertyChanged("Tool");
                    return;
                }
                SetValue("Tool", (RealmValue)value);
            }
        }

        /// <summary>
        /// Kept as a string column like the other string properties; under skipDefaults a null
        /// value is skipped.
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        [Preserve]
        [WovenProperty]
        public string Password
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue("Password");
                }
                return _password;
            }
            set
            {
                if (!IsManaged)
                {
                    _password = value;
                    RaisePropertyChanged("Password");
                    return;
                }
                SetValue("Password", (RealmValue)value);
            }
        }

        /// <summary>
        /// Get-only, so callers and Newtonsoft can only change the contents of the list this getter
        /// returns, never replace the list itself.
        /// </summary>
        [JsonProperty(PropertyName = "hostUserIds")]
        [Preserve]
        [WovenProperty]
        public IList<string> HostUserIds
        {
            get
            {
                // The first read caches what GetListValue returns; later reads hand back the same
                // list object until CopyToRealm clears the field.
                if (_hostUserIds == null)
                {
                    _hostUserIds = GetListValue<string>("HostUserIds");
                }
                return _hostUserIds;
            }
        }

        /// <summary>
        /// Holds long ids, while HostUserIds holds strings; CopyToRealm copies each list on its
        /// own.
        /// </summary>
        [JsonProperty(PropertyName = "instructorIds")]
        [Preserve]
        [WovenProperty]
        public IList<long> InstructorIds
        {
            get
            {
                if (_instructorIds == null)
                {
                    _instructorIds = GetListValue<long>("InstructorIds");
                }
                return _instructorIds;
            }
        }

        /// <summary>
        /// A separate list from HostUserIds; nothing in this class ties the two lists' lengths or
        /// order together.
        /// </summary>
        [JsonProperty(PropertyName = "hostUserNames")]
        [Preserve]
        [WovenProperty]
        public IList<string> HostUserNames
        {
            get
            {
                if (_hostUserNames == null)
                {
                    _hostUserNames = GetListValue<string>("HostUserNames");
                }
                return _hostUserNames;
            }
        }

        /// <summary>
        /// This flag and the four boolean flags after it start false, so under skipDefaults only
        /// those set to true are written to the realm.
        /// </summary>
        [JsonProperty(PropertyName = "hostVideoEnabled")]
        [Preserve]
        [WovenProperty]
        public bool HostVideoEnabled
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("HostVideoEnabled");
                }
                return _hostVideoEnabled;
            }
            set
            {
                if (!IsManaged)
                {
                    _hostVideoEnabled = value;
                    RaisePropertyChanged("HostVideoEnabled");
                    return;
                }
                SetValue("HostVideoEnabled", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "participantVideoEnabled")]
        [Preserve]
        [WovenProperty]
        public bool ParticipantVideoEnabled
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("ParticipantVideoEnabled");
                }
                return _participantVideoEnabled;
            }
            set
            {
                if (!IsManaged)
                {
                    _participantVideoEnabled = value;
                    RaisePropertyChanged("ParticipantVideoEnabled");
                    return;
                }
                SetValue("ParticipantVideoEnabled", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "joinBeforeHost")]
        [Preserve]
        [WovenProperty]
        public bool JoinBeforeHost
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("JoinBeforeHost");
                }
                return _joinBeforeHost;
            }
            set
            {
                if (!IsManaged)
                {
                    _joinBeforeHost = value;
                    RaisePropertyChanged("JoinBeforeHost");
                    return;
                }
                SetValue("JoinBeforeHost", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "muteParticipant")]
        [Preserve]
        [WovenProperty]
        public bool MuteParticipant
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("MuteParticipant");
                }
                return _muteParticipant;
            }
            set
            {
                if (!IsManaged)
                {
                    _muteParticipant = value;
                    RaisePropertyChanged("MuteParticipant");
                    return;
                }
                SetValue("MuteParticipant", (RealmValue)value);
            }
        }

        [JsonProperty(PropertyName = "breakTimeAllowed")]
        [Preserve]
        [WovenProperty]
        public bool BreakTimeAllowed
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("BreakTimeAllowed");
                }
                return _breakTimeAllowed;
            }
            set
            {
                if (!IsManaged)
                {
                    _breakTimeAllowed = value;
                    RaisePropertyChanged("BreakTimeAllowed");
                    return;
                }
                SetValue("BreakTimeAllowed", (RealmValue)value);
            }
        }

        /// <summary>
        /// A free string with no checks here; null stays null and is skipped under skipDefaults.
        /// </summary>
        [JsonProperty(PropertyName = "room")]
        [Preserve]
        [WovenProperty]
        public string Room
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue("Room");
                }
                return _room;
            }
            set
            {
                if (!IsManaged)
                {
                    _room = value;
                    RaisePropertyChanged("Room");
                    return;
                }
                SetValue("Room", (RealmValue)value);
            }
        }

        /// <summary>
        /// Stored as given, with no format check in this class; null is skipped under skipDefaults.
        /// </summary>
        [JsonProperty(PropertyName = "meetingLink")]
        [Preserve]
        [WovenProperty]
        public string MeetingLink
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue("MeetingLink");
                }
                return _meetingLink;
            }
            set
            {
                if (!IsManaged)
                {
                    _meetingLink = value;
                    RaisePropertyChanged("MeetingLink");
                    return;
                }
                SetValue("MeetingLink", (RealmValue)value);
            }
        }

        /// <summary>
        /// The only scalar here with a non-zero starting value; see the field initializer for how
        /// that interacts with skipDefaults.
        /// </summary>
        [JsonProperty(PropertyName = "statusUpdateToggleDuration")]
        [Preserve]
        [WovenProperty]
        public int StatusUpdateToggleDuration
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("StatusUpdateToggleDuration");
                }
                return _statusUpdateToggleDuration;
            }
            set
            {
                if (!IsManaged)
                {
                    _statusUpdateToggleDuration = value;
                    RaisePropertyChanged("StatusUpdateToggleDuration");
                    return;
                }
                SetValue("StatusUpdateToggleDuration", (RealmValue)value);
            }
        }

        [Preserve]
        public GlobalSettingsProduct() { }

        /// <summary>
        /// Creates blank instances, copies unmanaged values, lists included, into storage when an
        /// object is added, and reports that there is no primary key.
        /// </summary>
        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObjectBase CreateInstance()
            {
                return new GlobalSettingsProduct();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                // Expects the instance to be managed already, so each scalar assignment below
                // takes the SetValue branch of its setter rather than rewriting the field.
                var @this = (GlobalSettingsProduct)instance;
                // With skipDefaults false every scalar is copied; with it true only non-default
                // values are, e.g. _minScore 0 is skipped and 70 is written.
                if (!skipDefaults || @this._minScore != default(global::System.Int32))
                {
                    @this.MinScore = @this._minScore;
                }
                if (!skipDefaults || @this._attemptLimit != default(global::System.Int32))
                {
                    @this.AttemptLimit = @this._attemptLimit;
                }
                if (!skipDefaults || @this._maxCredit != default(global::System.Int32))
                {
                    @this.MaxCredit = @this._maxCredit;
                }
                if (!skipDefaults || @this._duration != default(global::System.Int32))
                {
                    @this.Duration = @this._duration;
                }
                // For strings the default is null, so under skipDefaults an empty string is still
                // written and only null is skipped.
                if (!skipDefaults || @this._tool != default(global::System.String))
                {
                    @this.Tool = @this._tool;
                }
                if (!skipDefaults || @this._password != default(global::System.String))
                {
                    @this.Password = @this._password;
                }
                if (!skipDefaults || @this._hostVideoEnabled != default(global::System.Boolean))
                {
                    @this.HostVideoEnabled = @this._hostVideoEnabled;
                }
                if (!skipDefaults || @this._participantVideoEnabled != default(global::System.Boolean))
                {
                    @this.ParticipantVideoEnabled = @this._participantVideoEnabled;
                }
                if (!skipDefaults || @this._joinBeforeHost != default(global::System.Boolean))
                {
                    @this.JoinBeforeHost = @this._joinBeforeHost;
                }
                if (!skipDefaults || @this._muteParticipant != default(global::System.Boolean))
                {
                    @this.MuteParticipant = @this._muteParticipant;
                }
                if (!skipDefaults || @this._breakTimeAllowed != default(global::System.Boolean))
                {
                    @this.BreakTimeAllowed = @this._breakTimeAllowed;
                }
                if (!skipDefaults || @this._room != default(global::System.String))
                {
                    @this.Room = @this._room;
                }
                if (!skipDefaults || @this._meetingLink != default(global::System.String))
                {
                    @this.MeetingLink = @this._meetingLink;
                }
                // With the initial 24 this test passes; only an explicit 0 is skipped under
                // skipDefaults.
                if (!skipDefaults || @this._statusUpdateToggleDuration != default(global::System.Int32))
                {
                    @this.StatusUpdateToggleDuration = @this._statusUpdateToggleDuration;
                }
                // Sets aside the list cached while unmanaged; it is null if HostUserIds was never
                // read or filled before the object was added.
                var oldEnumerable = @this._hostUserIds;
                // Clearing the field forces the next HostUserIds read to call GetListValue again,
                // now on a managed object; without it the getter would return the old cached list.
                @this._hostUserIds = null;
                // PopulateCollection receives the old list and the freshly fetched one, and moves
                // the old items into the realm's list under the same update and skipDefaults
                // flags.
                oldEnumerable.PopulateCollection(@this.HostUserIds, update, skipDefaults);
                // The same set-aside, clear and refill order is repeated for InstructorIds.
                var oldEnumerable1 = @this._instructorIds;
                @this._instructorIds = null;
                oldEnumerable1.PopulateCollection(@this.InstructorIds, update, skipDefaults);
                // And for HostUserNames, the last of the three lists.
                var oldEnumerable2 = @this._hostUserNames;
                @this._hostUserNames = null;
                oldEnumerable2.PopulateCollection(@this.HostUserNames, update, skipDefaults);
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // A null value and false tell Realm the class has no primary key, so objects are
                // added without one.
                value = null;
                return false;
            }

            [Preserve]
            public RealmHelper() { }
        }
    }
}
