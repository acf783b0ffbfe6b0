// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.Adapter; Notify* make the recycler views bind again.
using System.Collections.Generic;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> views = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            /// <summary>
            /// Unlike AndroidX, setting this while attached to a view does not throw.
            /// </summary>
            public bool HasStableIds { get; set; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
            {
                OnBindViewHolder(holder, position);
            }

            public virtual int GetItemViewType(int position) => 0;

            public virtual long GetItemId(int position) => NoPosition;

            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView)
            {
            }

            internal void Attach(RecyclerView view)
            {
                views.Add(view);
                OnAttachedToRecyclerView(view);
            }

            internal void Detach(RecyclerView view)
            {
                views.Remove(view);
            }

            public void NotifyDataSetChanged() => Relayout();

            public void NotifyItemChanged(int position) => Rebind(position, 1, null);

            public void NotifyItemChanged(int position, Java.Lang.Object payload) => Rebind(position, 1, payload);

            public void NotifyItemRangeChanged(int positionStart, int itemCount) => Rebind(positionStart, itemCount, null);

            public void NotifyItemRangeChanged(int positionStart, int itemCount, Java.Lang.Object payload) => Rebind(positionStart, itemCount, payload);

            /// <summary>
            /// Inserts and removals redo the whole layout here, as NotifyDataSetChanged does, with
            /// no item-range update.
            /// </summary>
            public void NotifyItemInserted(int position) => Relayout();

            public void NotifyItemRangeInserted(int positionStart, int itemCount) => Relayout();

            public void NotifyItemRemoved(int position) => Relayout();

            public void NotifyItemRangeRemoved(int positionStart, int itemCount) => Relayout();

            void Relayout()
            {
                foreach (var view in views.ToArray())
                {
                    view.AssertNotInLayout();
                    view.RequestItemsLayout();
                }
            }

            void Rebind(int start, int count, Java.Lang.Object payload)
            {
                foreach (var view in views.ToArray())
                {
                    view.AssertNotInLayout();
                    view.Rebind(start, count, payload);
                }
            }
        }
    }
}
