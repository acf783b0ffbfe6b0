using Realms;

namespace ZalnoFen.Model
{
    /// <summary>
    /// One sign-in slot per tenant, seeded by InitAccounts and filled on login or linking.
    /// </summary>
    public class Account : RealmObject
    {
        [PrimaryKey]
        [Preserve]
        public string TenantId { get; set; }
        /// <summary>
        /// The AccountType value as a number.
        /// </summary>
        [Preserve]
        public int Type { get; set; }
        /// <summary>
        /// The AccountLinkStatus value as a number.
        /// </summary>
        [Preserve]
        public int LinkStatus { get; set; }
        [Preserve]
        public bool Active { get; set; }
        [Preserve]
        public string UserID { get; set; }
        [Preserve]
        public string PlatformId { get; set; }
        [Preserve]
        public string InstitutionName { get; set; }
        [Preserve]
        public string Email { get; set; }
        [Preserve]
        public string MobileNumber { get; set; }
        [Preserve]
        public string EmployeeCode { get; set; }
        /// <summary>
        /// The signed-in user's tokens; null while nobody is signed in to this tenant.
        /// </summary>
        [Preserve]
        public Tocken Tocken { get; set; }

        public Account()
        {
        }

        public Account(string tenantId, AccountLinkStatus linkStatus, AccountType type, bool active)
        {
            TenantId = tenantId;
            LinkStatus = (int)linkStatus;
            Type = (int)type;
            Active = active;
        }
    }
}
