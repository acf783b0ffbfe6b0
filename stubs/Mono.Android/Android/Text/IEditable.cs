// Stand-in (Mono.Android): Android.Text.IEditable.
namespace Android.Text
{
    public interface IEditable : ISpanned
    {
    }
}
