// Stand-in for Xamarin's Java.Lang.NoSuchFieldError: the class has no field of that name.
namespace Java.Lang
{
    public partial class NoSuchFieldError : Error
    {
        public NoSuchFieldError()
        {
        }

        public NoSuchFieldError(string message) : base(message)
        {
        }
    }
}
