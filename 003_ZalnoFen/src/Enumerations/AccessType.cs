/*
 * Access levels numbered from RESTRICTED_ACCESS at 0 to UNPUBLISHED at 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum AccessType
    {
        RESTRICTED_ACCESS = 0, OPEN_ACCESS = 1, OPEN_SELECTIVE_ACCESS = 2, UNPUBLISHED = 3
    }
}
