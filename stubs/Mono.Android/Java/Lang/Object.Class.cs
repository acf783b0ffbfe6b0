// Stand-in (Mono.Android): Java.Lang.Object.Class, the stand-in object's class.
namespace Java.Lang
{
    public partial class Object
    {
        public Class Class => new Class(GetType());
    }
}
