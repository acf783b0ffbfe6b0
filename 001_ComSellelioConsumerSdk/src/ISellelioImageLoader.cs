using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the Java interface that Sellelio.SetImageLoader takes to load the chat's images.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioImageLoader")]
    public partial interface ISellelioImageLoader : IJavaObject
    {
    }
}
