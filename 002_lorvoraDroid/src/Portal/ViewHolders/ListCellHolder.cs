using System;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Helpers.Compat;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// List product row with authors and description. Taps report the LayoutPosition and an
    /// ItemActionType, with the cover as the view: the row opens details, the read button the
    /// content.
    /// </summary>
    public class ListCellHolder : BaseViewHolder
    {
        public TextView SubTitle { get; set; }
        public TextView Description { get; set; }
        public View DownloadLayout { get; set; }

        public ListCellHolder(View itemView, Action<int, int, View> listener) : base(itemView)
        {
            SubTitle = itemView.FindViewById<TextView>(Resource.Id.subTitle);
            Description = itemView.FindViewById<TextView>(Resource.Id.description);
            DownloadLayout = itemView.FindViewById(Resource.Id.download_layout);

            itemView.Click += (sender, e) => listener(LayoutPosition, (int)ItemActionType.Details, CoverArt);
            Read.Click += (sender, e) => listener(LayoutPosition, (int)ItemActionType.Read, CoverArt);
        }
    }
}
