// Stand-in (AndroidX): AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout; a pull is PerformRefresh.
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        IOnRefreshListener listener;

        public SwipeRefreshLayout(Context context)
            : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Only a flag here; AndroidX shows or hides the spinner when it changes.
        /// </summary>
        public bool Refreshing { get; set; }

        public void SetOnRefreshListener(IOnRefreshListener listener)
        {
            this.listener = listener;
        }

        /// <summary>The user pulls to refresh.</summary>
        public void PerformRefresh()
        {
            Refreshing = true;
            listener?.OnRefresh();
        }

        public interface IOnRefreshListener
        {
            void OnRefresh();
        }
    }
}
