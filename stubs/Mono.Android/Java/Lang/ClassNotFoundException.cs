// Stand-in for Xamarin's Java.Lang.ClassNotFoundException: no Java class has the name asked for.
namespace Java.Lang
{
    public partial class ClassNotFoundException : Exception
    {
        public ClassNotFoundException()
        {
        }

        public ClassNotFoundException(string message) : base(message)
        {
        }
    }
}
