/*
 * Builds the list for one category when the view is created. FetchCategoryProducts reads the
 * category's sub-categories and their products from the local database, and the resulting map goes
 * to ExploreListAdapter with this fragment as its click listener. Every click from the adapter
 * comes back through OnShelfItemClicked, which handles category clicks here and passes all other
 * clicks to IPCBaseFragment.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Theme.One.Activity;
using lorvora.Droid.Theme.One.Adapters;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// One tab of the explore list screen: the sub-categories of a category, each with a header
    /// and a grid of its products. Sub-categories without products are left out. A header tap
    /// opens that category's gallery; product taps go to the base fragment.
    /// </summary>
    public class ExploreListFragment : IPCBaseFragment
    {
        private readonly int _categoryId;
        private RecyclerView _recyclerView;

        public ExploreListFragment(int categoryId)
        {
            _categoryId = categoryId;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_explore_list, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.explore_list_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            // The map is built on the calling thread before the adapter is set, so the adapter
            // gets a complete map in a single step.
            _recyclerView.SetAdapter(new ExploreListAdapter(Context, FetchCategoryProducts(), this));
        }

        private Dictionary<Category, List<Product>> FetchCategoryProducts()
        {
            var categoryProductMap = new Dictionary<Category, List<Product>>();
            // Entries are added in the order FetchSubCategories returns them. A sub-category whose
            // product query gives null or an empty list gets no entry, so the adapter never
            // receives an empty group.
            foreach (Category category in DBService.GetDB().FetchSubCategories(_categoryId))
            {
                List<Product> products = DBService.GetDB().FetchProductsForCategoryId(category.CategoryId, true);
                if (products != null && products.Count > 0)
                {
                    categoryProductMap[category] = products;
                }
            }
            return categoryProductMap;
        }

        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            // Type 3 is the category click. The gallery gets the id under "category_id" and the
            // name under "categoryName", and the early return keeps that click away from the base
            // fragment.
            if (viewType == 3)
            {
                Category category = (Category)obj;
                Intent intent = new Intent(Activity, typeof(ProductGallery));
                intent.PutExtra("category_id", category.CategoryId);
                intent.PutExtra("categoryName", category.Name);
                StartActivity(intent);
                return;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }
    }
}
