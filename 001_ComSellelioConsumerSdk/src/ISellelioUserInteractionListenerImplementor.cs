/*
 * Java calls the two listener methods on this object, which forwards each call to whichever
 * handler delegate is set and passes the sender saved at construction; with no handler, the call
 * does nothing.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk
{
    /// <summary>
    /// The one listener behind Sellelio's UserInteraction and UserLeaveHint events: Java calls it,
    /// and it raises the handlers added to it.
    /// </summary>
    [Register("mono/com/sellelio/consumer/sdk/SellelioUserInteractionListenerImplementor")]
    internal sealed partial class ISellelioUserInteractionListenerImplementor : Java.Lang.Object, ISellelioUserInteractionListener
    {
        object sender;

        public EventHandler OnUserInteractionHandler;

        public EventHandler OnUserLeaveHintHandler;

        /// <summary>
        /// Creates the Java peer object first with its no-argument constructor, then records the
        /// sender that every event will report.
        /// </summary>
        public ISellelioUserInteractionListenerImplementor(object sender)
            : base(JNIEnv.StartCreateInstance("mono/com/sellelio/consumer/sdk/SellelioUserInteractionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;
        }

        public void OnUserInteraction()
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null call.
            var __h = OnUserInteractionHandler;
            if (__h != null)
                __h(sender, new EventArgs());
        }

        public void OnUserLeaveHint()
        {
            var __h = OnUserLeaveHintHandler;
            if (__h != null)
                __h(sender, new EventArgs());
        }

        internal static bool __IsEmpty(ISellelioUserInteractionListenerImplementor value)
        {
            return value.OnUserInteractionHandler == null && value.OnUserLeaveHintHandler == null;
        }
    }
}
