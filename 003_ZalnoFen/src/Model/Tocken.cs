using Realms;

namespace ZalnoFen.Model
{
    /// <summary>
    /// A signed-in user's tokens and the claims read from them, kept on the Account.
    /// </summary>
    public class Tocken : RealmObject
    {
        [Preserve]
        public string JwtTocken { get; set; }
        [Preserve]
        public string RefreshTocken { get; set; }
        [Preserve]
        public string Id { get; set; }
        [Preserve]
        public string Name { get; set; }
        [Preserve]
        public string EMail { get; set; }
        [Preserve]
        public string FirstName { get; set; }
        [Preserve]
        public string LastName { get; set; }
        [Preserve]
        public string Department { get; set; }
        [Preserve]
        public string EmployeeCode { get; set; }
        [Preserve]
        public string OrgRole { get; set; }
        [Preserve]
        public string SystemRole { get; set; }
        [Preserve]
        public bool TemporaryLogin { get; set; }
        [Preserve]
        public bool IsLoggedIn { get; set; }
        [Preserve]
        public bool IsAdmin { get; set; }
        /// <summary>
        /// The token's exp claim, in seconds since 1970.
        /// </summary>
        [Preserve]
        public long UserExpTime { get; set; }
    }
}
