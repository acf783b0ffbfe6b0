// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView; when laid out (on the main queue) it makes a holder for
// each item through the adapter and binds it; the adapter's Notify* calls bind again.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.StandIn;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;
        public const int NoPosition = -1;

        /// <summary>Items past this many are not bound (a stand-in screen shows no more).</summary>
        const int MaxBound = 200;

        readonly List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        Adapter adapter;
        LayoutManager layout;
        bool layoutPending;
        bool computingLayout;

        public RecyclerView(Context context)
            : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int ItemDecorationCount => decorations.Count;

        public void SetAdapter(Adapter adapter)
        {
            this.adapter?.Detach(this);
            this.adapter = adapter;
            adapter?.Attach(this);
            RequestItemsLayout();
        }

        public Adapter GetAdapter() => adapter;

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            if (layout != null)
            {
                layout.Owner = this;
            }
            RequestItemsLayout();
        }

        public LayoutManager GetLayoutManager() => layout;

        /// <summary>
        /// The animator is ignored; nothing animates, unlike AndroidX.
        /// </summary>
        public void SetItemAnimator(ItemAnimator animator)
        {
        }

        /// <summary>
        /// The listener is kept nowhere, so flings never reach it.
        /// </summary>
        public void SetOnFlingListener(OnFlingListener listener)
        {
        }

        /// <summary>
        /// Unlike AndroidX, adding during a layout does not throw.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor)
        {
            decorations.Add(decor);
            RequestItemsLayout();
        }

        /// <summary>
        /// Removal requests no new layout here, while AndroidX would lay out again.
        /// </summary>
        public void RemoveItemDecoration(ItemDecoration decor)
        {
            decorations.Remove(decor);
        }

        public void RemoveItemDecorationAt(int index)
        {
            decorations.RemoveAt(index);
        }

        public void AddOnScrollListener(OnScrollListener listener)
        {
            scrollListeners.Add(listener);
        }

        /// <summary>
        /// The position is ignored; listeners only get OnScrolled with zero deltas on the main
        /// queue.
        /// </summary>
        public void ScrollToPosition(int position)
        {
            MainQueue.Post(() =>
            {
                foreach (var listener in scrollListeners.ToArray())
                {
                    listener.OnScrolled(this, 0, 0);
                }
            });
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            return holders.FirstOrDefault(h => h.AdapterPosition == position);
        }

        public ViewHolder GetChildViewHolder(View child)
        {
            return holders.FirstOrDefault(h => h.ItemView == child);
        }

        public int GetChildLayoutPosition(View child)
        {
            return GetChildViewHolder(child)?.LayoutPosition ?? NoPosition;
        }

        internal IReadOnlyList<ViewHolder> Holders => holders;

        /// <summary>As on Android, the adapter may not be told of changes while it binds.</summary>
        internal void AssertNotInLayout()
        {
            if (computingLayout)
            {
                throw new Java.Lang.IllegalStateException("Cannot call this method while RecyclerView is computing a layout or scrolling " + this);
            }
        }

        /// <summary>Lays the items out on the main queue, as the next frame would.</summary>
        internal void RequestItemsLayout()
        {
            if (layoutPending || adapter == null || layout == null)
            {
                return;
            }
            layoutPending = true;
            MainQueue.Post(() =>
            {
                layoutPending = false;
                LayoutItems();
            });
        }

        void LayoutItems()
        {
            if (adapter == null || layout == null)
            {
                return;
            }
            computingLayout = true;
            try
            {
                BindAll();
            }
            finally
            {
                computingLayout = false;
            }
        }

        void BindAll()
        {
            RemoveAllViews();
            foreach (var old in holders)
            {
                old.Position = NoPosition;
            }
            holders.Clear();
            int count = System.Math.Min(adapter.ItemCount, MaxBound);
            var state = new State(adapter.ItemCount);
            for (int i = 0; i < count; i++)
            {
                int type = adapter.GetItemViewType(i);
                // A new holder is made for every item on each layout; nothing is recycled as in
                // AndroidX.
                var holder = adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.Position = i;
                holders.Add(holder);
                adapter.OnBindViewHolder(holder, i, new List<Java.Lang.Object>());
                if (holder.ItemView.Parent is ViewGroup parent)
                {
                    parent.RemoveView(holder.ItemView);
                }
                AddView(holder.ItemView);
            }
            foreach (var holder in holders)
            {
                foreach (var decoration in decorations)
                {
                    // Each offset Rect is thrown away, so decorations change no spacing here.
                    decoration.GetItemOffsets(new Rect(), holder.ItemView, this, state);
                }
            }
        }

        /// <summary>Binds the holders in the range again, with the payload.</summary>
        internal void Rebind(int start, int count, Java.Lang.Object payload)
        {
            if (layoutPending)
            {
                return;
            }
            MainQueue.Post(() =>
            {
                var payloads = new List<Java.Lang.Object>();
                if (payload != null)
                {
                    payloads.Add(payload);
                }
                computingLayout = true;
                try
                {
                    foreach (var holder in holders.Where(h => h.Position >= start && h.Position < start + count && h.Position < adapter.ItemCount).ToList())
                    {
                        adapter.OnBindViewHolder(holder, holder.Position, payloads);
                    }
                }
                finally
                {
                    computingLayout = false;
                }
            });
        }
    }
}
