/*
 * Stores one boolean, ClearData, as a Realm object. Before the object is added to a realm, the
 * value lives in a private field. Afterwards, reads and writes go to the realm's stored copy, and
 * RealmHelper moves the field value across when the object is added.
 */
using Realms;
using Realms.Weaving;

namespace ZalnoFen.Model
{
    [Realms.Preserve(AllMembers = true, Conditional = false)]
    [Realms.Woven(typeof(ContentStatus.RealmHelper))]
    public class ContentStatus : RealmObject
    {
        private bool _clearData;

        [Preserve]
        [WovenProperty]
        public bool ClearData
        {
            get
            {
                // A managed instance reads the stored column and ignores _clearData, which keeps
                // its last local value.
                if (IsManaged)
                {
                    return (bool)GetValue("ClearData");
                }
                return _clearData;
            }
            set
            {
                if (!IsManaged)
                {
                    _clearData = value;
                    RaisePropertyChanged("ClearData");
                    return;
                }
                SetValue("ClearData", (RealmValue)value);
            }
        }

        [Preserve]
        public ContentStatus() { }

        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObjectBase CreateInstance()
            {
                return new ContentStatus();
            }

            [Preserve]
            public void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults)
            {
                var @this = (ContentStatus)instance;
                // With skipDefaults set, a false flag is not written because it equals
                // default(bool), while true passes this test and is copied.
                if (!skipDefaults || @this._clearData != default(global::System.Boolean))
                {
                    @this.ClearData = @this._clearData;
                }
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // A null value and false tell Realm the class has no primary key.
                value = null;
                return false;
            }

            [Preserve]
            public RealmHelper() { }
        }
    }
}
