// Stand-in (AndroidX): AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder.
using System;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView
    {
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentException("itemView may not be null");
            }

            public View ItemView { get; }

            public int ItemViewType { get; internal set; }

            internal int Position { get; set; } = NoPosition;

            /// <summary>
            /// Both positions share one value; in AndroidX they may differ before layout.
            /// </summary>
            public int AdapterPosition => Position;

            public int LayoutPosition => Position;
        }
    }
}
