// Stand-in (Mono.Android): Android.Views.ViewTreeObserver; global layout listeners are called once, on the main queue.
using System.Collections.Generic;
using Android.StandIn;

namespace Android.Views
{
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Add(listener);
            MainQueue.Post(() =>
            {
                if (listeners.Contains(listener))
                {
                    listener.OnGlobalLayout();
                }
            });
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            listeners.Remove(listener);
        }

        public interface IOnGlobalLayoutListener
        {
            void OnGlobalLayout();
        }
    }
}
