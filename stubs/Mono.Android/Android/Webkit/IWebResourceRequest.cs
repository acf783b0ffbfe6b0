// Stand-in (Mono.Android): Android.Webkit.IWebResourceRequest.
namespace Android.Webkit
{
    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }
}
