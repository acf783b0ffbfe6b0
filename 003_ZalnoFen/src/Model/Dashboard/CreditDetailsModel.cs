using Realms;

namespace ZalnoFen.Model.Dashboard
{
    /// <summary>
    /// Registered in the Realm schema; no code reads or writes its values.
    /// </summary>
    public class CreditDetailsModel : RealmObject
    {
    }
}
