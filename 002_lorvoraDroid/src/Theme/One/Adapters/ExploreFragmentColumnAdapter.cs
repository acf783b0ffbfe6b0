/*
 * Fills one horizontal shelf with product cards and, for entries whose ProductType is "view_all",
 * a "view all" card. Full binds set the card width, cover image, title, progress, upcoming banner,
 * attempt counter and action button. A numeric payload of 1 or 2 refreshes only the button,
 * attempts and progress. Clicks from both holder types go through OnClick, which picks the click
 * type before calling the shelf listener. DeleteItem and InsertItems edit the product list in
 * place and notify the list, so it animates the changes.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using lorvora.Droid.Portal.ViewHolders;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;


namespace lorvora.Droid.Theme.One.Adapters
{
    public class ExploreFragmentColumnAdapter : RecyclerView.Adapter
    {

        /// <summary>
        /// Holder for the "view all" card. A tap reports click type 3 with the card view, which
        /// OnClick turns into a ParentId lookup.
        /// </summary>
        public class ExploreViewall : RecyclerView.ViewHolder
        {
            public CardView ContainerCard { get; set; }

            public ExploreViewall(View itemView, Action<int, int, View> listener) : base(itemView)
            {
                ContainerCard = (itemView.FindViewById(Resource.Id.card_holder) as CardView);
                ContainerCard.Click += (sender, e) => listener(LayoutPosition, 3, ContainerCard);
            }
        }

        Context _context;
        List<Product> _products;
        IShelfItemClickListener _clickEventHandler;
        int _shelfItemWidth;

        /// <summary>
        /// View type values returned by GetItemViewType and switched on in OnCreateViewHolder and
        /// OnBindViewHolder.
        /// </summary>
        const int VIEWALLCARD = 0;
        const int SHELFITEMCARD = 1;

        public ExploreFragmentColumnAdapter(Context context, List<Product> products, IShelfItemClickListener listener, int shelfItemWidth)
        {
            _context = context;
            _clickEventHandler = listener;
            _products = products;
            _shelfItemWidth = shelfItemWidth;
            // Stable ids let the list keep track of the same item across inserts and removals.
            // GetItemId supplies them from ParentId or ProductId.
            HasStableIds = true;
        }

        /// <summary>
        /// Checks run in order: type 3 sends ParentId; type 2 or a product the details check
        /// accepts sends type 2; a product whose BusinessModel is "free" sends type 1; otherwise
        /// the given type passes through. For example, a free product the details check rejects,
        /// clicked as type 0, is reported as type 1.
        /// </summary>
        void OnClick(int pos, int viewType, View view = null)
        {
            if (_clickEventHandler != null)
            {
                if (viewType == 3)
                {
                    _clickEventHandler.OnShelfItemClicked((object)_products[pos].ParentId, 3, null);
                    return;
                }

                if (viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_products[pos], true)){
                    _clickEventHandler.OnShelfItemClicked((object)_products[pos], 2, view);
                    return;
                }

                if (_products[pos].Meta != null && _products[pos].Meta.BusinessModel != null && _products[pos].Meta.BusinessModel == "free")
                {
                    _clickEventHandler.OnShelfItemClicked((object)_products[pos], 1, view);
                    return;
                }

                _clickEventHandler.OnShelfItemClicked((object)_products[pos], viewType, view);   
            }
        }


        /// <summary>
        /// "view_all" entries take their parent's id and all others their own ProductId. Ids stay
        /// unique only while the two kinds of id don't overlap.
        /// </summary>
        public override long GetItemId(int position)
        {
            if (string.Equals(_products[position].ProductType, "view_all"))
                return (long)_products[position].ParentId;
            else
                return (long)_products[position].ProductId;

        }

        public override int GetItemViewType(int position)
        {
            if (string.Equals(_products[position].ProductType, "view_all"))
                return VIEWALLCARD;
            else
                return SHELFITEMCARD;
        }

        public override int ItemCount => _products != null ? _products.Count : 0;

        /// <summary>
        /// A payload must be the string form of an integer, because int.Parse throws on anything
        /// else. Only 1 and 2 cause a partial refresh; other numbers change nothing. With no
        /// payload, the full bind runs.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position, IList<Java.Lang.Object> payloads)
        {

            if (payloads.Count > 0)
            {
                ProductCellHolder columnViewHolder = (ProductCellHolder)holder;

                if (int.Parse(payloads[0].ToString()) == 1 || int.Parse(payloads[0].ToString()) == 2)
                {
                    Utils.GetButtonStatus(_products[position], _context, columnViewHolder.Read, true, true);
                    // In B2C mode, any button text other than "Details" is replaced with the text
                    // for products with no assignment.
                    if(columnViewHolder.Read.Text != "Details" && CommonUtils.GetInstance().IsB2C())
                    {
                        columnViewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_products[position]);
                    }
                    HandleAttemptLimit(columnViewHolder, position);
                    columnViewHolder.Completion.Progress = CommonUtils.GetInstance().GetReadPercentage(_products[position]);
                }
            }
            else
            {
                OnBindViewHolder(holder, position);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case VIEWALLCARD:
                    ExploreViewall vholder = (ExploreViewall)holder;
                    vholder.ContainerCard.LayoutParameters.Width = _shelfItemWidth;
                    break;
                case SHELFITEMCARD:
                    ProductCellHolder columnViewHolder = (ProductCellHolder)holder;

                    columnViewHolder.ContainerCard.LayoutParameters.Width = _shelfItemWidth;
                    // The image height is 1.61 times the card width, times 0.6. For a width of 300
                    // this gives 289, and the Glide override below asks for 200 by 192, two thirds
                    // of each.
                    int imageHeight = (int)(_shelfItemWidth * 1.61f * 0.6);
                    string productImage = CommonUtils.GetInstance().GetImageUrl(_shelfItemWidth, imageHeight, _products[position].PreviewPath, -1);

                    // A DownloadStatus of 3 is the only value that shows the download label.
                    if (_products[position].DownloadStatus != 3)
                    {
                        columnViewHolder.DownloadText.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        columnViewHolder.DownloadText.Visibility = ViewStates.Visible;
                    }

                    Drawable placeholder = _context.GetDrawable(Resource.Drawable.placeholder_cover);

                    var requestOptions = new RequestOptions().Error(placeholder).Placeholder(placeholder).Override(((_shelfItemWidth * 2) / 3), ((imageHeight * 2) / 3)).Fallback(placeholder);
                    Glide.With(_context).Load(productImage).Apply(requestOptions).Into(columnViewHolder.CoverArt);
                    columnViewHolder.ItemType.SetImageResource(Resource.Drawable.ic_play_button);
                    columnViewHolder.Title.Text = _products[position].Name;

                    columnViewHolder.Completion.Progress = CommonUtils.GetInstance().GetReadPercentage(_products[position]);

                    DateTimeOffset date2 = DateTimeOffset.Now;
                    // The banner shows only while AvailableAt is later than the current time.
                    if (DateTimeOffset.Compare(_products[position].AvailableAt, date2) > 0)
                    {
                        columnViewHolder.Banner.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        columnViewHolder.Banner.Visibility = ViewStates.Gone;
                    }
                    HandleAttemptLimit(columnViewHolder, position);
                    Utils.GetButtonStatus(_products[position], _context, columnViewHolder.Read, true, true);
                    if (columnViewHolder.Read.Text != "Details" && CommonUtils.GetInstance().IsB2C())
                    {
                        columnViewHolder.Read.Text = CommonUtils.GetInstance().GetButtonStatusForNoAssignment(_products[position]);
                    }
                    break;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            switch (viewType)
            {
                case VIEWALLCARD:
                    holder = new ExploreViewall(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.explore_viewall_shelfitem, parent, false), OnClick);
                    break;
                case SHELFITEMCARD:
                    holder = new ProductCellHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.explore_shelf_item, parent, false), OnClick);
                    break;
            }

            return holder;
        }

        /// <summary>
        /// The attempt views are hidden when the details check accepts the product, when no user is
        /// logged in, or when the product is free. Otherwise they show the last attempt over the
        /// limit from the relevant assignment, with 0 shown as 1. LastAttempt 0 with limit 3 shows
        /// "1/3" in black. 3 of 3 turns red, but a limit of 0 never does.
        /// </summary>
        private void HandleAttemptLimit(ProductCellHolder columnViewHolder, int position)
        {
            if(CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_products[position], false) || !ZalnoFen.App.isLoggedIn || (_products[position].Meta != null && _products[position].Meta.BusinessModel != null && _products[position].Meta.BusinessModel == "free"))
            {
                columnViewHolder.AttemptText.Visibility = ViewStates.Gone;
                columnViewHolder.Attempt.Visibility = ViewStates.Gone;
                return;
            }
            else
            {
                columnViewHolder.AttemptText.Visibility = ViewStates.Visible;
                columnViewHolder.Attempt.Visibility = ViewStates.Visible;
            }
            Assignment assignment = ZalnoFen.Helper.AssignmentHelper.GetRelevantAssignment(_products[position]);
            int lastAttemtp = assignment.LastAttempt;
            if(lastAttemtp == 0)
            {
                lastAttemtp = 1;
            }
            columnViewHolder.Attempt.Text = lastAttemtp + "/" + assignment.AttemptLimit;

            if (assignment.LastAttempt == assignment.AttemptLimit && assignment.AttemptLimit != 0)
            {
                columnViewHolder.Attempt.SetTextColor(Color.Red);
            }
            else
            {
                columnViewHolder.Attempt.SetTextColor(Color.Black);
            }
        }

        /// <summary>
        /// The index must be valid in the current list. The item is removed before the notify, so
        /// the list sees the new count.
        /// </summary>
        public void DeleteItem(int index)
        {
            _products.RemoveAt(index);
            NotifyItemRemoved(index);
        }

        /// <summary>
        /// Each index is a position in the new product list, and that element is inserted at the
        /// same position here. Inserting in ascending order makes each product land where the new
        /// list has it.
        /// </summary>
        public void InsertItems(List<Product> products, List<int> indexes)
        {
            foreach(int index in indexes)
            {
                _products.Insert(index, products[index]);
                NotifyItemInserted(index);
            }
        }
    }
}
