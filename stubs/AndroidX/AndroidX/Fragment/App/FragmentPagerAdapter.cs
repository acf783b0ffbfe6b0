// Stand-in (AndroidX): AndroidX.Fragment.App.FragmentPagerAdapter; a page is the fragment GetItem gives, added into the pager (as the state adapter here).
using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App
{
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        readonly FragmentManager manager;
        FragmentTransaction transaction;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        protected FragmentPagerAdapter(FragmentManager fm, int behavior)
            : this(fm)
        {
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            (transaction ?? (transaction = manager.BeginTransaction())).Add(container, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            (transaction ?? (transaction = manager.BeginTransaction())).Remove((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            var pending = transaction;
            transaction = null;
            pending?.CommitNow();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }

        public override IParcelable SaveState()
        {
            return null;
        }

        public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
        }
    }
}
