using System;
using System.Collections.Generic;
using Android.Views;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// A page of the first sub-content carousel of the explore screen. It shows two products as ContentFragment does.
    /// </summary>
    public class SubContentFragment : ContentFragment
    {
        public static SubContentFragment NewInstance(int startIndex, List<Product> products, Action<int, int, View> clickListener)
        {
            SubContentFragment fragment = new SubContentFragment();
            fragment.SetDataSource(startIndex, products);
            fragment.SetClickListener(clickListener);
            return fragment;
        }
    }
}
