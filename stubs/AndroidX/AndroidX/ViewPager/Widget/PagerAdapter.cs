// Stand-in (AndroidX): AndroidX.ViewPager.Widget.PagerAdapter; NotifyDataSetChanged makes its pager show the page again.
using System;
using Android.OS;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // AndroidX throws UnsupportedOperationException here; this stub throws a plain Java
            // exception.
            throw new Java.Lang.Exception("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }

        public virtual bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }

        public virtual float GetPageWidth(int position)
        {
            return 1f;
        }

        public virtual IParcelable SaveState()
        {
            return null;
        }

        public virtual void RestoreState(IParcelable state, Java.Lang.ClassLoader loader)
        {
        }

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }
}
