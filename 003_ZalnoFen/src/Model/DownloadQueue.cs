/*
 * Holds one download's queue entry as a Realm object keyed by Id: sizes, a download id, a queue
 * position, a retry counter, an auto-resume flag and a string of resume data. Each property reads
 * and writes a private field while the object is unmanaged, raising PropertyChanged, and switches
 * to the realm's stored value once IsManaged is true. When the object is added,
 * RealmHelper.TryGetPrimaryKeyValue reports Id as the key, and CopyToRealm pushes every other
 * field through its setter into storage. The key reported is whatever Id returns at that moment.
 */
using Realms;
using Realms.Weaving;

namespace ZalnoFen.Model
{
    /// <summary>
    /// Preserve with AllMembers keeps members from being removed during linking, and Woven names
    /// the nested helper Realm uses for this class.
    /// </summary>
    [Realms.Preserve(AllMembers = true, Conditional = false)]
    [Realms.Woven(typeof(DownloadQueue.RealmHelper))]
    public class DownloadQueue : RealmObject
    {
        /// <summary>
        /// These fields are read only while the object is unmanaged; once it is in a realm, the
        /// getters go to storage and the fields keep their last local values.
        /// </summary>
        private int _id;
        private int _totalSize;
        private long _downloadedSize;
        private long _downloadId;
        private int _queueOrder;
        private int _retryCount;
        /// <summary>
        /// Starts at true, so a new unmanaged entry reports AutoResume as true, and CopyToRealm
        /// writes that true even under skipDefaults because it differs from default(bool).
        /// </summary>
        private bool _autoResume = true;
        private string _resumeDataForIOS;

