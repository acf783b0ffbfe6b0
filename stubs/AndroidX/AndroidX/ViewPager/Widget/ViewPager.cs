// Stand-in (AndroidX): AndroidX.ViewPager.Widget.ViewPager; its adapter instantiates the current page when the pager is
// laid out (on the main queue) and again when the page or the data changes.
using System.Collections.Generic;
using Android.Content;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public class ViewPager : ViewGroup
    {
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        PagerAdapter adapter;
        Java.Lang.Object shown;
        int shownPosition = -1;
        bool pending;

        public ViewPager(Context context)
            : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Changed -= Populate;
                    if (shown != null)
                    {
                        adapter.StartUpdate(this);
                        adapter.DestroyItem(this, shownPosition, shown);
                        adapter.FinishUpdate(this);
                    }
                    shown = null;
                    shownPosition = -1;
                }
                adapter = value;
                CurrentItem = 0;
                if (adapter != null)
                {
                    adapter.Changed += Populate;
                    Populate();
                }
                AdapterChanged?.Invoke();
            }
        }

        internal event System.Action AdapterChanged;

        public int CurrentItem { get; private set; }

        /// <summary>
        /// Stored only; no margin is applied between pages.
        /// </summary>
        public int PageMargin { get; set; }

        /// <summary>
        /// Stored only; the pager builds just the current page, not its neighbours as AndroidX
        /// would.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;

        /// <summary>
        /// The flag is ignored.
        /// </summary>
        public void SetClipToPadding(bool clipToPadding)
        {
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Add(listener);
        }

        /// <summary>
        /// smoothScroll is ignored, and listeners get only OnPageSelected, not the scroll callbacks
        /// AndroidX also sends.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
            {
                return;
            }
            item = System.Math.Max(0, System.Math.Min(item, adapter.Count - 1));
            bool changed = item != CurrentItem;
            CurrentItem = item;
            Populate();
            if (changed)
            {
                foreach (var listener in listeners.ToArray())
                {
                    listener.OnPageSelected(item);
                }
            }
        }

        void Populate()
        {
            if (pending)
            {
                return;
            }
            pending = true;
            MainQueue.Post(() =>
            {
                pending = false;
                if (adapter == null)
                {
                    return;
                }
                adapter.StartUpdate(this);
                if (shown != null && (shownPosition != CurrentItem || CurrentItem >= adapter.Count))
                {
                    adapter.DestroyItem(this, shownPosition, shown);
                    shown = null;
                }
                if (shown == null && CurrentItem < adapter.Count)
                {
                    shown = adapter.InstantiateItem(this, CurrentItem);
                    shownPosition = CurrentItem;
                    if (shown is View page && page.Parent == null)
                    {
                        AddView(page);
                    }
                }
                adapter.FinishUpdate(this);
            });
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }
    }
}
