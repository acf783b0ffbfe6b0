using System;
using System.Collections.Generic;
using Android.Views;
using ZalnoFen.Model.Home;

namespace lorvora.Droid.Theme.One.Fragments
{
    /// <summary>
    /// A page of the free courses carousel. It shows two products as ContentFragment does.
    /// </summary>
    public class FreeCourseFragment : ContentFragment
    {
        public static FreeCourseFragment NewInstance(int startIndex, List<Product> products, Action<int, int, View> clickListener)
        {
            FreeCourseFragment fragment = new FreeCourseFragment();
            fragment.SetDataSource(startIndex, products);
            fragment.SetClickListener(clickListener);
            return fragment;
        }
    }
}
