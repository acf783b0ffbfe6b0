/*
 * Builds a single banner page. NewInstance stores the banner and the tap listener, and
 * OnCreateView fills in the banner layout. At tap time, the button reads the page index from the
 * pager that holds this fragment.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// One banner of the explore header pager: image, title, subtitle and the banner button. The
    /// button reports type 6 with the pager's current page, which the adapter turns back into
    /// the banner.
    /// </summary>
    public class ExploreHeaderFragment : Fragment
    {
        private Banner _banner;
        private Action<int, int, View> _clickListener;
        /// <summary>
        /// Set in OnCreateView; it stays null when the container is not a ViewPager.
        /// </summary>
        private ViewPager _pager;

        /// <summary>
        /// The banner and listener are kept only in fields, so an instance created any other way
        /// has a null banner and shows only the empty layout.
        /// </summary>
        public static ExploreHeaderFragment NewInstance(Banner banner, Action<int, int, View> clickListener)
        {
            ExploreHeaderFragment fragment = new ExploreHeaderFragment();
            fragment._banner = banner;
            fragment._clickListener = clickListener;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _pager = container as ViewPager;
            View view = inflater.Inflate(Resource.Layout.banner, container, false);
            view.FindViewById(Resource.Id.banner_placeholder).Visibility = ViewStates.Gone;
            // With no banner, the view keeps its layout text and the button has no tap handler.
            if (_banner == null)
            {
                return view;
            }
            // Phones get the mobile image, tablets the tablet one.
            string imagePath = _banner.Image == null ? null : Resources.GetBoolean(Resource.Boolean.is_phone) ? _banner.Image.Mobile : _banner.Image.Tablet;
            var requestOptions = new RequestOptions().Error(Context.GetDrawable(Resource.Drawable.placeholder_cover));
            Glide.With(Context).Load(imagePath).Apply(requestOptions).Into(view.FindViewById<ImageView>(Resource.Id.cover_art));
            view.FindViewById<TextView>(Resource.Id.title).Text = _banner.Title;
            view.FindViewById<TextView>(Resource.Id.description).Text = _banner.SubTitle;
            Button button = view.FindViewById<Button>(Resource.Id.resume);
            button.Text = _banner.BannerButtonText;
            // The page is read when the tap happens, so a tap on the third banner reports 2.
            button.Click += (sender, e) => _clickListener?.Invoke(_pager == null ? 0 : _pager.CurrentItem, 6, button);
            return view;
        }
    }
}
