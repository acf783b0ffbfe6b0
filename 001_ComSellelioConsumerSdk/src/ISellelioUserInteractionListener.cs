using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// Binds the Java interface that Sellelio tells of the user's touches in the chat screens
    /// (Sellelio.UserInteraction and Sellelio.UserLeaveHint).
    /// </summary>
    [Register("com/sellelio/consumer/sdk/SellelioUserInteractionListener")]
    public partial interface ISellelioUserInteractionListener : IJavaObject
    {
        [Register("onUserInteraction", "()V", "")]
        void OnUserInteraction();

        [Register("onUserLeaveHint", "()V", "")]
        void OnUserLeaveHint();
    }
}
