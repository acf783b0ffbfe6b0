/*
 * Shows each category as two list entries: a header at an even position and a horizontal product
 * row at the next odd position. The row uses a nested ExploreFragmentColumnAdapter. Positions map
 * to categories by dividing by 2 in the order the map's keys enumerate, and every method depends
 * on that same order. The RecyclerView captured in OnAttachedToRecyclerView is used later to find
 * on-screen rows. Through it, UpdateItemCard and UpdateItemsInSection change a single card or a
 * section's items in place instead of rebinding the whole list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.CardView.Widget;

using Android.Graphics.Drawables;
using Com.Bumptech.Glide.Request;
using ZalnoFen.Model.Home;
using lorvora.Droid.Portal.ItemDecoration;
using ZalnoFen;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class SubcategoryRowAdapter : RecyclerView.Adapter
    {

        public class HomeRowViewHolder : RecyclerView.ViewHolder
        {
            public RecyclerView RowView { get; set; }

            public HomeRowViewHolder(View itemView) : base(itemView)
            {
                RowView = (itemView.FindViewById(Resource.Id.row) as RecyclerView);
            }
        }

        /// <summary>
        /// Tapping either the title or the "see all" text reports click type 3 for the header's
        /// position.
        /// </summary>
        public class HeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView SectionTitle { get; set; }
            public TextView SeeAll { get; set; }

            public HeaderViewHolder(View itemView, Action<int, int> listener) : base(itemView)
            {
                SectionTitle = (itemView.FindViewById(Resource.Id.section_title) as TextView);
                SeeAll = (itemView.FindViewById(Resource.Id.seeAll) as TextView);
                SectionTitle.Click += (sender, e) => listener(LayoutPosition, 3);
                SeeAll.Click += (sender, e) => listener(LayoutPosition, 3);
            }
        }

        Context _context;
        IShelfItemClickListener _clickListener;
        EqualSpacingItemDecoration _itemDecoration;
        public static float ITEM_SPACING = 5;
        int _shelfItemWidth;
        RecyclerView _view;
        /// <summary>
        /// The map's key order fixes each category's section position. Header id, binding and
        /// updates all look up keys by index in this order.
        /// </summary>
        Dictionary<Category, List<Product>> _categoryProductMap;

        int _shelfItemHeight;

        const int SECTION_INSERT_COUNT = 2;

        public SubcategoryRowAdapter(Context context, Dictionary<Category, List<Product>> categoryProductMap, IShelfItemClickListener clickListener, int shelfItemWidth)
        {
            _context = context;
            _clickListener = clickListener;
            _shelfItemWidth = shelfItemWidth;
            // The row height is 1.61 times the card width, so a width of 300 gives rows 483 pixels
            // tall.
            _shelfItemHeight = (int)(_shelfItemWidth * 1.61f);
            // The 5 dp spacing is converted to pixels once, and that single decoration object is
            // shared by every row.
            _itemDecoration = new EqualSpacingItemDecoration((int)TypedValue.ApplyDimension(ComplexUnitType.Dip, ITEM_SPACING, _context.Resources.DisplayMetrics));
            _categoryProductMap = categoryProductMap;
            HasStableIds = true;
        }

        /// <summary>
        /// Headers and rows share a category, so position 4 or 5 both map to the third key.
        /// </summary>
        void OnClick(int pos, int viewType)
        {
            if (_clickListener != null)
            {
                _clickListener.OnShelfItemClicked(_categoryProductMap.Keys.ToList()[pos / 2], viewType, null);
            }

        }

        /// <summary>
        /// Ids come from CategoryId, so they stay stable when sections move but clash if two keys
        /// share a CategoryId.
        /// </summary>
        public override long GetItemId(int position)
        {
            List<Category> categories = _categoryProductMap.Keys.ToList();
            if(position % 2 == 0)
            {
                // Header ids are twice the CategoryId, while row ids are twice the CategoryId plus
                // one. For example, CategoryId 12 gives header id 24 and row id 25.
                return categories[position / 2].CategoryId * 2L;
            }
            else
            {
                return categories[position / 2].CategoryId * 2L + 1;
            }
        }

        /// <summary>
        /// Two entries per category; a null map shows nothing.
        /// </summary>
        public override int ItemCount => _categoryProductMap != null ? _categoryProductMap.Count * 2 : 0;

        public override int GetItemViewType(int position)
        {
            //creating itemview type 0 for 0 2 4 ... and 1 for 1 3 5...
            if (position % 2 == 0)
                return 0;
            else
                return 1;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            switch (holder.ItemViewType)
            {
                case 0:
                    HeaderViewHolder sectionHolder = (HeaderViewHolder)holder;
                    sectionHolder.SectionTitle.Visibility = ViewStates.Visible;
                    // "See all" appears only when the category has more than 2 products.
                    sectionHolder.SeeAll.Visibility = (_categoryProductMap.Values.ToList()[holder.AdapterPosition / 2].Count > 2) ? ViewStates.Visible : ViewStates.Gone;
                    sectionHolder.SectionTitle.Text = _categoryProductMap.Keys.ToList()[holder.AdapterPosition / 2].Name;
                    break;
                case 1:
                    HomeRowViewHolder holderView = (HomeRowViewHolder)holder;
                    
                    ViewGroup.LayoutParams layoutParams = holderView.RowView.LayoutParameters;
                    LinearLayoutManager layoutManager = new LinearLayoutManager(_context, LinearLayoutManager.Horizontal, false);
                    // Removing the shared decoration before adding it keeps a recycled row from
                    // getting the same spacing twice.
                    holderView.RowView.SetLayoutManager(layoutManager);
                    holderView.RowView.RemoveItemDecoration(_itemDecoration);
                    holderView.RowView.AddItemDecoration(_itemDecoration);
                    layoutParams.Height = _shelfItemHeight;
                    Category category = _categoryProductMap.Keys.ToList()[holder.AdapterPosition / 2];
                    // A new nested adapter is built on each bind and given the map's own list
                    // object, so later DeleteItem and InsertItems calls change that list directly.
                    ExploreFragmentColumnAdapter adapter = new ExploreFragmentColumnAdapter(_context, _categoryProductMap[category], _clickListener, _shelfItemWidth);

                    holderView.RowView.SetAdapter(adapter);
                    break;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;

            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case 0:
                    holder = new HeaderViewHolder(inflater.Inflate(Resource.Layout.viewall_section_header, parent, false), OnClick);
                    break;
                case 1:
                    holder = new HomeRowViewHolder(inflater.Inflate(Resource.Layout.home_row, parent, false));
                    break;
            }
            return holder;
        }

        /// <summary>
        /// The captured RecyclerView is what the update methods search for visible rows, so they
        /// need the adapter to be attached first.
        /// </summary>
        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            _view = recyclerView;
        }

        /// <summary>
        /// Called when the data changes for a particular section
        /// </summary>
        /// <param name="category"></param>
        public void UpdateItemCard(Category category, int productId)
        {
            // idx ends equal to the key count when no CategoryId matches, which the check below
            // treats as not found.
            int idx = 0;

            //finding position of section
            for(int i = 0; i < _categoryProductMap.Keys.Count; i++)
            {
                if (_categoryProductMap .Keys.ToList()[i].CategoryId == category.CategoryId)
                {
                    break;
                }
                idx++;
            }

            //in case the section is not present
            if (idx >= _categoryProductMap.Keys.Count)
            {
                return;
            }

            // location of recyclerview (because there are two items for each section)
            int adapterPosition = idx * 2 + 1;

            // FindViewByPosition returns null for a row that is off screen. In that case nothing
            // is refreshed; the row picks up current data when it is next bound.
            View sectionRowItemRecyclerView = _view.GetLayoutManager().FindViewByPosition(adapterPosition);
            if (sectionRowItemRecyclerView != null)
            {
                //finding item to update in section
                RecyclerView recyclerView = (sectionRowItemRecyclerView.FindViewById(Resource.Id.row) as RecyclerView);

                // itemPos is the product's index in the category list, which is also its position
                // in the nested adapter.
                int itemPos = 0;
                foreach (Product product in _categoryProductMap[_categoryProductMap.Keys.ToList()[idx]])
                {
                    if (product.ProductId == productId)
                    {
                        break;
                    }
                    itemPos++;
                }

                //if item not present
                if (itemPos >= _categoryProductMap[_categoryProductMap.Keys.ToList()[idx]].Count)
                {
                    return;
                }

                //updating item
                recyclerView.GetAdapter().NotifyItemChanged(itemPos);

            }
        }

        /// <summary>
        /// When the row is visible, the nested adapter is brought into line with the new list:
        /// first removals, then insertions, then the map points at the new list. When the row is
        /// off screen, only the map is replaced and the next bind shows the new list.
        /// </summary>
        public void UpdateItemsInSection(Category category, List<Product> products)
        {
            int idx = 0;

            //finding position of section
            for (int i = 0; i < _categoryProductMap.Keys.Count; i++)
            {
                if (_categoryProductMap.Keys.ToList()[i].CategoryId == category.CategoryId)
                {
                    break;
                }
                idx++;
            }

            //in case the section is not present
            if (idx >= _categoryProductMap.Keys.Count)
            {
                return;
            }

            // location of recyclerview (because there are two items for each section)
            int adapterPosition = idx * 2 + 1;

            View sectionRowItemRecyclerView = _view.GetLayoutManager().FindViewByPosition(adapterPosition);
            if (sectionRowItemRecyclerView != null)
            {
                //finding item to update in section
                RecyclerView recyclerView = (sectionRowItemRecyclerView.FindViewById(Resource.Id.row) as RecyclerView);
                // prevProductList is the same list the nested adapter was bound with, so each
                // DeleteItem below also shrinks it. That is why i is stepped back after a removal.
                List<Product> prevProductList = _categoryProductMap[_categoryProductMap.Keys.ToList()[idx]];

                for (int i = 0; i < prevProductList.Count; i++)
                {
                    // When the old list has more than 100 items, only the first 100 are checked
                    // for removal.
                    if (i == 100 && prevProductList.Count > 100)
                    {
                        break;
                    }
                    if (!products.Contains(prevProductList[i]))
                    {
                        (recyclerView.GetAdapter() as ExploreFragmentColumnAdapter).DeleteItem(i);
                        i--;
                    }
                }

                //indexes in updated list which are absent in current list
                List<int> indexes = new List<int>();

                // k walks the pruned old list while j walks the new one. Matches advance k and
                // mismatches are recorded as inserts. Old [A, C] and new [A, B, C] give indexes
                // [1].
                int k = 0;
                for(int j = 0; j < products.Count; j++)
                {
                    if (j == 100 && prevProductList.Count > 100)
                    {
                        break;
                    }
                    if (k < prevProductList.Count)
                    {
                        if (products[j].Equals(prevProductList[k]))
                        {
                            k++;
                        }
                        else
                        {
                            indexes.Add(j);
                        }
                    }
                    else
                    {
                        indexes.Add(j);
                    }
                }

                // The map now refers to the new list. The nested adapter still holds the old,
                // pruned list, and InsertItems adds the missing products to it.
                _categoryProductMap[category] = products;

                (recyclerView.GetAdapter() as ExploreFragmentColumnAdapter).InsertItems(products, indexes);
            }
            else
            {
                _categoryProductMap[category] = products;
            }
        }


        /// <summary>
        /// Called when a new item or library is added
        /// </summary>
        /// <param name="updatedProductMap">updated map of categories and their products</param>
        /// <param name="sections">indexes of newly added items</param>
        public void InsertSections(Dictionary<Category, List<Product>> updatedProductMap, List<int> sections)
        {
            _categoryProductMap = updatedProductMap;
            foreach(int position in sections)
            {
                NotifyItemRangeInserted((position%2 == 0) ? position : position + 1, SECTION_INSERT_COUNT);
            }
        }
    }
}
