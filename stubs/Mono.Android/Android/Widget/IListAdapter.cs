// Stand-in (Mono.Android): Android.Widget.IListAdapter, what a ListView or GridView shows.
using System;
using Android.Views;

namespace Android.Widget
{
    public interface IListAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>Stand-in: lets the view that shows the adapter bind again when the data changes.</summary>
        internal void OnChanged(Action rebind, bool add);
    }
}
