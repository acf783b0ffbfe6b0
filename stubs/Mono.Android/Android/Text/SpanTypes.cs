// Stand-in (Mono.Android): Android.Text.SpanTypes.
namespace Android.Text
{
    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
    }
}
