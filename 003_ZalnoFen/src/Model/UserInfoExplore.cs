using Realms;

namespace ZalnoFen.Model
{
    /// <summary>
    /// Registered in the Realm schema; no code reads or writes its values.
    /// </summary>
    public class UserInfoExplore : RealmObject
    {
    }
}
