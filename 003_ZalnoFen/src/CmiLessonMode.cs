/*
 * Names three lesson modes as lower-case strings: normal, review and browse.
 */
namespace ZalnoFen
{
    public static class CmiLessonMode
    {
        public static string NORMAL = "normal";

        public static string REVIEW = "review";
        public static string BROWSE = "browse";
    }
}
