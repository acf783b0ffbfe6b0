// Stand-in for the Realm .NET package (Realms.RealmObject): the base of the stored models.
namespace Realms
{
    public class RealmObject : RealmObjectBase
    {
        /// <summary>
        /// Without Realm's weaver a get-only IList auto-property stays null; each gets an empty
        /// list here so that Json.NET and the code can fill it.
        /// </summary>
        protected RealmObject()
        {
            InitLists();
        }
    }
}
