using System;
using System.Collections.Generic;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// One page of an explore carousel: the two products that start at the page's index in the
    /// shared product list. A tap reports the product's index in that list, so the pager adapter
    /// routes it.
    /// </summary>
    public class ContentFragment : Fragment
    {
        private int _startIndex;
        private List<Product> _products;
        private Action<int, int, View> _clickListener;

        public void SetClickListener(Action<int, int, View> clickListener)
        {
            _clickListener = clickListener;
        }

        public void SetDataSource(int startIndex, List<Product> products)
        {
            _startIndex = startIndex;
            _products = products;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_content, container, false);
            BindCard(view, 0, Resource.Id.cardview_first, Resource.Id.img_first, Resource.Id.txt_first_title, Resource.Id.txt_first_description);
            BindCard(view, 1, Resource.Id.cardview_second, Resource.Id.img_second, Resource.Id.txt_second_title, Resource.Id.txt_second_description);
            return view;
        }

        /// <summary>
        /// The last page of an odd list has one product; its second card stays invisible so the
        /// first keeps its width.
        /// </summary>
        private void BindCard(View view, int offset, int cardId, int imageId, int titleId, int descriptionId)
        {
            CardView card = view.FindViewById<CardView>(cardId);
            int position = _startIndex + offset;
            if (_products == null || position >= _products.Count)
            {
                card.Visibility = ViewStates.Invisible;
                return;
            }
            Product product = _products[position];
            ImageView image = view.FindViewById<ImageView>(imageId);
            // Two cards share a page that is 90% of the screen wide.
            int imageSize = (int)(Resources.DisplayMetrics.WidthPixels * 0.45);
            var placeholder = Context.GetDrawable(Resource.Drawable.image_placeholder);
            var options = new RequestOptions().Error(placeholder).Placeholder(placeholder).Fallback(placeholder).CenterCrop();
            Glide.With(Context).Load(CommonUtils.GetInstance().GetImageUrl(imageSize, imageSize, product.PreviewPath, -1)).Apply(options).Into(image);
            view.FindViewById<TextView>(titleId).Text = product.Name;
            view.FindViewById<TextView>(descriptionId).Text = Html.FromHtml(product.Description, FromHtmlOptions.ModeCompact).ToString();

            // As on the showcase cards: the card opens the product when logged in and its details
            // otherwise; the image always opens details.
            card.Click += (sender, e) => _clickListener?.Invoke(position, App.isLoggedIn ? 1 : 2, image);
            image.Click += (sender, e) => _clickListener?.Invoke(position, 2, image);
        }
    }
}
