using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using ZalnoFen;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// One page of the explore categories carousel: up to four category tiles starting at the
    /// page's index. A tile tap goes to the hosting explore screen as a category click (type 3).
    /// </summary>
    public class ExploreCategoriesFragment : Fragment
    {
        private int _startIndex;
        private List<Category> _categories;

        public static ExploreCategoriesFragment NewInstance(int startIndex, List<Category> categories)
        {
            ExploreCategoriesFragment fragment = new ExploreCategoriesFragment();
            fragment._startIndex = startIndex;
            fragment._categories = categories;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.b2c_explore_items, container, false);
            List<Category> items = _categories == null ? new List<Category>() : _categories.Skip(_startIndex).Take(4).ToList();
            BindTile(view, items, 0, Resource.Id.cardview_introduction, Resource.Id.txt_introduction_title);
            BindTile(view, items, 1, Resource.Id.cardview_quality, Resource.Id.txt_quality_title);
            BindTile(view, items, 2, Resource.Id.cardview_soft_skills, Resource.Id.txt_soft_skills_title);
            BindTile(view, items, 3, Resource.Id.cardview_soft_skills_2, Resource.Id.txt_soft_skills_2_title);
            return view;
        }

        /// <summary>
        /// Tiles past the end of the list stay invisible, so the last page keeps its grid.
        /// </summary>
        private void BindTile(View view, List<Category> items, int index, int cardId, int titleId)
        {
            CardView card = view.FindViewById<CardView>(cardId);
            if (index >= items.Count)
            {
                card.Visibility = ViewStates.Invisible;
                return;
            }
            Category category = items[index];
            view.FindViewById<TextView>(titleId).Text = category.Name ?? string.Empty;
            card.Click += (sender, e) => (ParentFragment as IShelfItemClickListener)?.OnShelfItemClicked(category, 3, null);
        }
    }
}
