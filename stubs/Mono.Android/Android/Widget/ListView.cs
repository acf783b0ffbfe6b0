// Stand-in (Mono.Android): Android.Widget.ListView with its footers.
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ListView : AbsListView
    {
        readonly List<View> footers = new List<View>();

        public ListView(Context context)
            : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Only stored; no divider is drawn, unlike Android.
        /// </summary>
        public int DividerHeight { get; set; }

        public void AddFooterView(View v)
        {
            footers.Add(v);
            AddView(v);
        }

        internal override void AddFooters()
        {
            foreach (var footer in footers)
            {
                AddView(footer);
            }
        }
    }
}
