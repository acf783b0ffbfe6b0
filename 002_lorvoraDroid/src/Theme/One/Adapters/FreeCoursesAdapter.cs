/*
 * Pages through content rows in a ViewPager, building one FreeCourseFragment for each entry of the
 * row list. Every page gets the full product list and this adapter's OnClick. OnClick reports type
 * 3 as the product's ParentId. For any other type it forwards the product itself, switching the
 * type to 2 when it is already 2 or when OpenDetailsOrHideViewForItem(product, true) is true.
 */
using Android.OS;
using AndroidX.Fragment.App;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen;
using ZalnoFen.Model.Home;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class FreeCoursesAdapter : FragmentStatePagerAdapter
    {
        IShelfItemClickListener _clickListener;
        List<int> _lstContentRow;
        List<Product> _lstProducts;

        public FreeCoursesAdapter(FragmentManager fm, List<int> lstContentRow, List<Product> lstProducts, IShelfItemClickListener clickListener) : base(fm)
        {
            _lstProducts = lstProducts;
            _lstContentRow = lstContentRow;
            _clickListener = clickListener;
        }

        /// <summary>
        /// pos indexes the full product list, so pages must report indices into that list and not
        /// within their own row.
        /// </summary>
        private void OnClick(int pos, int viewType, Android.Views.View view = null)
        {
            if (_clickListener != null)
            {
                if (viewType == 3)
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos].ParentId, 3, null);
                    return;
                }
                if (viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_lstProducts[pos], true))
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos], 2, view);
                }
                else
                {
                    _clickListener.OnShelfItemClicked(_lstProducts[pos], viewType, view);
                }
            }
        }

        /// <summary>
        /// A null row list gives an empty pager.
        /// </summary>
        public override int Count => _lstContentRow != null ? _lstContentRow.Count : 0;

        public override Fragment GetItem(int position)
        {
            return FreeCourseFragment.NewInstance(_lstContentRow[position], _lstProducts, OnClick);
        }
        /// <summary>
        /// Each page takes 90% of the pager width, so the edge of the next page stays visible.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.9f;
        }

        /// <summary>
        /// Returning null means no fragment state is saved for this pager.
        /// </summary>
        public override IParcelable SaveState()
        {
            return null;
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
            try
            {
                // Any exception thrown by the base restore is swallowed.
                base.RestoreState(state, loader);
            }
            catch (Exception e)
            {
            }
        }
    }
}
