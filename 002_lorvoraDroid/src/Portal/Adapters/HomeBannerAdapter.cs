/*
 * Feeds a RecyclerView with banner cards. Each holder is inflated from the banner layout. Binding
 * sets every card to the width given to the constructor, loads the banner image with Glide, and
 * fills the title, an optional subtitle and the button text from the banner at that position. The
 * field holds the caller's list itself, so the item count is whatever that list holds at the
 * moment.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Portal.ViewHolders;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using System;
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;

namespace lorvora.Droid.Portal.Adapters
{
    public class HomeBannerAdapter : RecyclerView.Adapter
    {
        private Context _context;

        private List<Banner> _banners;
        private IShelfItemClickListener _clickEventHandler;
        /// <summary>
        /// Width in pixels written into each card's layout params on bind, so all banners share one
        /// width whatever the layout file declares.
        /// </summary>
        private int _bannerWidth;

        public HomeBannerAdapter(Context context,List<Banner> banners,IShelfItemClickListener clickListener,int bannerWidth)
        {
            _context = context;
            _banners = banners;
            _clickEventHandler = clickListener;
            _bannerWidth = bannerWidth;
        }

        void OnClick(int pos,int viewType)
        {
        }

        public override int ItemCount => _banners.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            BannerViewHolder viewHolder = (BannerViewHolder)holder;
            // The holder's existing LayoutParameters object is changed in place rather than
            // replaced, so any other values it carries are kept.
            viewHolder.ContainerCard.LayoutParameters.Width = _bannerWidth;

            string imageUrl = null;
            if (_context.Resources.GetBoolean(Resource.Boolean.valueTablet))
            {
                imageUrl = _banners[position].Image.Mobile;
            }
            else
            {
                 imageUrl = _banners[position].Image.Tablet;
            }

            // Only an error drawable is configured here: it replaces the image when the load
            // fails, and no placeholder is shown while loading.
            var options = new RequestOptions();
            options.Error(_context.GetDrawable(Resource.Drawable.loadimage));
            Glide.With(_context).Load(imageUrl).Apply(options).Into(viewHolder.CoverArt);

            viewHolder.Title.Text = _banners[position].Title;
            if (_context.Resources.GetBoolean(Resource.Boolean.valueSubTitleVisibility))
            {
                viewHolder.SubTitle.Visibility = ViewStates.Gone;

            }
            else
            {
                viewHolder.SubTitle.Visibility = ViewStates.Visible;
                viewHolder.SubTitle.Text = _banners[position].SubTitle;
            }
            viewHolder.Resume.Text = _banners[position].BannerButtonText;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent,int viewType)
        {
            // Inflates with attachToRoot false so the RecyclerView attaches the view itself; the
            // holder gets OnClick as its callback.
            return new BannerViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_banners_view,parent,false),OnClick);
        }
    }
}