        /// <summary>
        /// The primary key of the entry: TryGetPrimaryKeyValue returns it, and the managed setter
        /// writes through SetValueUnique, Realm's path for primary-key properties, rather than
        /// SetValue.
        /// </summary>
        [PrimaryKey]
        [Preserve]
        [WovenProperty]
        public int Id
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("Id");
                }
                return _id;
            }
            set
            {
                // An unmanaged write updates only the field and raises PropertyChanged; the
                // managed branch below raises no event itself.
                if (!IsManaged)
                {
                    _id = value;
                    RaisePropertyChanged("Id");
                    return;
                }
                SetValueUnique("Id", (RealmValue)value);
            }
        }

        /// <summary>
        /// TotalSize is an int while DownloadedSize and DownloadId are long, so a size above
        /// int.MaxValue (2,147,483,647) fits in DownloadedSize but not here.
        /// </summary>
        [Preserve]
        [WovenProperty]
        public int TotalSize
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("TotalSize");
                }
                return _totalSize;
            }
            set
            {
                if (!IsManaged)
                {
                    _totalSize = value;
                    RaisePropertyChanged("TotalSize");
                    return;
                }
                SetValue("TotalSize", (RealmValue)value);
            }
        }

        [Preserve]
        [WovenProperty]
        public long DownloadedSize
        {
            get
            {
                if (IsManaged)
                {
                    return (long)GetValue("DownloadedSize");
                }
                return _downloadedSize;
            }
            set
            {
                if (!IsManaged)
                {
                    _downloadedSize = value;
                    RaisePropertyChanged("DownloadedSize");
                    return;
                }
                SetValue("DownloadedSize", (RealmValue)value);
            }
        }

        [Preserve]
        [WovenProperty]
        public long DownloadId
        {
            get
            {
                if (IsManaged)
                {
                    return (long)GetValue("DownloadId");
                }
                return _downloadId;
            }
            set
            {
                if (!IsManaged)
                {
                    _downloadId = value;
                    RaisePropertyChanged("DownloadId");
                    return;
                }
                SetValue("DownloadId", (RealmValue)value);
            }
        }

        /// <summary>
        /// Stored as a plain int; nothing in this class keeps queue positions unique or contiguous
        /// across entries.
        /// </summary>
        [Preserve]
        [WovenProperty]
        public int QueueOrder
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("QueueOrder");
                }
                return _queueOrder;
            }
            set
            {
                if (!IsManaged)
                {
                    _queueOrder = value;
                    RaisePropertyChanged("QueueOrder");
                    return;
                }
                SetValue("QueueOrder", (RealmValue)value);
            }
        }

        [Preserve]
        [WovenProperty]
        public int RetryCount
        {
            get
            {
                if (IsManaged)
                {
                    return (int)GetValue("RetryCount");
                }
                return _retryCount;
            }
            set
            {
                if (!IsManaged)
                {
                    _retryCount = value;
                    RaisePropertyChanged("RetryCount");
                    return;
                }
                SetValue("RetryCount", (RealmValue)value);
            }
        }

        [Preserve]
        [WovenProperty]
        public bool AutoResume
        {
            get
            {
                if (IsManaged)
                {
                    return (bool)GetValue("AutoResume");
                }
                return _autoResume;
            }
            set
            {
                if (!IsManaged)
                {
                    _autoResume = value;
                    RaisePropertyChanged("AutoResume");
                    return;
                }
                SetValue("AutoResume", (RealmValue)value);
            }
        }

        /// <summary>
        /// Null until set; under skipDefaults a null value is not written because it equals
        /// default(string).
        /// </summary>
        [Preserve]
        [WovenProperty]
        public string ResumeDataForIOS
        {
            get
            {
                if (IsManaged)
                {
                    return (string)GetValue("ResumeDataForIOS");
                }
                return _resumeDataForIOS;
            }
            set
            {
                if (!IsManaged)
                {
                    _resumeDataForIOS = value;
                    RaisePropertyChanged("ResumeDataForIOS");
                    return;
                }
                SetValue("ResumeDataForIOS", (RealmValue)value);
            }
        }

        [Preserve]
        public DownloadQueue() { }

        /// <summary>
        /// Creates blank instances, copies unmanaged field values into storage when an object is
        /// added, and reports the primary key.
        /// </summary>
        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObjectBase CreateInstance()
            {
                return new DownloadQueue();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                // Expects the instance to be managed already, so each assignment below takes the
                // SetValue branch of its setter; on an unmanaged instance it would only write the
                // field back onto itself.
                var @this = (DownloadQueue)instance;
                // With skipDefaults false every field is copied; with it true only non-default
                // values are, e.g. _totalSize 0 is skipped and 500 is written. Id is not copied
                // here because it arrives as the key.
                if (!skipDefaults || @this._totalSize != default(global::System.Int32))
                {
                    @this.TotalSize = @this._totalSize;
                }
                if (!skipDefaults || @this._downloadedSize != default(global::System.Int64))
                {
                    @this.DownloadedSize = @this._downloadedSize;
                }
                if (!skipDefaults || @this._downloadId != default(global::System.Int64))
                {
                    @this.DownloadId = @this._downloadId;
                }
                if (!skipDefaults || @this._queueOrder != default(global::System.Int32))
                {
                    @this.QueueOrder = @this._queueOrder;
                }
                if (!skipDefaults || @this._retryCount != default(global::System.Int32))
                {
                    @this.RetryCount = @this._retryCount;
                }
                // Because _autoResume starts true, this test passes unless the caller set it to
                // false, which skipDefaults then skips.
                if (!skipDefaults || @this._autoResume != default(global::System.Boolean))
                {
                    @this.AutoResume = @this._autoResume;
                }
                if (!skipDefaults || @this._resumeDataForIOS != default(global::System.String))
                {
                    @this.ResumeDataForIOS = @this._resumeDataForIOS;
                }
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Reads Id through its getter, which on an unmanaged instance returns _id, and
                // boxes it into value; returning true tells Realm the class has a primary key.
                var @this = (DownloadQueue)instance;
                value = @this.Id;
                return true;
            }

            [Preserve]
            public RealmHelper() { }
        }
    }
}
