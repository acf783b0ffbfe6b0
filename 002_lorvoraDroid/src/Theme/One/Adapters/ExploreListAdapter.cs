/*
 * Shows an explore list in which each category from a category-to-products map takes two rows: a
 * header row with the category name, then a row holding a two-column grid of that category's
 * products. ExploreListAdapter halves each row position to find its category and creates an
 * ExploreHeaderHolder or an ExploreListHolder by view type. Each time an ExploreListHolder is
 * bound, it builds an ExploreListCategoryAdapter whose ExploreGridViewHolder cells show one
 * product each. Taps travel upward as (position, type) callbacks: header taps report the category
 * with type 3, and cell taps are rerouted in ExploreListCategoryAdapter.OnClick before they reach
 * the shared IShelfItemClickListener. Holder constructors and the BindData and UpdateItem methods
 * catch any exception and only print its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using lorvora.Droid.Helpers;
using ZalnoFen;

using ZalnoFen.Model.Home;
using Newtonsoft.Json;
using AndroidX.Fragment.App;
using ZalnoFen;
using AndroidX.ViewPager.Widget;
using lorvora.Droid.Theme.Two.Fragments;
using lorvora.Droid.Theme.One.Fragments;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class ExploreListAdapter : RecyclerView.Adapter
    {
        Android.Content.Context _context;
        IShelfItemClickListener _clickListener;
        /// <summary>
        /// Categories are found by index in Keys.ToList(), which is rebuilt on every call, so the
        /// row mapping relies on the dictionary's key order staying the same while the list is
        /// shown.
        /// </summary>
        Dictionary<Category,List<Product>> _categoryProductMap;
        public static int ITEM_HEADER = 0;
        public static int ITEM_TYPE_CATEGORIES = 1;
        private View view;

        public ExploreListAdapter(Android.Content.Context context, Dictionary<Category,List<Product>> categoryProductMap, IShelfItemClickListener clickListener)
        {
            _context = context;
            _clickListener = clickListener;
            _categoryProductMap = categoryProductMap;
        }

        /// <summary>
        /// Header taps arrive with an even layout position, and halving it gives the category
        /// index, e.g. position 4 gives category 2. That category is passed on with the caller's
        /// type (3 from ExploreHeaderHolder) and a null view.
        /// </summary>
        private void OnClick(int pos, int viewType)
        {
            if (_clickListener != null)
                _clickListener.OnShelfItemClicked(_categoryProductMap.Keys.ToList()[pos/2], viewType,null);
        }

        public override long GetItemId(int position)
        {
            // Header rows get an id made by writing CategoryId and ParentId side by side as text
            // and parsing the result, e.g. CategoryId 12 and ParentId 3 give 123. The grid row for
            // the same category returns the plain CategoryId, 12.
            if(position%2 == 0)
            {
                return int.Parse(_categoryProductMap.Keys.ToList()[position / 2].CategoryId.ToString()+ _categoryProductMap.Keys.ToList()[position / 2].ParentId.ToString());
            }
            return _categoryProductMap.Keys.ToList()[position / 2].CategoryId;
        }
        /// <summary>
        /// Two rows per category: e.g. 3 categories give 6 rows, positions 0 to 5, and position 5
        /// is the grid of category 2. A null map gives an empty list.
        /// </summary>
        public override int ItemCount => _categoryProductMap != null ? _categoryProductMap.Count * 2 : 0;

        /// <summary>
        /// Only parity decides the type, which keeps it in step with ItemCount's
        /// two-rows-per-category layout.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position%2==0)
            {
                return ITEM_HEADER;  
            }
            return ITEM_TYPE_CATEGORIES;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                int itemType = GetItemViewType(position);
                if (itemType == ITEM_HEADER)
                {
                    // Reads the holder's AdapterPosition rather than the position argument, and
                    // halves it the same way to find the category.
                    string categoryName  = _categoryProductMap.Keys.ToList()[holder.AdapterPosition/2].Name;
                    ((ExploreHeaderHolder)holder).txtExploreListName.Text = categoryName;
                }
                else if (itemType == ITEM_TYPE_CATEGORIES)
                {
                    // The grid row binds the product list stored under this category key.
                    Category parentCategory = _categoryProductMap.Keys.ToList()[holder.AdapterPosition / 2];
                    ((ExploreListHolder)holder).BindData(_categoryProductMap[parentCategory], _clickListener);
                }
               
            }
            catch (Exception ex)
            {
                // Failures such as a holder of the wrong type or an index out of range are only
                // printed, and the row keeps whatever it showed before.
                Console.WriteLine(ex.Message);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ITEM_HEADER)
            {
                // The view field keeps only the most recently inflated view; each call overwrites
                // it.
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.explore_header_item, parent, false);
                return new ExploreHeaderHolder(view, OnClick);
            }
            if (viewType == ITEM_TYPE_CATEGORIES)
            {
                view = LayoutInflater.FromContext(parent.Context).Inflate(Resource.Layout.explore_list_item, parent, false);
                return new ExploreListHolder(view, _context);
            }
            // Any view type other than the two known ones gets a null holder.
            return null;
        }
    }

    public class ExploreHeaderHolder : RecyclerView.ViewHolder
    {

        private View view;

        public TextView txtExploreListName { get; set; }
        public ExploreHeaderHolder(View view, Action<int, int> listener) : base(view)
        {
            try
            {
                this.view = view;
                txtExploreListName = view.FindViewById<TextView>(Resource.Id.txtExploreListName);

                // LayoutPosition is read when the tap happens, so a recycled header reports the
                // row it now shows, and the adapter halves it to get the category.
                txtExploreListName.Click += (sender, e) => listener(LayoutPosition, 3);
            }
            catch (Exception ex)
            {
                // If the text view lookup throws, the message is printed and no click handler is
                // attached.
                Console.WriteLine(ex.Message);
            }
        }
    }
    public class ExploreListHolder : RecyclerView.ViewHolder
    {
        Android.Content.Context _context;
        List<Product> _lstProduct;
        public Fragment _fragExplore;
        public RecyclerView rcvCategory { get; set; }

        private ExploreListCategoryAdapter exploreListCategoryAdapter;

        public ExploreListHolder(View itemView, Android.Content.Context context) : base(itemView)
        {
            try
            {
                _context = context;
                rcvCategory = itemView.FindViewById<RecyclerView>(Resource.Id.rcvCategory);
                // Two columns filled row by row, e.g. five products make three grid rows, with the
                // last row holding one cell.
                GridLayoutManager layoutManager = new GridLayoutManager(_context, 2);
                layoutManager.Orientation = GridLayoutManager.Vertical;
                rcvCategory.SetLayoutManager(layoutManager);
                rcvCategory.SetItemAnimator(new AndroidX.RecyclerView.Widget.DefaultItemAnimator());
                _lstProduct = new List<Product>();                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void BindData(List<Product> lstProduct, IShelfItemClickListener _clickListener)
        {
            try
            {
                // Each bind creates a new ExploreListCategoryAdapter over the given list and swaps
                // it in, so a recycled holder drops the previous category's adapter. The new
                // adapter holds the same list reference that was passed in.
                _lstProduct = lstProduct;
                exploreListCategoryAdapter = new ExploreListCategoryAdapter(_context, _lstProduct, _clickListener);
                rcvCategory.SetAdapter(exploreListCategoryAdapter);
           }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public class ExploreListCategoryAdapter : RecyclerView.Adapter
    {
        Android.Content.Context _context;
        IShelfItemClickListener _clickEventHandler;
        List<Product> _lstProduct;
  
        public ExploreListCategoryAdapter(Android.Content.Context context, List<Product> lstProduct , IShelfItemClickListener listener)
        {
            _context = context;
            _clickEventHandler = listener;
            _lstProduct = lstProduct;
        }
        /// <summary>
        /// The pos argument indexes _lstProduct, so it must be a cell position within this
        /// category's list.
        /// </summary>
        private void OnClick(int pos, int viewType, View view = null)
        {            
            if (_clickEventHandler != null)
            {
                // Type 3 reports the product's ParentId instead of the product, with no view.
                if (viewType == 3)
                {
                    _clickEventHandler.OnShelfItemClicked(_lstProduct[pos].ParentId, 3, null);
                    return;
                }
                // Type 2 stays 2; any other type becomes 2 when
                // OpenDetailsOrHideViewForItem(product, true) returns true, and is otherwise
                // passed on unchanged. E.g. the start button sends 1 for a logged-in user, which
                // turns into 2 if that check is true and stays 1 if not.
                if(viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_lstProduct[pos], true))
                {
                    _clickEventHandler.OnShelfItemClicked(_lstProduct[pos], 2, view);
                }
                else
                {
                    _clickEventHandler.OnShelfItemClicked(_lstProduct[pos], viewType, view);
                }
               
            }
        }

        public override int ItemCount
        {
            get
            {
                // The count is read straight from the list, so the list given to the constructor
                // or UpdateItem must not be null.
                return _lstProduct.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((ExploreGridViewHolder)holder).BindData(_lstProduct[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {          
            // There is one cell type, and every holder gets this adapter's OnClick as its
            // callback.
            return new ExploreGridViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_explore, parent, false), _context, OnClick);                      
        }
        /// <summary>
        /// Replaces the context and the list, then redraws every cell; holders already created keep
        /// the context they were built with.
        /// </summary>
        public void UpdateItem(Android.App.Activity _activity, List<Product> lstProduct)
        {
            try
            {
                _context = _activity;
                _lstProduct = lstProduct;
                NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    public class ExploreGridViewHolder : RecyclerView.ViewHolder
    {
        private View view;
        Android.Content.Context _context;
        /// <summary>
        /// The product most recently bound, read by BindData's visibility and attempt checks.
        /// </summary>
        Product Item;

        public CardView crvExploreList { get; set; }
        public RelativeLayout rltExploreList { get; set; }
        public RadiusImageView imgExploreList { get; set; }
        public TextView txtExploreTitle { get; set; }
        public TextView txtExploreValue { get; set; }
        public TextView txtExploreAttemptTitle { get; set; }
        public TextView txtExploreAttemptValue { get; set; }
        public View vwExplore { get; set; }
        public Button btnStart { get; set; }

        public ExploreGridViewHolder(View view, Android.Content.Context context, Action<int, int, View> listener) : base(view)
        {
            try
            {
                this.view = view;
                _context = context;
                crvExploreList = view.FindViewById<CardView>(Resource.Id.crvExploreList);
                rltExploreList = view.FindViewById<RelativeLayout>(Resource.Id.rltExploreList);
                imgExploreList = view.FindViewById<RadiusImageView>(Resource.Id.imgExploreList);
                txtExploreTitle = view.FindViewById<TextView>(Resource.Id.txtExploreTitle);
                txtExploreValue = view.FindViewById<TextView>(Resource.Id.txtExploreValue);

                txtExploreAttemptTitle = view.FindViewById<TextView>(Resource.Id.txtExploreAttemptTitle);
                txtExploreAttemptValue = view.FindViewById<TextView>(Resource.Id.txtExploreAttemptValue);

                vwExplore = view.FindViewById<View>(Resource.Id.vwExplore);
                btnStart = view.FindViewById<Button>(Resource.Id.btnExploreStart);
                // Login state is checked at tap time: logged-in users send type 1 and others type
                // 2, both with rltExploreList as the view.
                btnStart.Click +=(sender, e) => listener(LayoutPosition, App.isLoggedIn ? 1 : 2, rltExploreList);
                // A tap anywhere on the cell layout always sends type 2.
                rltExploreList.Click += (sender, e) => listener(LayoutPosition, 2, rltExploreList);

                // All four image corners get the same radius of 25.
                imgExploreList.RadiusTopLeft = 25;
                imgExploreList.RadiusBottomLeft = 25;
                imgExploreList.RadiusBottomRight = 25;
                imgExploreList.RadiusTopRight = 25;

                btnStart.Click -= TxtStart_Click;
                btnStart.Click += TxtStart_Click;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void TxtStart_Click(object sender, EventArgs e)
        {
           
        }

        public void BindData(Product product)
        {
            try
            {
                Item = product;                
                // Asks CommonUtils for a 45 by 45 variant of the product's preview image URL.
                string url = CommonUtils.GetInstance().GetImageUrl(45, 45, Item.PreviewPath);
                // One default drawable serves as the loading placeholder, the error image and the
                // fallback Glide shows for a null URL.
                var placeHolder = _context.GetDrawable(Resource.Drawable.course_image_default);
                Com.Bumptech.Glide.Request.RequestOptions options = new Com.Bumptech.Glide.Request.RequestOptions();
                options.Error(placeHolder);
                options.Placeholder(placeHolder);
                options.Fallback(placeHolder);
                Com.Bumptech.Glide.Glide.With(_context).Load(url).Apply(options).Into(imgExploreList);

                txtExploreTitle.Text = Item.Name;
                txtExploreValue.Text =CommonUtils.GetInstance().FetchAuthorsname(product.Contributors);

                // When the check returns true, both attempt labels become Invisible rather than
                // Gone, so the cell keeps its height and stays level with its neighbour in the
                // grid.
                if (CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(Item, false))
                {
                    txtExploreAttemptTitle.Visibility = ViewStates.Invisible;
                    txtExploreAttemptValue.Visibility =  ViewStates.Invisible;
                }
                else
                {
                    txtExploreAttemptTitle.Visibility = ViewStates.Visible;
                    txtExploreAttemptValue.Visibility = ViewStates.Visible;
                    var assignment = ZalnoFen.Helper.AssignmentHelper.GetRelevantAssignment(product);
                    if (assignment != null)
                    {
                        // A LastAttempt of 0 is displayed as 1, e.g. LastAttempt 0 with
                        // AttemptLimit 3 shows "1/3".
                        int attemptCount = assignment.LastAttempt;
                        if (attemptCount == 0)
                        {
                            attemptCount = 1;
                        }
                        txtExploreAttemptTitle.Text = _context.Resources.GetString(Resource.String.attempted);
                        txtExploreAttemptValue.Text = attemptCount + "/" + assignment.AttemptLimit;
                        // The value turns red only when LastAttempt equals a non-zero limit, e.g.
                        // 3/3 is red and 0/0 stays black. Every branch sets a colour because a
                        // recycled cell would otherwise keep the last one applied.
                        if (assignment.LastAttempt == assignment.AttemptLimit && assignment.AttemptLimit != 0)
                        {
                            txtExploreAttemptValue.SetTextColor(Android.Graphics.Color.Red);
                        }
                        else
                        {
                            txtExploreAttemptValue.SetTextColor(Android.Graphics.Color.Black);
                        }

                    }
                    else
                    {
                        // With no assignment, both labels are cleared but stay visible.
                        txtExploreAttemptTitle.Text = string.Empty;
                        txtExploreAttemptValue.Text = string.Empty;
                        txtExploreAttemptValue.SetTextColor(Android.Graphics.Color.Black);
                    }
                }

                //If Item details is open the Attempt message will be hide         

                Utils.GetButtonStatus(Item, _context, btnStart, false, false);                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
