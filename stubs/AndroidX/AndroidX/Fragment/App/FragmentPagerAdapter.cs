// Stand-in (AndroidX): AndroidX.Fragment.App.FragmentPagerAdapter; a page is the fragment GetItem gives, added into the pager, as the state adapter does here.
namespace AndroidX.Fragment.App
{
    public abstract class FragmentPagerAdapter : FragmentStatePagerAdapter
    {
        protected FragmentPagerAdapter(FragmentManager fm)
            : base(fm)
        {
        }

        protected FragmentPagerAdapter(FragmentManager fm, int behavior)
            : base(fm, behavior)
        {
        }
    }
}
