// Stand-in (Mono.Android): Android.Widget.BaseExpandableListAdapter; NotifyDataSetChanged makes the list bind again.
using System;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal event Action Changed;

        public abstract int GroupCount { get; }

        public abstract bool HasStableIds { get; }

        public abstract int GetChildrenCount(int groupPosition);

        public abstract Java.Lang.Object GetGroup(int groupPosition);

        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

        public abstract long GetGroupId(int groupPosition);

        public abstract long GetChildId(int groupPosition, int childPosition);

        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }

        /// <summary>
        /// Lists subscribe through this instead of Android's RegisterDataSetObserver;
        /// NotifyDataSetInvalidated and the group expand and collapse hooks are absent.
        /// </summary>
        void IExpandableListAdapter.OnChanged(Action rebind, bool add)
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
