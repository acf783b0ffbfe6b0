using Realms;

namespace ZalnoFen.Model.Home
{
    /// <summary>
    /// The home page data kept per user.
    /// </summary>
    public class HomeResponse : RealmObject
    {
        [PrimaryKey]
        public string UserId { get; set; }
    }
}
