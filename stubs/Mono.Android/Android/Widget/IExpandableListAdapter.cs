// Stand-in (Mono.Android): Android.Widget.IExpandableListAdapter.
using System;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Lacks Android's data-set observer methods; OnChanged takes their place.
    /// </summary>
    public interface IExpandableListAdapter
    {
        int GroupCount { get; }

        int GetChildrenCount(int groupPosition);

        long GetGroupId(int groupPosition);

        long GetChildId(int groupPosition, int childPosition);

        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        /// <summary>Stand-in: lets the list bind again when the data changes.</summary>
        internal void OnChanged(Action rebind, bool add);
    }
}
