// Stand-in (Mono.Android): Android.Widget.BaseAdapter; NotifyDataSetChanged makes the views showing it bind again.
using System;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public virtual int ViewTypeCount => 1;

        public virtual bool HasStableIds => false;

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public virtual int GetItemViewType(int position) => 0;

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }

        /// <summary>
        /// Lists subscribe through this in place of Android's RegisterDataSetObserver, which this
        /// stub lacks.
        /// </summary>
        void IListAdapter.OnChanged(Action rebind, bool add)
        {
            if (add)
            {
                Changed += rebind;
            }
            else
            {
                Changed -= rebind;
            }
        }
    }
}
