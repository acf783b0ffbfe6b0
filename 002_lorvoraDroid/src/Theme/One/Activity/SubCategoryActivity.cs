/*
 * The category id and name are read from the intent, products are grouped by sub-category from the
 * offline database, and the map is handed to SubcategoryRowAdapter with this activity as the click
 * listener. Clicks come back through OnShelfItemClicked: a view type of 3 becomes a gallery
 * intent, and a Product becomes a details intent. All of these database reads run on the UI thread
 * during OnCreate.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.One.Activity
{
    /// <summary>
    /// A category of the B2C home ("NAME", "ID"): a header and a row of products for each of its
    /// sub-categories that holds products. A header or "see all" opens that category's gallery, a
    /// product its details.
    /// </summary>
    [Android.App.Activity(Label = "SubCategoryActivity", Theme = "@style/Theme.BookShelf", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SubCategoryActivity : BaseActivity, IShelfItemClickListener
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_sub_category);

            SetUpActionBar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            FindViewById<TextView>(Resource.Id.toolbar_title).Text = Intent.GetStringExtra("NAME");

            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(this));
            // Each product in a row is given 42% of the screen width as its size. For example, a
            // 1080 px wide screen gives (int)453.6 = 453 px.
            recyclerView.SetAdapter(new SubcategoryRowAdapter(this, FetchCategoryProducts(Intent.GetIntExtra("ID", -1)), this, (int)(Resources.DisplayMetrics.WidthPixels * 0.42)));
        }

        private Dictionary<Category, List<Product>> FetchCategoryProducts(int categoryId)
        {
            var categoryProductMap = new Dictionary<Category, List<Product>>();
            foreach (Category category in DBService.GetDB().FetchSubCategories(categoryId))
            {
                List<Product> products = DBService.GetDB().FetchProductsForCategoryId(category.CategoryId, false);
                // A sub-category whose product list is null or empty is left out of the map, so it
                // gets neither a header nor a row.
                if (products != null && products.Count > 0)
                {
                    categoryProductMap[category] = products;
                }
            }
            return categoryProductMap;
        }

        public void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            Intent intent;
            if (viewType == 3)
            {
                // A header passes its category, a "see all" card the category's id. A failed lookup
                // opens nothing.
                Category category = obj is Category ? (Category)obj : DBService.GetDB().FetchCategoryById((int)obj);
                if (category == null)
                {
                    return;
                }
                intent = new Intent(this, typeof(ProductGallery));
                // ProductGallery reads these two extras: "category_id" for its GalleryFragment and
                // "categoryName" for its toolbar title.
                intent.PutExtra("category_id", category.CategoryId);
                intent.PutExtra("categoryName", category.Name);
            }
            else if (obj is Product)
            {
                intent = new Intent(this, typeof(CourseDetailsActivity));
                // The details screen receives only the product id, under
                // FragmentArgumentKeys.PRODUCT_ID.
                intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, ((Product)obj).ProductId);
            }
            else
            {
                // Any other object, including null, starts nothing.
                return;
            }
            StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // As in the other list screens, the up arrow returns to the previous screen
                // through the back press.
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
