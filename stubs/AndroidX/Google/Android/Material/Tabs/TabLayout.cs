// Stand-in (AndroidX, Material): Google.Android.Material.Tabs.TabLayout; with a ViewPager each page is a tab (a clickable text view),
// and a selected tab is the pager's current page.
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace Google.Android.Material.Tabs
{
    public class TabLayout : LinearLayout
    {
        readonly List<Tab> tabs = new List<Tab>();
        ViewPager pager;
        PagerAdapter observed;

        public TabLayout(Context context)
            : base(context)
        {
        }

        public TabLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int TabCount => tabs.Count;

        public Tab GetTabAt(int index)
        {
            return index >= 0 && index < tabs.Count ? tabs[index] : null;
        }

        /// <summary>
        /// A null pager throws here; Material accepts null and then clears the tabs.
        /// </summary>
        public void SetupWithViewPager(ViewPager viewPager)
        {
            pager = viewPager;
            viewPager.AdapterChanged += Fill;
            Fill();
        }

        void Fill()
        {
            RemoveAllViews();
            tabs.Clear();
            var adapter = pager?.Adapter;
            if (observed != adapter)
            {
                if (observed != null)
                {
                    observed.Changed -= Fill;
                }
                observed = adapter;
                if (adapter != null)
                {
                    adapter.Changed += Fill;
                }
            }
            for (int i = 0; adapter != null && i < adapter.Count; i++)
            {
                var tab = new Tab(this, i, adapter.GetPageTitleFormatted(i)?.ToString());
                tabs.Add(tab);
                AddView(tab.View);
            }
        }

        internal void Select(Tab tab)
        {
            pager?.SetCurrentItem(tab.Position, true);
        }

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;

            internal Tab(TabLayout parent, int position, string text)
            {
                this.parent = parent;
                Position = position;
                View = new TextView(parent.Context) { Text = text ?? string.Empty, Clickable = true };
                View.Click += (s, e) => Select();
            }

            public int Position { get; }

            public string Text => View.Text;

            public TextView View { get; }

            /// <summary>
            /// A tab keeps no selected state, and without a pager selecting it does nothing;
            /// Material marks the tab selected and tells its tab-selected listeners.
            /// </summary>
            public void Select()
            {
                parent.Select(this);
            }

            public Tab SetText(string text)
            {
                View.Text = text;
                return this;
            }
        }
    }
}
