// Stand-in for the Realm .NET package (Realms.Weaving.IRealmObjectHelper): the helper a woven
// model names in [Woven]; the in-memory store keeps objects unmanaged and does not call it.
namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        RealmObjectBase CreateInstance();

        void CopyToRealm(RealmObjectBase instance, bool update, bool skipDefaults);

        bool TryGetPrimaryKeyValue(RealmObject instance, out object value);
    }
}
