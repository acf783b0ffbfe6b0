/*
 * Builds the home explore screen as a vertical list. Position 0 is a banner ViewPager, position 1
 * is a horizontal strip of category pages, and each later position is one showcase row. The
 * constructor drops showcases that have no stored items, found by querying DBService. Each
 * showcase row fetches its items again at bind time and passes them to a nested ShowcaseAdapter,
 * which loads images with Glide and turns tap kinds into listener calls.
 * B2CExploreCategoriesAdapter splits categories into pages of four, keyed by each page's start
 * index, and turns a (page, tile) tap back into a category that opens course details or a
 * subcategory screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.offline;
using ZalnoFen.Model.Home;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters.Explore;
using lorvora.Droid.Theme.One.Activity;
namespace lorvora.Droid.Portal.Adapters
{
    public class ExploreAdapter : RecyclerView.Adapter
	{
        public const int HOME_ITEM_BANNER = 0;
        public const int HOME_ITEM_EXPLORE = 1;
        public const int HOME_ITEM_SHOWCASE=2;

        Context _context;
        List<Showcase> showCaseList;
        List<Banner> _banners;
        IShelfItemClickListener _clickEventHandler;
        private readonly FragmentManager ChildFragmentManager;

        private List<Category> _categories;
        private int _bannerWidth;

        public ExploreAdapter(Context context, List<Showcase> showcase, List<Banner> _banners, IShelfItemClickListener clickListener,
                              FragmentManager childFragmentManager, List<Category> _categories)
        {
            _context = context;
            showCaseList = showcase;
            try
            {
                // The loop walks backwards so that Remove does not shift indices it has not
                // reached yet. For [A, B, C] where only B has no items: i=2 keeps C, i=1 removes
                // B, i=0 keeps A. The caller's list is changed in place. If a query throws, the
                // loop stops and the showcases not yet checked stay in the list.
                for (int i = showCaseList.Count - 1; i >= 0; i--)
                {
                    var sc = showCaseList[i];
                    if (DBService.GetDB().FetchShowcaseItems(sc.Id).Count <= 0)
                    {
                        showCaseList.Remove(sc);
                    }
                }
            }
            catch (Exception)
            {

            }
            this._banners = _banners;
            _clickEventHandler = clickListener;
            ChildFragmentManager = childFragmentManager;
            this._categories = _categories;
        }

        private void OnClick(int pos, int viewType)
        {

        }

        /// <summary>
        /// The 2 extra rows are the banner and the category strip, so showcase i sits at position i
        /// + 2. For example, 3 showcases give 5 rows, and position 4 binds showCaseList[2].
        /// </summary>
        public override int ItemCount => showCaseList.Count + 2;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                int viewType = holder.ItemViewType;

                switch (viewType)
                {
                    case HOME_ITEM_BANNER:
                        BannerPagerViewHolder bannerPagerHolder = (BannerPagerViewHolder)holder;

                        // A new pager adapter is created on every bind of the banner row. It uses
                        // the child fragment manager passed in by the hosting fragment.
                        ExploreHeaderAdapter mPagerAdapter = new ExploreHeaderAdapter(ChildFragmentManager, _banners,_clickEventHandler);
                        bannerPagerHolder.BannerPager.Adapter = mPagerAdapter;
                        break;
                    case HOME_ITEM_EXPLORE:
                        ExplorePagerViewHolder explorePagerHolder = (ExplorePagerViewHolder)holder;
                        List<int> _lstRow = new List<int>();
                        // _lstRow collects the start index of each page of four categories. For 10
                        // categories it holds [0, 4, 8], which gives three pages.
                        for (int i = 0; i < _categories.Count; i += 4)
                        {

                            _lstRow.Add(i);

                        }
                       
                        List<Category> _lstCategory = new List<Category>();
                        // This copies every category, in order, into a new list, so the nested
                        // adapter does not share _categories itself.
                        for (int i = 0; i < _categories.Count; i++)
                        {
                            var category = _categories[i];
                            
                            _lstCategory.Add(category);
                        }
                        var exploreAdapter = new B2CExploreCategoriesAdapter(_context, _lstRow, _lstCategory, _clickEventHandler);
                        explorePagerHolder.ExploreList.SetAdapter(exploreAdapter);
                        break;
                    case HOME_ITEM_SHOWCASE:
                        ShowcaseViewHolder showcaseViewHolder = (ShowcaseViewHolder)holder;
                        // position - 2 skips the two header rows so the index lands in
                        // showCaseList.
                        showcaseViewHolder.TxtShowcaseName.Text = showCaseList[position - 2].Name;
                        var items = DBService.GetDB().FetchShowcaseItems(showCaseList[position - 2].Id);
                        List<int> _showcaseItems = new List<int>();
                        for (int i = 0; i < items.Count; i += 2)
                        {

                            _showcaseItems.Add(i);

                        }
                        // If the items are gone by bind time, even though the constructor's filter
                        // kept this showcase, the whole row is collapsed with Gone.
                        if (items.Count > 0)
                        {
                            var showcaseAdapter = new ShowcaseAdapter(_context, items, _clickEventHandler);
                            showcaseViewHolder.ShocaseHorizontalList.SetAdapter(showcaseAdapter);
                        }
                        else
                        {
                            showcaseViewHolder.root.Visibility = ViewStates.Gone;
                        }

                        break;

                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// The view type comes from GetItemViewType. Any type other than banner or explore gets the
        /// showcase layout.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == HOME_ITEM_BANNER)
            {
                return new BannerPagerViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.banner_home_header,
                                                                             parent, false), OnClick);
            }
            else if (viewType == HOME_ITEM_EXPLORE)
            {
                return new ExplorePagerViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_explore,
                                                                              parent, false), OnClick);
            }
            else
            {
                return new ShowcaseViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listitem_showcase_course,
                                                                              parent, false), OnClick);
            }

        }

        public override int GetItemViewType(int position)
        {
            // Only the first two positions are fixed header rows. Every later position is a
            // showcase.
            if (position == 0)
            {
                return HOME_ITEM_BANNER;
            }
            else if (position == 1)
            {
                return HOME_ITEM_EXPLORE;
            }
            return HOME_ITEM_SHOWCASE;
        }
    }

    public class ShowcaseViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout root { get; set; }
        public TextView TxtShowcaseName { get; set; }
        public RecyclerView ShocaseHorizontalList { get; set; }
        public ShowcaseViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            root = (LinearLayout)itemView.FindViewById(Resource.Id.layout_group_showcase);
            TxtShowcaseName = (TextView)itemView.FindViewById(Resource.Id.txt_showcase_name);
            ShocaseHorizontalList = (RecyclerView)itemView.FindViewById(Resource.Id.list_showcase_course);
            // A GridLayoutManager with span 1 and horizontal orientation lays the items out in a
            // single scrolling row.
            ShocaseHorizontalList.SetLayoutManager(new GridLayoutManager(itemView.Context, 1, GridLayoutManager.Horizontal, false));
        }

    }

    public class BannerPagerViewHolder : RecyclerView.ViewHolder
    {
        public LinearLayout root { get; set; }
        public ViewPager BannerPager { get; set; }
        public BannerPagerViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            root = (LinearLayout)itemView.FindViewById(Resource.Id.layout_group_banner);
            BannerPager = (ViewPager)itemView.FindViewById(Resource.Id.pager_home_banner);
            // Turning off clip-to-padding with 20dp side padding lets the neighbouring pages draw
            // into the padding. PageMargin adds a further 20dp gap between pages.
            BannerPager.SetClipToPadding(false);
            BannerPager.SetPadding(Utils.DpToPixels(20),0,Utils.DpToPixels(20),0);
            BannerPager.PageMargin = Utils.DpToPixels(20);
        }


    }

    public class ExplorePagerViewHolder : RecyclerView.ViewHolder
    {
        public View viewExploreCategories { get; set; }
        public ViewPager ExplorePager { get; set; }

        public RecyclerView ExploreList { get; set; }
        public ExplorePagerViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            viewExploreCategories = itemView.FindViewById<View>(Resource.Id.layout_group_explore);
            ExploreList = (RecyclerView)itemView.FindViewById(Resource.Id.list_explore);
            // This uses the same single horizontal row layout as the showcase list, here holding
            // one category page per column.
            ExploreList.SetLayoutManager(new GridLayoutManager(itemView.Context, 1, GridLayoutManager.Horizontal, false));
        }

       

    }



    public class ShowcaseAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<Product> showcaseItems;
        IShelfItemClickListener _clickListener;
        private int _bannerWidth;

        RequestOptions options = new RequestOptions();

        int imageWidth;
        int image;
        int cardWidth;
        Drawable defaultDrawable;

        public ShowcaseAdapter(Context context, List<Product> showcaseItems, IShelfItemClickListener clickListener)
        {
            _context = context;
            this.showcaseItems = showcaseItems;
            _clickListener = clickListener;
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            // imageWidth is the screen width in dp, and image is half of it, used as both width
            // and height when building the image URL. For a 1080px screen at density 3: 360dp
            // wide, so image is 180. cardWidth is 42% of the pixel width: 1080 * 0.42 = 453.6,
            // truncated to 453.
            imageWidth = (int)(displayMetrics.WidthPixels / displayMetrics.Density);
            image = imageWidth / 2;
            cardWidth = (int)(displayMetrics.WidthPixels * 0.42);


        }

         /// <summary>
         /// Maps a tap to a listener call. Kind 3 sends the item's ParentId with no view. Kind 2
         /// sends the item as kind 2. For other kinds, the item is sent as kind 2 if
         /// OpenDetailsOrHideViewForItem returns true, and with its own kind otherwise. With no
         /// listener, nothing happens.
         /// </summary>
         void OnClick(int pos, int viewType,View view)
        {
            if (_clickListener != null)
            {
                if (viewType == 3)
                {
                    _clickListener.OnShelfItemClicked(showcaseItems[pos].ParentId, 3, null);
                }
                else if(viewType == 2)
                {
                    _clickListener.OnShelfItemClicked(showcaseItems[pos], 2, view);
                }
                else if (CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(showcaseItems[pos], true))
                {
                    _clickListener.OnShelfItemClicked(showcaseItems[pos], 2, view);
                }
                else
                {
                    _clickListener.OnShelfItemClicked(showcaseItems[pos], viewType, view);
                }
            }
        }

        public override int ItemCount => showcaseItems.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ShowcaseItemViewHolder clinicalViewHolder = (ShowcaseItemViewHolder)holder;
            Product item = showcaseItems[position];
            if (item != null)
            {
                // Invisible rather than Gone, so an item without a name keeps its slot in the row.
                clinicalViewHolder.cardViewClinical.Visibility = item.Name != null ? ViewStates.Visible : ViewStates.Invisible;
                string path = CommonUtils.GetInstance().GetImageUrl(image, image, item.PreviewPath, -1);
                // The shared options object is set up again on each bind. The same placeholder
                // drawable serves for loading, error and a null path.
                defaultDrawable = _context.GetDrawable(Resource.Drawable.image_placeholder);
                options.Error(defaultDrawable);
                options.Placeholder(defaultDrawable);
                options.Fallback(defaultDrawable);
                options.CenterCrop();
                Glide.With(_context).Load(path).Apply(options).Into(clinicalViewHolder.imgClinical);
                clinicalViewHolder.txtClinicalTitle.Text = item.Name;
                // FromHtml in compact mode parses the description's markup, and ToString keeps
                // only the plain text.
                clinicalViewHolder.txtClinicalDescription.Text = Html.FromHtml(item.Description, FromHtmlOptions.ModeCompact).ToString();
                // Every card is forced to the width computed in the constructor, whatever the
                // layout file says.
                clinicalViewHolder.cardViewClinical.LayoutParameters.Width = cardWidth;


            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ShowcaseItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.upcoming_listitem,
                                                                      parent, false), OnClick);
        }


        public class ShowcaseItemViewHolder : RecyclerView.ViewHolder
        {
            public CardView cardViewClinical;
            public ImageView imgClinical;
            public TextView txtClinicalTitle;
            public TextView txtClinicalCource;
            public TextView txtClinicalDescription;

            public ShowcaseItemViewHolder(View itemView, Action<int, int, View> listener) : base(itemView)
            {

                cardViewClinical = itemView.FindViewById<CardView>(Resource.Id.cardview_item);
                imgClinical = itemView.FindViewById<ImageView>(Resource.Id.img_upcoming);
                txtClinicalTitle = itemView.FindViewById<TextView>(Resource.Id.txt_upcoming_title);
                txtClinicalDescription = itemView.FindViewById<TextView>(Resource.Id.txt_upcoming_count);


                // The card reports kind 1 when App.isLoggedIn is true at tap time, and kind 2
                // otherwise. A tap on the image always reports kind 2. Both pass the image view to
                // the listener.
                cardViewClinical.Click += (sender, e) => listener(LayoutPosition, (App.isLoggedIn) ? 1 : 2,(View)imgClinical);

                imgClinical.Click += (sender, e) => listener(LayoutPosition, 2, (View)imgClinical);
            }

        }

    }


    class B2CExploreCategoriesAdapter : RecyclerView.Adapter
    {
        Context _context;
        List<Product> showcaseItems;
        IShelfItemClickListener _clickListener;
        private int _bannerWidth;
        RequestOptions options = new RequestOptions();

        int imageWidth;
        int image;
        int cardWidth;
        Drawable defaultDrawable;
        FragmentManager childFragmentManager;
        List<int> _lstRow;
        List<Category> _lstCategory;
        public B2CExploreCategoriesAdapter(Android.Content.Context _context, List<int> lstRow, List<Category> lstCategory, IShelfItemClickListener clickListener)
        {
            _lstRow = lstRow;
            _lstCategory = lstCategory;
            this._context = _context;
            _clickListener = clickListener;
            DisplayMetrics displayMetrics = _context.Resources.DisplayMetrics;
            
            // Each category page is set to 88% of the screen's pixel width. For example, 1080px
            // gives 950.
            cardWidth = (int)(displayMetrics.WidthPixels * 0.88);
        }
         /// <summary>
         /// pos is the page and itemPos is the tile from 0 to 3. The slice of four is rebuilt from
         /// the page's start index. For 10 categories, page 2 starts at 8 and holds 2 items, so a
         /// tile index past the slice throws out of range, which is caught and logged.
         /// </summary>
         void OnClick(int pos, int itemPos)
        {
            int _pos = _lstRow[pos];

            var items = _lstCategory.Skip(_pos).Take(4).ToList();
            try
            {
                var category = items[itemPos];
                openCategory(category);
                
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }

        }
        void openCategory(Category category)
        {
            // Category 2196 does not open a subcategory list. Instead it opens
            // CourseDetailsActivity for product 259079, but only if that product is found in the
            // local database. In both cases the method returns here.
            if (category.CategoryId == 2196)
            {

                Intent intent = new Intent(_context, typeof(CourseDetailsActivity));
                var course = DBService.GetDB().GetProduct(259079);
                if (course!=null)
                {
                    intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, 259079);
                    _context.StartActivity(intent);
                }
               
                return;
            }
            // Every other category opens SubCategoryActivity, with its name and id passed under
            // the "NAME" and "ID" keys.
            Intent categoryIntent = new Intent(_context, typeof(SubCategoryActivity));
            Android.OS.Bundle bundle = new Android.OS.Bundle();
            bundle.PutString("NAME", category.Name);
            bundle.PutInt("ID", category.CategoryId);
            categoryIntent.PutExtras(bundle);
            _context.StartActivity(categoryIntent);
        }
        /// <summary>
        /// One item per page of four. A null page list gives zero items.
        /// </summary>
        public override int ItemCount => _lstRow != null ? _lstRow.Count : 0;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            ExploreItemViewHolder exploreItemViewHolder = (ExploreItemViewHolder)holder;

            try
            {
                int _pos = _lstRow[position];

                // Last page may hold fewer than four; tiles beyond Count are hidden.
                var items = _lstCategory.Skip(_pos).Take(4).ToList();
                if (items != null)
                {
                    if (items.Count > 0)
                    {
                        // The first tile has no else branch. Every page has at least one item,
                        // because each start index is below the category count.
                        exploreItemViewHolder.txtIntroductionTitle.Text = items[0].Name != null ? items[0].Name : string.Empty;
                        exploreItemViewHolder.cardViewIntroduction.Visibility = items[0].Name != null ? ViewStates.Visible : ViewStates.Invisible;
                    }
                    if (items.Count > 1)
                    {
                        exploreItemViewHolder.cardViewQuality.Visibility = items[1].Name != null ? ViewStates.Visible : ViewStates.Invisible;
                        exploreItemViewHolder.txtQualityTitle.Text = items[1].Name != null ? items[1].Name : string.Empty;
                    }
                    else
                    {
                        exploreItemViewHolder.cardViewQuality.Visibility = ViewStates.Invisible;
                    }
                    if (items.Count > 2)
                    {
                        exploreItemViewHolder.cardViewSoftSkills.Visibility = items[2].Name != null ? ViewStates.Visible : ViewStates.Invisible;
                        exploreItemViewHolder.txtSoftSkillsTitle.Text = items[2].Name != null ? items[2].Name : string.Empty;
                    }
                    else
                    {
                        exploreItemViewHolder.cardViewSoftSkills.Visibility = ViewStates.Invisible;
                    }
                    if (items.Count > 3)
                    {
                        exploreItemViewHolder.cardViewSoftSkills2.Visibility = items[3].Name != null ? ViewStates.Visible : ViewStates.Invisible;
                        exploreItemViewHolder.txtSoftSkills2Title.Text = items[3].Name != null ? items[3].Name : string.Empty;
                    }
                    else
                    {
                        exploreItemViewHolder.cardViewSoftSkills2.Visibility = ViewStates.Invisible;
                    }

                    // The width is applied to the group that holds all four tiles, so the strip
                    // scrolls one page-sized group at a time.
                    exploreItemViewHolder.CategoryGroup.LayoutParameters.Width = cardWidth;


                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ExploreItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.b2c_explore_items,
                                                                      parent, false), OnClick);
        }


        public class ExploreItemViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout CategoryGroup;
            public CardView cardViewIntroduction;
            public CardView cardViewQuality;
            public CardView cardViewSoftSkills;
            public CardView cardViewSoftSkills2;
            public TextView txtIntroductionTitle;
            public TextView txtIntroductionDescription;

            public TextView txtQualityTitle;
            public TextView txtQualityDescription;

            public TextView txtSoftSkillsTitle;
            public TextView txtSoftSkillsDescription;
            public TextView txtSoftSkills2Title;
            public TextView txtSoftSkills2Description;


            public ExploreItemViewHolder(View view, Action<int, int> listener) : base(view)
            {
                CategoryGroup = view.FindViewById<LinearLayout>(Resource.Id.ll_category_group);
                cardViewIntroduction = view.FindViewById<CardView>(Resource.Id.cardview_introduction);
                txtIntroductionTitle = view.FindViewById<TextView>(Resource.Id.txt_introduction_title);

                cardViewQuality = view.FindViewById<CardView>(Resource.Id.cardview_quality);
                txtQualityTitle = view.FindViewById<TextView>(Resource.Id.txt_quality_title);

                cardViewSoftSkills = view.FindViewById<CardView>(Resource.Id.cardview_soft_skills);
                txtSoftSkillsTitle = view.FindViewById<TextView>(Resource.Id.txt_soft_skills_title);

                cardViewSoftSkills2 = view.FindViewById<CardView>(Resource.Id.cardview_soft_skills_2);
                txtSoftSkills2Title = view.FindViewById<TextView>(Resource.Id.txt_soft_skills_2_title);

                // Each card sends the page position together with its fixed tile index. OnClick
                // uses these to pick the category out of that page's slice.
                cardViewIntroduction.Click += (sender, e) => listener(LayoutPosition, 0);
                cardViewQuality.Click += (sender, e) => listener(LayoutPosition, 1);
                cardViewSoftSkills.Click += (sender, e) => listener(LayoutPosition, 2);
                cardViewSoftSkills2.Click += (sender, e) => listener(LayoutPosition, 3);
            }

        }



    }
}
