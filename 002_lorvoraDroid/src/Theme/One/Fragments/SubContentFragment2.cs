using System;
using System.Collections.Generic;
using Android.Views;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// A page of the second sub-content carousel of the explore screen. It shows two products as ContentFragment does.
    /// </summary>
    public class SubContentFragment2 : ContentFragment
    {
        public static SubContentFragment2 NewInstance(int startIndex, List<Product> products, Action<int, int, View> clickListener)
        {
            SubContentFragment2 fragment = new SubContentFragment2();
            fragment.SetDataSource(startIndex, products);
            fragment.SetClickListener(clickListener);
            return fragment;
        }
    }
}
