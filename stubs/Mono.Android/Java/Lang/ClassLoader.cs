// Stand-in (Mono.Android): Java.Lang.ClassLoader.
namespace Java.Lang
{
    public abstract class ClassLoader : Object
    {
    }
}
