// Stand-in for Xamarin's Java.Lang.IllegalArgumentException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException()
        {
        }

        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}
