/*
 * Shows an explore screen made of horizontally paged sections: a banner header, site categories, a
 * main content shelf and two sub-content shelves. When the view is created, it starts a cloud
 * banner request, fills every section from the local database and attaches the banner adapter, and
 * it hides any section whose list is empty. While resumed, a local broadcast receiver forwards
 * category and product sync events, and these re-read the database and rebuild the affected
 * pagers. Banners can also be replaced straight from the cloud response, which is then written
 * back to the database. Taps on shelf items open a product gallery for a category, or an external
 * app or link for a banner.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using ZalnoFen.Theme.One.Commands;
using ZalnoFen.Theme.One.ViewModel;

using lorvora.Droid.Helpers;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters.Explore;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Receivers;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.One.Adapters;

using AndroidX.Core.Content;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.ViewPager.Widget;

using global::Android.Net;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// Fragment that owns the explore screen's pagers and the lists behind them. It is passed as
    /// `this` to the sync receiver and to the header, content and sub-content adapters, and its
    /// page-change methods do nothing.
    /// </summary>
    public class ExploreFragment
        : IPCBaseFragment,
            ISyncBroadcastReceived,
            ViewPager.IOnPageChangeListener
    {
        #region Fields

        /// <summary>
        /// Cached site categories currently rendered. It starts empty so the Count checks work
        /// before any database read, and FetchSiteCategoriesAndUpdateUI compares its size with the
        /// database list to decide whether to re-render.
        /// </summary>
        private List<Category> _categories = new List<Category>();

        private ViewPager pager;
        private ViewPager pagerExplore;
        private ViewPager pagerClinical;
        private ViewPager pagerSubContents;
        private ViewPager pagerSubContents2;
        private ImageView appBanner;
        private View viewExploreCategories;
        private View viewClinical;
        private View viewSubContent;
        private View viewSubContent2;

        private ExploreHeaderAdapter exploreheaderadapter;
        /// <summary>
        /// Banners shown in the header pager. They are first read from the database and later
        /// replaced by a cloud response whose banner count differs.
        /// </summary>
        private List<Banner> _banners;
        private bool isIXBELIX = false;
        /// <summary>
        /// Deserialization settings for banner JSON, built in FetchResourcesAndInitResources and
        /// used by BannerAPICallback.
        /// </summary>
        private JsonSerializerSettings _settingsJson;
        /// <summary>
        /// Incremented once for each call to APIResponseStatusCheck.
        /// </summary>
        private int _counter;
        private int _item_spacing;
        private int _categoryColumnCount;
        private bool _smallScreen;
        private SyncStatusReceiver _syncStatusReceiver;

        // Ensure that a receiver for observing sync statuses is registered only once.
        // Use this flag to handle all accounting to ensure registering and unregistering is done once when app is in resumed and paused states respectively.
        private bool _receiverRegistered = false;

        /// <summary>
        /// Product lists for the main shelf and the two sub-content shelves. They start empty, so
        /// FetchOfflineData hides a shelf whose list was never loaded.
        /// </summary>
        private List<Product> _lstProduct = new List<Product>();
        private List<Product> _lstSubContent = new List<Product>();
        private List<Product> _lstSubContent2 = new List<Product>();
        ExploreCategoriesAdapter exploreCategoriesAdapter;
        ContentAdapter contentAdapter;
        SubContentAdapter subContentAdapter;
        SubContentAdapter2 subContentAdapter2;

        #region UI Elements

        LinearLayout lnrExploreCategoriesSeeAll,lnrContentSeeAll,lnrSubContentSeeAll,lnrSubContentSeeAll2;
        TextView txtExploreCategories,txtExploreCategoriesSeeAll,txtContent, txtContentSeeAll, txtSubContent, txtSubContentSeeAll, txtSubContent2, txtSubContentSeeAll2;
        ImageView imgExploreCategoriesSeeAll,imgContentSeeAll, imgSubContentSeeAll, imgSubContentSeeAll2;

        #endregion

        private Dictionary<Category, List<Product>> _categoryProductMap;

        /// <summary>
        /// Holds whether the most recent status passed to APIResponseStatusCheck was SUCCESS.
        /// </summary>
        private bool _aggregatedStatus = true;
        List<subExploreCategories> _lstexplorecategories = new List<subExploreCategories>();

        #endregion
        #region Initialization

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This flag decides which sections FetchOfflineData loads and which heading
            // FetchContent shows.
            isIXBELIX = ZalnoFen.CommonUtils.GetInstance().isIXBELIX();

            if (_syncStatusReceiver == null)
            {
                // Created only when absent, before OnResume registers it with the local broadcast
                // manager.
                _syncStatusReceiver = new SyncStatusReceiver(this);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_explore, container, false);
        }

        /// <summary>
        /// Binds the views, styles the pagers, then loads data in a fixed order: cloud banners,
        /// offline data, resource values and the header adapter.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {

            // All steps share one try block, so an exception at any step skips every remaining
            // step and is only written to the console.
            try
            {
                base.OnViewCreated(view, savedInstanceState);
                pager = view.FindViewById<ViewPager>(Resource.Id.pager);
                pagerExplore = view.FindViewById<ViewPager>(Resource.Id.pagerExplore);
                pagerClinical = view.FindViewById<ViewPager>(Resource.Id.pagerClinical);
                pagerSubContents = view.FindViewById<ViewPager>(Resource.Id.pagerSubContents);
                pagerSubContents2 = view.FindViewById<ViewPager>(Resource.Id.pagerSubContents2);
                this.appBanner = view.FindViewById<ImageView>(Resource.Id.appBanner);
                this.viewExploreCategories = view.FindViewById<View>(Resource.Id.viewExploreCategories);
                this.viewClinical = view.FindViewById<View>(Resource.Id.viewClinical);
                this.viewSubContent = view.FindViewById<View>(Resource.Id.viewSubContent);
                this.viewSubContent2 = view.FindViewById<View>(Resource.Id.viewSubContent2);

                // Show all button
                lnrExploreCategoriesSeeAll = view.FindViewById<LinearLayout>(Resource.Id.lnrExploreCategoriesSeeAll);

                txtExploreCategories = view.FindViewById<TextView>(Resource.Id.txtExploreCategories);
                txtExploreCategoriesSeeAll = view.FindViewById<TextView>(Resource.Id.txtExploreCategoriesSeeAll);
                imgExploreCategoriesSeeAll = view.FindViewById<ImageView>(Resource.Id.imgExploreCategoriesSeeAll);
                lnrContentSeeAll = view.FindViewById<LinearLayout>(Resource.Id.lnrContentSeeAll);
                txtContent = view.FindViewById<TextView>(Resource.Id.txtContent);
                txtContentSeeAll = view.FindViewById<TextView>(Resource.Id.txtContentSeeAll);
                imgContentSeeAll = view.FindViewById<ImageView>(Resource.Id.imgContentSeeAll);
                lnrSubContentSeeAll = view.FindViewById<LinearLayout>(Resource.Id.lnrSubContentSeeAll);
                txtSubContent = view.FindViewById<TextView>(Resource.Id.txtSubContent);
                txtSubContentSeeAll = view.FindViewById<TextView>(Resource.Id.txtSubContentSeeAll);
                imgSubContentSeeAll = view.FindViewById<ImageView>(Resource.Id.imgSubContentSeeAll);
                lnrSubContentSeeAll2 = view.FindViewById<LinearLayout>(Resource.Id.lnrSubContentSeeAll2);
                txtSubContent2 = view.FindViewById<TextView>(Resource.Id.txtSubContent2);
                txtSubContentSeeAll2 = view.FindViewById<TextView>(Resource.Id.txtSubContentSeeAll2);
                imgSubContentSeeAll2 = view.FindViewById<ImageView>(Resource.Id.imgSubContentSeeAll2);
                // Tints each see-all arrow with the app's primary color.
                imgExploreCategoriesSeeAll.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));
                imgContentSeeAll.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));
                imgSubContentSeeAll.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));
                imgSubContentSeeAll2.SetColorFilter(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));

                // Turning off clip-to-padding and adding 20dp side padding with a 20dp page margin
                // lets neighbouring pages show at both edges. The same setup is repeated for all
                // five pagers.
                pager.SetClipToPadding(false);
                pager.SetPadding(Utils.DpToPixels(20), 0, Utils.DpToPixels(20), 0);
                pager.PageMargin = Utils.DpToPixels(20);
                pagerExplore.SetClipToPadding(false);
                pagerExplore.SetPadding(Utils.DpToPixels(20), 0, Utils.DpToPixels(20), 0);
                pagerExplore.PageMargin = Utils.DpToPixels(20);
                pagerClinical.SetClipToPadding(false);
                pagerClinical.SetPadding(Utils.DpToPixels(20), 0, Utils.DpToPixels(20), 0);
                pagerClinical.PageMargin = Utils.DpToPixels(20);
                pagerSubContents.SetClipToPadding(false);
                pagerSubContents.SetPadding(Utils.DpToPixels(20), 0, Utils.DpToPixels(20), 0);
                pagerSubContents.PageMargin = Utils.DpToPixels(20);
                pagerSubContents2.SetClipToPadding(false);
                pagerSubContents2.SetPadding(Utils.DpToPixels(20), 0, Utils.DpToPixels(20), 0);
                pagerSubContents2.PageMargin = Utils.DpToPixels(20);
                // Glide loads the image at App.IXBELIXAppBannerURL into appBanner.
                // FetchOfflineData makes this view visible only in IXBELIX mode.
                Com.Bumptech.Glide.Glide.With(this).Load(App.IXBELIXAppBannerURL).Into(appBanner);

                // Fetch Banners from cloud
                FetchBanners();

                // Fetch offline banners, categories and products from local DB only
                // Thumbnail and user downloads populates later on in grid items themselves
                // Background updates (which will be overlaid in UI through event notifications) could take it forward
                FetchOfflineData();

                // Fetch resources
                FetchResourcesAndInitResources();
                // SetAdapters must follow FetchOfflineData because it builds the header adapter
                // from the _banners list read there.
                SetAdapters();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public override void OnResume()
        {
            KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Explore, KPIAnalyticsKey.TimeCapture.ActivityStarted);
            try
            {
                base.OnResume();
                RegisterSyncReceiver();
                // While a category sync is running, the refresh is left to the sync broadcast
                // handled in OnSyncNotificationReceived. Otherwise the database is re-read now
                // with an assumed SUCCESS status.
                if (Sync.CATEGORY_SYNC_STATUS != SyncStatus.IN_PROGRESS)
                {
                    FetchSiteCategoriesAndUpdateUI(APIResponseStatus.SUCCESS);
                }
                // This subscription is paired with its removal in OnPause, so repeated resume and
                // pause cycles do not stack handlers and start ExploreListActivity several times
                // for one tap.
                this.lnrExploreCategoriesSeeAll.Click += LnrExploreCategoriesSeeAll_Click;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }



        public override void OnPause()
        {
            KpiAnalyticsManager.GetInstance().CaptureScreenEventAsync(KPIAnalyticsKey.ScreenName.Explore, KPIAnalyticsKey.TimeCapture.ActivityDestroyed);
            try
            {
                base.OnPause();
                // Unregistering on each pause stops sync broadcasts from reaching the fragment
                // while it is paused. It also resets the flag, so the next OnResume registers the
                // receiver again.
                UnregisterSyncReceiver();
                this.lnrExploreCategoriesSeeAll.Click -= LnrExploreCategoriesSeeAll_Click;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void LnrExploreCategoriesSeeAll_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(Context, typeof(ExploreListActivity));
                StartActivity(intent);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Public entry point that requests banners from the cloud again; the result arrives in
        /// BannerAPICallback.
        /// </summary>
        public void FetchDataFromCloud()
        {
            try
            {
                // Fetch Banners from cloud
                FetchBanners();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        #endregion

        #region SyncReceiver

        // Listen to Local broadcast events pertaining to Categories and Products Sync for UI updates
        private void RegisterSyncReceiver()
        {
            // Both the category and product sync actions go into one filter, so a single receiver
            // instance handles both. The flag stops the same receiver from being registered twice
            // between an OnResume and the following OnPause.
            if (!_receiverRegistered)
            {
                _receiverRegistered = true;
                var filter = new IntentFilter();
                filter.AddAction(Constants.IPC_INTENT_CATEGORY_SYNC_FILTER);
                filter.AddAction(Constants.IPC_INTENT_PRODUCT_SYNC_FILTER);
                LocalBroadcastManager.GetInstance(Context).RegisterReceiver(_syncStatusReceiver, filter);
            }
        }
        // UnRegister to events when leaving
        private void UnregisterSyncReceiver()
        {
            _receiverRegistered = false;
            LocalBroadcastManager.GetInstance(Context).UnregisterReceiver(_syncStatusReceiver);
        }

        #endregion

        // Fetch Offline NDJSON data first (split by Locale)
        // If the files respond NotModified, then offline data is not updated
        // In both the cases, local DB is the source of truth
        private void FetchOfflineData()
        {
            try
            {
                // Banners are read in both modes. SetAdapters later uses them for the header
                // pager.
                _banners = DBService.GetDB().FetchBanners();
                // Outside IXBELIX mode, the categories and both sub-content lists are loaded. In
                // IXBELIX mode they keep their previous values, which on the first call are the
                // empty initial lists, so those sections end up hidden below.
                if (!isIXBELIX)
                {
                    _categories = DBService.GetDB().FetchSiteCategories();
                    _lstSubContent = CommonUtils.GetInstance().FetchOfflineProductContent(Constants.SUB_CONTENT_YOU_MIGHT_LIKE_ID);
                    _lstSubContent2 = CommonUtils.GetInstance().FetchOfflineProductContent(Constants.SUB_CONTENT_2_YOU_MIGHT_LIKE_ID);
                    viewExploreCategories.Visibility = ViewStates.Visible;
                }
                else
                {
                    appBanner.Visibility = ViewStates.Visible;
                    viewExploreCategories.Visibility = ViewStates.Gone;
                }
                // The main shelf reads a different content id depending on the mode.
                _lstProduct = CommonUtils.GetInstance().FetchOfflineProductContent(isIXBELIX ? Constants.COURSE_CATEGORY_FOR_IXBELIX : Constants.CONTENT_YOU_MIGHT_LIKE_ID);
                // An empty category list hides the categories section even outside IXBELIX mode,
                // overriding the Visible set above. For example, a database with no categories
                // leaves the section Gone.
                if (_categories.Count > 0)
                {
                    FetchCategory();
                }
                else
                {
                    viewExploreCategories.Visibility = ViewStates.Gone;
                }
                // Each shelf follows the same pattern. A non-empty list shows its section and
                // builds a fresh adapter, while an empty list only hides the section and leaves
                // any earlier adapter on its pager.
                if (_lstProduct.Count > 0)
                {
                    viewClinical.Visibility = ViewStates.Visible;
                    FetchContent();
                }
                else
                {
                    viewClinical.Visibility = ViewStates.Gone;
                }
                if (_lstSubContent.Count > 0)
                {
                    viewSubContent.Visibility = ViewStates.Visible;
                    FetchSubContent();
                }
                else
                {
                    viewSubContent.Visibility = ViewStates.Gone;
                }
                if (_lstSubContent2.Count > 0)
                {
                    viewSubContent2.Visibility = ViewStates.Visible;
                    FetchSubContent2();
                }
                else
                {
                    viewSubContent2.Visibility = ViewStates.Gone;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        // Local resources common among all fragments can be initialized here itself in an orderly fashion
        private void FetchResourcesAndInitResources()
        {
            try
            {
                // These screen-dependent values are read from resources and stored on the
                // fragment.
                _smallScreen = Resources.GetBoolean(Resource.Boolean.isSmallScreen);
                _categoryColumnCount = Resources.GetInteger(Resource.Integer.category_column_count);
                _item_spacing = (int)Resources.GetDimension(Resource.Dimension.item_spacing);
                // Global Json Resolver that specifies properties to be validating presence of during deserialization
                _settingsJson = new JsonSerializerSettings
                {
                    // Get attributes with non null values
                    NullValueHandling = NullValueHandling.Ignore,
                    // Missing values for attributes in the callback should not cause errors
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        private void SetAdapters()
        {
            try
            {
                // BannerAPICallback repeats these two steps whenever the banner count changes.
                exploreheaderadapter = new ExploreHeaderAdapter(ChildFragmentManager, _banners, this);
                pager.Adapter = exploreheaderadapter;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        #region CLOUD API's

        private void FetchBanners()
        {
            try
            {
                // A new view model and command are created for each request. The command's
                // callbackListener points at BannerAPICallback, which receives the status and the
                // raw response text.
                BannerViewModel _bannerVM = new BannerViewModel();
                BaseCommand _bannerCommand = new BannerCommand() { callbackListener = BannerAPICallback };
                _bannerVM.Execute(_bannerCommand);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void BannerAPICallback(APIResponseStatus status, string data)
        {
            //Update UI with the latest banners
            Activity?.RunOnUiThread(
                   () =>
                   {

                       try
                       {
                           if (Activity == null) return;
                           // The status is recorded before it is acted on, so a failed call still
                           // increments the counter.
                           APIResponseStatusCheck(status);
                           if (status == APIResponseStatus.SUCCESS)
                           {
                               // The response must be a JSON object with a "banners" array, which
                               // is deserialized with _settingsJson so null values and unknown
                               // members are skipped. If the property is absent, indexing returns
                               // null, ToString throws, and the generic catch logs the error.
                               List<Banner> _latest_banners = JsonConvert.DeserializeObject<List<Banner>>(JObject.Parse(data)["banners"].ToString(), _settingsJson);
                               // Only a count change triggers replacement. With 3 cached banners,
                               // a 3-banner response is ignored, while a 4-banner response is
                               // saved to the database and a new adapter is set on the pager. The
                               // database write keeps a later FetchOfflineData in line with what
                               // is shown.
                               if (_banners == null ||
                                 _banners.Count != _latest_banners.Count)
                               {
                                   _banners = _latest_banners;
                                   DBService.GetDB().InsertOrUpdateOfflineBanners(_banners);
                                   exploreheaderadapter = new ExploreHeaderAdapter(ChildFragmentManager, _banners, this);
                                   pager.Adapter = exploreheaderadapter;
                               }
                           }
                       }
                       catch (Java.Lang.IllegalArgumentException e)
                       {
                           Console.WriteLine(e.Message);
                       }
                       catch (System.Exception ex)
                       {
                           Console.WriteLine(ex.Message);
                       }
                   });
        }


        #endregion

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // The base handler runs first for every tap. Only view types 3 and 6 get extra
            // handling here.
            base.OnShelfItemClicked(obj, viewType, view);
            switch (viewType)
            {
                // View type 3 is a category tile. It may pass the category itself or only its id,
                // which is then looked up in the local DB. A failed lookup opens nothing.
                case 3:
                    Category category = null;

                    // The type comparison is exact, so obj must be a Category itself; any other
                    // object is unboxed as an int category id.
                    if (obj.GetType() == typeof(Category))
                    {
                        category = (Category)obj;
                    }
                    else
                    {
                        int id = (int)obj;
                        category = DBService.GetDB().FetchCategoryById(id);
                    }

                    if (category == null)
                    {
                        break;
                    }

                    // ProductGallery receives the category id and name as the extras "category_id"
                    // and "categoryName".
                    Intent intent = new Intent(Activity, typeof(ProductGallery));
                    intent.PutExtra("category_id", category.CategoryId);
                    intent.PutExtra("categoryName", category.Name);
                    Activity.StartActivity(intent);
                    break;
                // View type 6 is a banner tap; the banner's button URL is passed to
                // OpenExternalApp.
                case 6:
                    Banner banner = (Banner)obj;
                    OpenExternalApp(banner.BannerButtonUrl);
                    break;
            }
        }
        public void OpenExternalApp(string url)
        {
            // First asks the package manager for a launch intent for a fixed package name. If one
            // exists, that app starts and url is not used; otherwise url is opened with a generic
            // view intent so the system picks a handler. Both intents carry NewTask.
            var launchIntent = global::Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage("yoururl");
            if (launchIntent != null)
            {
                launchIntent.AddFlags(ActivityFlags.NewTask);
                StartActivity(launchIntent);

            }
            else
            {
                launchIntent = new Intent(Intent.ActionView);
                launchIntent.AddFlags(ActivityFlags.NewTask);
                launchIntent.SetData(global::Android.Net.Uri.Parse(url));
                StartActivity(launchIntent);
            }
        }

        private void FetchContent()
        {
            try
            {
                // The heading text depends on the mode; the sub-content shelves keep their layout
                // headings.
                txtContent.Text = Resources.GetString(isIXBELIX ? Resource.String.new_course : Resource.String.clinical_answers);
                // FetchOfflineData calls this only when the list is non-empty, so from that caller
                // the heading is always Visible.
                txtContent.Visibility = _lstProduct.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                List<int> list = new List<int>();
                // Builds one page index for every second product. For example, 5 products give [0,
                // 2, 4], and the adapter receives this list with the full product list.
                for (int i = 0; i < _lstProduct.Count; i = i + 2)
                {
                    list.Add(i);
                }
                contentAdapter = new ContentAdapter(ChildFragmentManager, list, this._lstProduct, this);
                pagerClinical.Adapter = contentAdapter;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        /// <summary>
        /// Same paging as FetchContent, applied to _lstSubContent: 3 items give [0, 2].
        /// </summary>
        private void FetchSubContent()
        {
            try
            {
                txtSubContent.Visibility = _lstSubContent.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                List<int> list = new List<int>();
                for (int i = 0; i < _lstSubContent.Count; i = i + 2)
                {
                    list.Add(i);
                }
                subContentAdapter = new SubContentAdapter(ChildFragmentManager, list, this._lstSubContent, this);
                pagerSubContents.Adapter = subContentAdapter;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        /// <summary>
        /// Same paging again, applied to _lstSubContent2 and its own pager.
        /// </summary>
        private void FetchSubContent2()
        {
            try
            {
                txtSubContent2.Visibility = _lstSubContent2.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                List<int> list = new List<int>();
                for (int i = 0; i < _lstSubContent2.Count; i = i + 2)
                {
                    list.Add(i);
                }
                subContentAdapter2 = new SubContentAdapter2(ChildFragmentManager, list, this._lstSubContent2, this);
                pagerSubContents2.Adapter = subContentAdapter2;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        private void FetchCategory()
        {
            try
            {
                List<int> exploreCategory = new List<int>();
                // Builds one page index for every fourth category. For example, 10 categories give
                // [0, 4, 8].
                for (int i = 0; i < _categories.Count; i = i + 4)
                {
                    exploreCategory.Add(i);
                }
                List<Category> lstExploreCategory = new List<Category>();
                // The adapter receives its own list copied from _categories. A later Clear and
                // AddRange on _categories therefore does not change the list an existing adapter
                // holds, and each call sets a fresh adapter.
                for (int i = 0; i < _categories.Count; i++)
                {
                    Category c = _categories[i];
                    lstExploreCategory.Add(c);
                }
                exploreCategoriesAdapter = new ExploreCategoriesAdapter(ChildFragmentManager, exploreCategory, lstExploreCategory);
                pagerExplore.Adapter = exploreCategoriesAdapter;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Synchronized makes callers on different threads take turns on this instance. Each call
        /// bumps _counter and overwrites _aggregatedStatus with the latest result, so an earlier
        /// failure is forgotten after a later success.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void APIResponseStatusCheck(APIResponseStatus status)
        {
            _counter++;
            _aggregatedStatus = status == APIResponseStatus.SUCCESS ? true : false;
        }

        private void FetchSiteCategoriesAndUpdateUI(APIResponseStatus status)
        {
            try
            {
                // When called from OnSyncNotificationReceived the code is already on the UI
                // thread, and RunOnUiThread then runs the action at once.
                Activity.RunOnUiThread(
                    () =>
                    {
                    APIResponseStatusCheck(status);

                    List<Category> offlineStoredCategories = DBService.GetDB().FetchSiteCategories();
                        // Re-rendering happens only when the database has categories and their
                        // count differs from the cache. With 8 cached and 8 stored, nothing is
                        // redrawn even if the contents differ. With 0 stored, the cache stays on
                        // screen. With 8 cached and 10 stored, the cache is replaced.
                        if (offlineStoredCategories.Count == 0 ||
                            offlineStoredCategories.Count == _categories.Count)
                        {
                        // No updates necessary
                        return;
                    }
                        else // Updates applied which needs to be re-rendered
                        {
                        // For empty initialization, cache and offline DB's (should) be same.
                        // So we shouln't be in this case
                        if (_categories.Count == 0)
                            {
                                // This path runs when FetchOfflineData found no categories and a
                                // later sync filled the database. In IXBELIX mode the pager still
                                // gets an adapter, but the section stays hidden.
                                _categories.Clear();
                                _categories.AddRange(offlineStoredCategories);
                                FetchCategory();
                                if (!isIXBELIX)
                                {
                                    viewExploreCategories.Visibility = ViewStates.Visible;
                                }

                            }
                        // For a changed delta of categories as a whole, re-render the categories
                        else
                            {
                                // The early return already covered equal counts, so the counts
                                // always differ here. The cache is replaced with the database list
                                // in its database order, and FetchCategory rebuilds the categories
                                // adapter from it.
                                List<int> changedCategories = new List<int>();

                            // Loop contents of the limit into a List<Int> to control corresponding Delta
                            if (_categories.Count != offlineStoredCategories.Count)
                                {

                                    int cacheCounter = 0;

                                    for (int dbCounter = 0; dbCounter < offlineStoredCategories.Count; dbCounter++)
                                    {
                                        if (cacheCounter < _categories.Count)
                                        {
                                            if (offlineStoredCategories[dbCounter].Equals(_categories[cacheCounter]))
                                            {
                                                cacheCounter += 1;
                                            }
                                            else
                                            {
                                                changedCategories.Add(dbCounter);
                                            }
                                        }
                                        else
                                        {
                                            changedCategories.Add(dbCounter);
                                        }
                                    }

                                    // There is a one-on-one substitution for all contents of this broadcast
                                    _categories.Clear();
                                    _categories.AddRange(offlineStoredCategories);

                                // Adapter updates mechanism
                                FetchCategory();


                                }
                            }
                        
                    }
                });
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #region ViewPager.IOnPageChangeListener Implementation

        /// <summary>
        /// Required by ViewPager.IOnPageChangeListener; scroll state changes, scrolling and page
        /// selection cause no action in this class.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
        }

        #endregion

        #region SyncReceiver
        // Interface implementation does nothing but invoke another method within the same class, do not abstract it to BaseFragment
        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            // Events with a count of zero are ignored. A category sync re-reads categories with
            // the sync's status, while a product sync reloads all offline data, which rebuilds
            // every shelf adapter with a non-empty list.
            Activity.RunOnUiThread(
                   () =>
                   {
                       if (string.Equals(eventName, Constants.IPC_INTENT_CATEGORY_SYNC_FILTER) && count > 0)
                       {
                           FetchSiteCategoriesAndUpdateUI(status);
                       }
                       else if (string.Equals(eventName, Constants.IPC_INTENT_PRODUCT_SYNC_FILTER) && count > 0)
                       {
                           FetchOfflineData();
                       }

                   });
        } 
        #endregion
    }
}
