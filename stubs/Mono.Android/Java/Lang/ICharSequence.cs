// Stand-in (Mono.Android): Java.Lang.ICharSequence.
namespace Java.Lang
{
    public interface ICharSequence
    {
        string ToString();
    }
}
