// Stand-in (AndroidX): AndroidX.AppCompat.App.AppCompatActivity with its support action bar.
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : FragmentActivity
    {
        ActionBar actionBar;

        public ActionBar SupportActionBar => actionBar ?? (actionBar = new ActionBar());

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            actionBar = new ActionBar();
        }

        public virtual bool OnSupportNavigateUp()
        {
            return false;
        }

        /// <summary>The home item goes to OnSupportNavigateUp when nothing else takes it.</summary>
        public override bool SelectMenuItem(IMenuItem item)
        {
            return base.SelectMenuItem(item) || (item.ItemId == Android.Resource.Id.Home && OnSupportNavigateUp());
        }
    }
}
