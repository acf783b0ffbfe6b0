using System.Collections.Generic;
using AndroidX.Fragment.App;
using Java.Lang;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// Tab pages: each AddFragment appends a page and its tab title, so the order of the calls
    /// fixes the tab positions.
    /// </summary>
    public class ViewPagerAdapter : FragmentPagerAdapter
    {
        List<Fragment> _fragments = new List<Fragment>();
        List<string> _titles = new List<string>();

        public ViewPagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        public void AddFragment(Fragment fragment, string title)
        {
            _fragments.Add(fragment);
            _titles.Add(title);
        }

        public override int Count => _fragments.Count;

        public override Fragment GetItem(int position)
        {
            return _fragments[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(_titles[position]);
        }
    }
}
