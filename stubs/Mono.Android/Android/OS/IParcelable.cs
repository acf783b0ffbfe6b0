// Stand-in (Mono.Android): Android.OS.IParcelable.
namespace Android.OS
{
    public interface IParcelable
    {
    }
}
