/*
 * Lists upper-case lesson status strings, each equal to its field name; they are static but
 * reassignable, not const.
 */
namespace ZalnoFen
{
    public static class CmiLessionStatus
    {
        public static string COMPLETED = "COMPLETED";
        public static string NOT_ATTEMPTED = "NOT_ATTEMPTED";
        public static string PASSED = "PASSED";
        public static string FAILED = "FAILED";
        public static string BROWSED = "BROWSED";
        public static string IN_COMPLETE = "IN_COMPLETE";
    }
}
