// Stand-in for Xamarin's Java.Lang.ReflectiveOperationException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class ReflectiveOperationException : Exception
    {
        public ReflectiveOperationException()
        {
        }

        public ReflectiveOperationException(string message) : base(message)
        {
        }
    }
}
