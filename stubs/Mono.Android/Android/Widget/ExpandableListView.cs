// Stand-in (Mono.Android): Android.Widget.ExpandableListView; shows the groups and the children of expanded groups.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ExpandableListView : ListView
    {
        readonly HashSet<int> expanded = new HashSet<int>();
        readonly List<(int group, int child)> positions = new List<(int, int)>();
        IExpandableListAdapter adapter;
        IOnGroupClickListener groupClickListener;

        public ExpandableListView(Context context)
            : base(context)
        {
        }

        public ExpandableListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            this.adapter?.OnChanged(Rebind, false);
            this.adapter = adapter;
            adapter?.OnChanged(Rebind, true);
            Rebind();
        }

        public void SetOnGroupClickListener(IOnGroupClickListener listener)
        {
            groupClickListener = listener;
        }

        public bool IsGroupExpanded(int groupPosition) => expanded.Contains(groupPosition);

        public bool ExpandGroup(int groupPosition)
        {
            bool changed = expanded.Add(groupPosition);
            Rebind();
            return changed;
        }

        /// <summary>
        /// The animate flag is ignored here; Android animates the expansion when it is true.
        /// </summary>
        public bool ExpandGroup(int groupPosition, bool animate)
        {
            return ExpandGroup(groupPosition);
        }

        public bool CollapseGroup(int groupPosition)
        {
            bool changed = expanded.Remove(groupPosition);
            Rebind();
            return changed;
        }

        internal override void Rebind()
        {
            if (adapter == null)
            {
                base.Rebind();
                return;
            }
            RemoveAllViews();
            positions.Clear();
            for (int g = 0; g < adapter.GroupCount; g++)
            {
                bool open = expanded.Contains(g);
                // Passes null as convertView on every bind, so no view is reused, unlike Android,
                // which hands back recycled views.
                Add(adapter.GetGroupView(g, open, null, this), g, -1);
                int count = open ? adapter.GetChildrenCount(g) : 0;
                for (int c = 0; c < count; c++)
                {
                    Add(adapter.GetChildView(g, c, c == count - 1, null, this), g, c);
                }
            }
        }

        void Add(View view, int group, int child)
        {
            if (view.Parent is ViewGroup parent)
            {
                parent.RemoveView(view);
            }
            AddView(view);
            positions.Add((group, child));
        }

        /// <summary>A group click goes to the group listener, else toggles the group; a child click raises ChildClick.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (adapter == null)
            {
                return base.PerformItemClick(view, position, id);
            }
            var (group, child) = positions[position];
            if (child < 0)
            {
                if (groupClickListener != null && groupClickListener.OnGroupClick(this, view, group, adapter.GetGroupId(group)))
                {
                    return true;
                }
                return expanded.Contains(group) ? CollapseGroup(group) : ExpandGroup(group);
            }
            var args = new ChildClickEventArgs(this, view, group, child, adapter.GetChildId(group, child));
            ChildClick?.Invoke(this, args);
            return args.Handled;
        }

        public class ChildClickEventArgs : EventArgs
        {
            /// <summary>
            /// Drops clickedView: unlike Xamarin's args, these have no ClickedView property.
            /// </summary>
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; }

            public int GroupPosition { get; }

            public int ChildPosition { get; }

            public long Id { get; }

            public bool Handled { get; set; }
        }

        public interface IOnGroupClickListener
        {
            bool OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id);
        }
    }
}
