// Stand-in for Xamarin's Java.Lang.RuntimeException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class RuntimeException : Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(string message) : base(message)
        {
        }
    }
}
