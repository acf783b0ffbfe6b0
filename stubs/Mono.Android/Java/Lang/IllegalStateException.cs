// Stand-in for Xamarin's Java.Lang.IllegalStateException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException()
        {
        }

        public IllegalStateException(string message) : base(message)
        {
        }
    }
}
