// Stand-in for Xamarin's Java.Lang.NoSuchMethodError: the class has no method of that name and signature.
namespace Java.Lang
{
    public partial class NoSuchMethodError : Error
    {
        public NoSuchMethodError()
        {
        }

        public NoSuchMethodError(string message) : base(message)
        {
        }
    }
}
