using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// The "show more" row after a section's cards; its button reports the LayoutPosition with
    /// ItemTypes.SEE_ALL.
    /// </summary>
    public class ViewAllHolder : RecyclerView.ViewHolder
    {
        public Button ViewAllButton { get; set; }

        public ViewAllHolder(View itemView, Action<int, int, object> listener) : base(itemView)
        {
            ViewAllButton = itemView.FindViewById<Button>(Resource.Id.view_all_button);
            ViewAllButton.Click += (sender, e) => listener(LayoutPosition, ItemTypes.SEE_ALL, null);
        }
    }
}
