using AndroidX.AppCompat.App;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace lorvora.Droid.Theme.One.Activity
{
    /// <summary>
    /// Base of the app's shell and list screens: they bring their own toolbar.
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity
    {
        /// <summary>
        /// Makes the toolbar the action bar; the screen draws its own title or logo in it.
        /// </summary>
        protected void SetUpActionBar(Toolbar toolbar)
        {
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayShowTitleEnabled(false);
        }
    }
}
