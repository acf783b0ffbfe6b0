// Stand-in (Mono.Android): Java.Lang.Void.
namespace Java.Lang
{
    public sealed class Void : Object
    {
        Void()
        {
        }
    }
}
