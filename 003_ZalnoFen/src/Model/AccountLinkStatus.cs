/*
 * Account link state: Unlinked is 0, and so the default, and Linked is 1.
 */
namespace ZalnoFen.Model
{
    public enum AccountLinkStatus
    {
        Unlinked = 0, Linked = 1
    }
}
