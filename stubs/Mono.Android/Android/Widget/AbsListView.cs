// Stand-in (Mono.Android): Android.Widget.AbsListView, a list or grid over an IListAdapter.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AbsListView : AdapterView
    {
        IListAdapter adapter;

        protected AbsListView(Context context)
            : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public virtual IListAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.OnChanged(Rebind, false);
                adapter = value;
                adapter?.OnChanged(Rebind, true);
                Rebind();
            }
        }

        public ChoiceMode ChoiceMode { get; set; }

        public void SetItemChecked(int position, bool value)
        {
        }

        internal override void Rebind()
        {
            var old = new View[ChildCount];
            for (int i = 0; i < old.Length; i++)
            {
                old[i] = GetChildAt(i);
            }
            RemoveAllViews();
            for (int i = 0; adapter != null && i < adapter.Count; i++)
            {
                // Each position gets a new view, and convertView is always null; Android builds
                // only the visible rows and recycles views.
                var view = adapter.GetView(i, null, this);
                if (view.Parent is ViewGroup parent)
                {
                    parent.RemoveView(view);
                }
                AddView(view);
            }
            AddFooters();
        }

        internal virtual void AddFooters()
        {
        }
    }
}
