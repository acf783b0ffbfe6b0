// Stand-in (Mono.Android): Android.Text.ISpanned.
namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }
}
