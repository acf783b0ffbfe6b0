// Stand-in for the Realm .NET package (Realms.Migration): the store a migration callback edits.
namespace Realms
{
    public class Migration
    {
        public Realm NewRealm { get; } = Realm.GetInstance();
    }
}
