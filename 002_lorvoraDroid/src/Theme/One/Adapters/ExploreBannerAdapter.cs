/*
 * Binds a horizontal list of banner cards, each set to a fixed width. Each card shows the banner's
 * device-specific image, title, optional subtitle and button text. While the banner list is null,
 * the adapter still reports 100 items and every card shows its placeholder layout.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class ExploreBannerAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<ZalnoFen.Model.Home.Banner> _banners;
        ZalnoFen.IShelfItemClickListener _clickEventHandler;
        int _bannerWidth;

        public ExploreBannerAdapter(Context context, List<ZalnoFen.Model.Home.Banner> banners, ZalnoFen.IShelfItemClickListener clickListener, int bannerWidth)
        {
            _context = context;
            _banners = banners;
            _clickEventHandler = clickListener;
            _bannerWidth = bannerWidth;
        }

        void OnClick(int pos, int viewType)
        {

        }

        /// <summary>
        /// A null list gives 100 items instead of 0, so the list fills with placeholder cards until
        /// real banners arrive.
        /// </summary>
        public override int ItemCount => _banners != null ? _banners.Count : 100;

        /// <summary>
        /// The width is set on every bind because holders are recycled and the layout's own width
        /// would otherwise apply.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            BannerViewHolder bannerHolder = (BannerViewHolder)holder;
            bannerHolder.ContainerCard.LayoutParameters.Width = _bannerWidth;

            if (_banners != null)
            {
                bannerHolder.ContentLayout.Visibility = ViewStates.Visible;
                bannerHolder.PlaceholderLayout.Visibility = ViewStates.Gone;

                string imagePath = null;
                // is_phone picks the mobile image and anything else the tablet image. Below, the
                // separate is_tablet flag decides whether the subtitle is shown.
                if (_context.Resources.GetBoolean(Resource.Boolean.is_phone))
                {
                    imagePath = _banners[position].Image.Mobile;
                }
                else
                {
                    imagePath = _banners[position].Image.Tablet;
                }

                // If the image fails to load, the placeholder cover drawable is shown instead.
                var requestOptions = new RequestOptions().Error(_context.GetDrawable(Resource.Drawable.placeholder_cover));
                Glide.With(_context).Load(imagePath).Apply(requestOptions).Into(bannerHolder.CoverArt);

                bannerHolder.Title.Text = _banners[position].Title;
                if(_context.Resources.GetBoolean(Resource.Boolean.is_tablet))
                {
                    bannerHolder.SubTitle.Visibility = ViewStates.Gone;
                }
                else
                {
                    bannerHolder.SubTitle.Visibility = ViewStates.Visible;
                    bannerHolder.SubTitle.Text = _banners[position].SubTitle;
                }
                bannerHolder.Resume.Text = _banners[position].BannerButtonText;
            }
            else
            {
                bannerHolder.ContentLayout.Visibility = ViewStates.Gone;
                bannerHolder.PlaceholderLayout.Visibility = ViewStates.Visible;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new BannerViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.banner, parent, false), OnClick);
        }
    }
}
