/*
 * Pages through content rows in a ViewPager, creating a SubContentFragment for each entry of the
 * row list. Every page receives the same full product list together with this adapter's click
 * router. Product taps from a page go through OnClick, which turns type 3 into a ParentId report
 * and otherwise sends the product with type 2 when the type is already 2 or
 * OpenDetailsOrHideViewForItem(product, true) holds, or with the original type if not.
 */
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using lorvora.Droid.Theme.One.Fragments;
using ZalnoFen;
using ZalnoFen.Model.Home;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Theme.One.Adapters
{
    public class SubContentAdapter : FragmentStatePagerAdapter
    {
        IShelfItemClickListener _clickListener;
        List<int> _lstContentRow;
        List<Product> _lstProducts;

        public SubContentAdapter(FragmentManager fm, List<int> lstContentRow, List<Product> lstProducts, IShelfItemClickListener clickListener) : base(fm)
        {
            _lstProducts = lstProducts;
            _lstContentRow = lstContentRow;
            _clickListener = clickListener;
        }

        /// <summary>
        /// pos is an index into _lstProducts as a whole, so every fragment must report positions in
        /// that list.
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
                if (viewType == 2 || CommonUtils.GetInstance().OpenDetailsOrHideViewForItem(_lstProducts[pos],true))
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
        /// With no row list the pager has zero pages.
        /// </summary>
        public override int Count => _lstContentRow != null ? _lstContentRow.Count : 0;

        public override Fragment GetItem(int position)
        {
            return SubContentFragment.NewInstance(_lstContentRow[position], _lstProducts, OnClick);
        }
        /// <summary>
        /// Pages fill 90% of the width, leaving a strip of the neighbouring page on screen.
        /// </summary>
        public override float GetPageWidth(int position)
        {
            return 0.9f;
        }

        public override IParcelable SaveState()
        {
            // A null return keeps the pager from saving any page state.
            return null;
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
            try
            {
                // Exceptions from restoring base state are caught and dropped.
                base.RestoreState(state, loader);
            }
            catch (Exception e)
            {
            }
        }
    }
}
