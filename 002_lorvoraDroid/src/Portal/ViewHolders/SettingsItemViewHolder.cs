using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// One option row of the settings list; a tap reports the LayoutPosition with
    /// SettingsItemClicked.WEBLINKS, and the listener tells the options apart by position.
    /// </summary>
    public class SettingsItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; set; }
        public TextView SelectionText { get; set; }
        public ImageView SelectionImage { get; set; }

        public SettingsItemViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            Title = itemView.FindViewById<TextView>(Resource.Id.title);
            SelectionText = itemView.FindViewById<TextView>(Resource.Id.selection_text);
            SelectionImage = itemView.FindViewById<ImageView>(Resource.Id.selection_image);
            itemView.Click += (sender, e) => listener(LayoutPosition, (int)Utils.SettingsItemClicked.WEBLINKS);
        }
    }
}
