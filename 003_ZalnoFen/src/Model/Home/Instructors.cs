using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// Registered in the Realm schema; no code reads or writes its values yet.
    /// </summary>
    public class Instructors : RealmObject
    {
    }
}
