// Stand-in for Xamarin's Java.Lang.Exception, the base of checked Java exceptions.
namespace Java.Lang
{
    public partial class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}
