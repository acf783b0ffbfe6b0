/*
 * Shows a flat list of Spine entries as a table of contents, indenting sub-entries and dimming
 * entries already read. Taps are passed by adapter position to ITocNavigation.TocNavigation.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using Android.Graphics;
using ZalnoFen.com.dorvanor.models;
using ZalnoFen;
using Com.Bumptech.Glide;

namespace lorvora.Droid.native_reader
{
    public class TOCAdapter : RecyclerView.Adapter
    {
        private Context _context;
        private List<Spine> _tocItems;
        ITocNavigation _tocNavagiton;
        public class SearchPageHolder : RecyclerView.ViewHolder
        {
            public ImageView tocImage { get; set; }
            public TextView Title { get; set; }
            public LinearLayout ParentLayout { get; set; }
            public RelativeLayout TocMainLayout { get; set; }
            /// <summary>
            /// Padding from the inflated layout, captured once so that recycled rows can get it
            /// back after being indented.
            /// </summary>
            public int[] DefaultPadding { get; set; }
            public SearchPageHolder(View itemView, Action<int> listener) : base(itemView)
            {
                tocImage = (ImageView)itemView.FindViewById(Resource.Id.imageToc);
                Title = (TextView)itemView.FindViewById(Resource.Id.content);
                ParentLayout = (LinearLayout)itemView.FindViewById(Resource.Id.tocItemsId);
                TocMainLayout = (RelativeLayout)itemView.FindViewById(Resource.Id.totMainLayout);
                DefaultPadding = new[] { TocMainLayout.PaddingLeft, TocMainLayout.PaddingTop, TocMainLayout.PaddingRight, TocMainLayout.PaddingBottom };
                // LayoutPosition is read at click time, so the position matches where the row is
                // shown now, not where it was first bound.
                ParentLayout.Click += (sender, e) => listener(base.LayoutPosition);
            }
        }
        /// <summary>
        /// Raw pixel values, since SetPadding takes pixels, so the indent's size on screen changes
        /// with screen density.
        /// </summary>
        private int CHILD_LEFT_PADDING = 100;
        private int CHILD_TOP_PADDING = 25;
        void OnClick(int pos)
        {
            _tocNavagiton.TocNavigation(pos);
        }
        /// <summary>
        /// items may be null; ItemCount then reports 0.
        /// </summary>
        public TOCAdapter(Context context, List<Spine> items, ITocNavigation tocEvent)
        {
            _context = context;
            _tocItems = items;
            _tocNavagiton = tocEvent;
        }
        public override int ItemCount
        {
            get
            {
                if (_tocItems != null)
                {
                    return _tocItems.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Ids are positions, so they stay stable only while the list is unchanged.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // An entry counts as a sub-entry when its NavigationId splits on "/" into more than
            // one part: "a/b" is indented, while "a" is not.
            var item = (SearchPageHolder)holder;

            //Add Indent
            if (_tocItems[position].NavigationId.Split("/").Length > 1)
            {
                // Sub-entries get the indent; top-level entries get the layout's own padding back.
                item.TocMainLayout.SetPadding(CHILD_LEFT_PADDING, CHILD_TOP_PADDING, 0, 0);
            }
            else
            {
                item.TocMainLayout.SetPadding(item.DefaultPadding[0], item.DefaultPadding[1], item.DefaultPadding[2], item.DefaultPadding[3]);
            }

            item.Title.Text = _tocItems[position].Title;
            // Unread entries get the accent color on the icon and the regular text color; read
            // entries get the light border and light text colors.
            if (!_tocItems[position].IsRead)
            {
                item.tocImage.SetColorFilter(new Color(ContextCompat.GetColor(_context, Resource.Color.accentColor)), PorterDuff.Mode.SrcAtop);
                item.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.general_text_color)));
            }
            else
            {

                item.tocImage.SetColorFilter(new Color(ContextCompat.GetColor(_context, Resource.Color.border_stroke_color_light)), PorterDuff.Mode.SrcAtop);
                item.Title.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.general_text_color_light)));

            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            // OnClick is handed to each holder, so every row's tap goes through the navigation
            // callback given to the constructor.
            return new SearchPageHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TOC_Items, parent, false), OnClick);
        }
    }
}
