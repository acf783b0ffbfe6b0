using Realms;

namespace ZalnoFen.Model
{
    /// <summary>
    /// The domain token reply, kept as a single row by AddDomainTockenResponse. No code reads its
    /// values yet.
    /// </summary>
    public class DomainTockenInfo : RealmObject
    {
    }
}
