using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using lorvora.Droid.Portal.Fragments;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZalnoFen.Cloud;
using ZalnoFen.Cloud.Model;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// Explore tab of the B2C app: banners, category pages and the site showcases, read from the
    /// offline database and rebuilt when a sync finishes or the cloud's banners, categories and
    /// showcases have been stored. Product taps go to the base fragment;
    /// a banner button opens its link outside the app.
    /// </summary>
    public class B2CExploreFragment : IPCBaseFragment
    {
        private RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_b2c_explore, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.b2c_explore_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            SetAdapter();
            FetchExploreData();
        }

        /// <summary>
        /// Banners, categories, showcases and each showcase's items from the cloud; on the UI
        /// thread they go into the offline database and the list is built again. A call that
        /// fails leaves what is stored.
        /// </summary>
        private void FetchExploreData()
        {
            Task.Run(async () =>
            {
                CloudService cloud = CloudService.GetCloud();
                List<Banner> banners = Read<Banner>(await cloud.GetBannersAsync(), "banners");
                List<Category> categories = Read<Category>(await cloud.GetB2CCategoryAsync(), "categories");
                List<Showcase> showcases = Read<Showcase>(await cloud.GetB2CShowcasesAsync(), "showcases");
                var showcaseItems = new Dictionary<int, List<ShowcaseProduct>>();
                var products = new List<Product>();
                foreach (Showcase showcase in showcases ?? new List<Showcase>())
                {
                    Response items = await cloud.GetB2CCShowCaseItems(showcase.Name);
                    showcaseItems[showcase.Id] = Read<ShowcaseProduct>(items, "products");
                    products.AddRange(ReadProducts(items));
                }
                Activity?.RunOnUiThread(() =>
                {
                    if (banners != null)
                    {
                        DBService.GetDB().InsertOrUpdateOfflineBanners(banners);
                    }
                    if (categories != null)
                    {
                        DBService.GetDB().InsertOrUpdateCategories(categories);
                    }
                    if (showcases != null)
                    {
                        DBService.GetDB().InsertOrUpdateShowcases(showcases);
                    }
                    // Open products are not kept by the sync: the showcases' products are cached
                    // here, those already stored are left as they are.
                    DBService.GetDB().InsertOrUpdateOfflineB2CProducts(products.FindAll(p => DBService.GetDB().GetProductById(p.ProductId) == null));
                    foreach (var items in showcaseItems)
                    {
                        if (items.Value != null)
                        {
                            DBService.GetDB().InsertOrUpdateShowcaseItems(items.Value, items.Key);
                        }
                    }
                    if (Activity != null)
                    {
                        SetAdapter();
                    }
                });
            });
        }

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };

        private static List<T> Read<T>(Response response, string key)
        {
            return response.status != "data" ? null : JsonConvert.DeserializeObject<List<T>>(JObject.Parse(response.data)[key].ToString(), Settings);
        }

        /// <summary>
        /// The product of each showcase item, its category paths kept as its categories, as the
        /// sync keeps them.
        /// </summary>
        private static List<Product> ReadProducts(Response response)
        {
            var products = new List<Product>();
            if (response.status != "data")
            {
                return products;
            }
            foreach (JToken item in JObject.Parse(response.data)["products"])
            {
                Product product = item["product"].ToObject<Product>(JsonSerializer.Create(Settings));
                foreach (ProdParentCat category in (product.IgnoredCategories ?? new List<List<ProdParentCat>>()).SelectMany(path => path).Where(c => c != null).Distinct())
                {
                    product.Categories.Add(category);
                }
                products.Add(product);
            }
            return products;
        }

        private void SetAdapter()
        {
            List<Category> categories = DBService.GetDB().FetchSiteCategories() ?? new List<Category>();
            _recyclerView.SetAdapter(new ExploreAdapter(Context, DBService.GetDB().FetchSiteShowCases(), DBService.GetDB().FetchBanners(), this, ChildFragmentManager, categories));
        }

        public override void OnSyncNotificationReceived(string eventName, APIResponseStatus status, int count)
        {
            if (status == APIResponseStatus.SUCCESS && _recyclerView != null)
            {
                SetAdapter();
            }
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == 6)
            {
                Banner banner = (Banner)obj;
                if (!string.IsNullOrEmpty(banner.BannerButtonUrl))
                {
                    StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(banner.BannerButtonUrl)));
                }
                return;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }
    }
}
