// Stand-in for Xamarin's Java.Lang.NoSuchFieldException (a Java exception 002 throws or catches).
namespace Java.Lang
{
    public partial class NoSuchFieldException : ReflectiveOperationException
    {
        public NoSuchFieldException()
        {
        }

        public NoSuchFieldException(string message) : base(message)
        {
        }
    }
}
