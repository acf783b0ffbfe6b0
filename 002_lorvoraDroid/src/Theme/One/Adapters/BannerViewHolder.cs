/*
 * Holds references to one banner card's views: the container card, cover image, title, subtitle,
 * resume button, and the content and placeholder layouts. An adapter can then show either real
 * banner data or a placeholder without looking the views up again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using System;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class BannerViewHolder : RecyclerView.ViewHolder
    {
        public CardView ContainerCard { get; set; }
        public ImageView CoverArt { get; set; }
        public TextView Title { get; set; }
        public TextView SubTitle {get; set; }
        public Button Resume { get; set; }
        public RelativeLayout ContentLayout { get; set; }
        public RelativeLayout PlaceholderLayout { get; set; }

        /// <summary>
        /// Each view is found by id and cast with "as", so a view that is missing or of another
        /// type leaves its property null instead of throwing here.
        /// </summary>
        public BannerViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            ContainerCard = (itemView.FindViewById(Resource.Id.banner_container) as CardView);
            CoverArt = (itemView.FindViewById(Resource.Id.cover_art) as ImageView);
            Title = (itemView.FindViewById(Resource.Id.title) as TextView);
            SubTitle = (itemView.FindViewById(Resource.Id.description) as TextView);
            Resume = (itemView.FindViewById(Resource.Id.resume) as Button);
            ContentLayout = (itemView.FindViewById(Resource.Id.banner_content) as RelativeLayout);
            PlaceholderLayout = (itemView.FindViewById(Resource.Id.banner_placeholder) as RelativeLayout);
        }
    }
}
