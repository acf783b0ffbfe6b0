// Stand-in for Xamarin's Java.Lang.IllegalAccessException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class IllegalAccessException : ReflectiveOperationException
    {
        public IllegalAccessException()
        {
        }

        public IllegalAccessException(string message) : base(message)
        {
        }
    }
}
