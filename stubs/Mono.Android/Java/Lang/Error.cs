// Stand-in for Xamarin's Java.Lang.Error, the base of Java errors.
namespace Java.Lang
{
    public partial class Error : Throwable
    {
        public Error()
        {
        }

        public Error(string message) : base(message)
        {
        }
    }
}
