using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the Java interface that Sellelio.GetUnreadCountAsync reports the unread count to.
    /// </summary>
    [Register("com/sellelio/consumer/sdk/UnreadCountCallback")]
    public partial interface IUnreadCountCallback : IJavaObject
    {
    }
}
