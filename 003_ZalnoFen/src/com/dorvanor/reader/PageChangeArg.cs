/*
 * Holds a total, a current position and a type string, with no behaviour of its own.
 */
namespace ZalnoFen.com.dorvanor.reader
{
    public class PageChangeArg
    {
        public int Total { get; set; }
        public int current { get; set; }
        public string type { get; set; }
    }
}
