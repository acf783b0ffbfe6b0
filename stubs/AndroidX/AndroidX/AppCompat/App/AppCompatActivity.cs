// Stand-in (AndroidX): AndroidX.AppCompat.App.AppCompatActivity with its support action bar; the toolbar shows the
// options menu's action views (a search box), as the app bar does.
using System.Collections.Generic;
using Android.App;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : FragmentActivity
    {
        ActionBar actionBar;
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        readonly List<View> actionViews = new List<View>();

        public ActionBar SupportActionBar => actionBar ?? (actionBar = new ActionBar());

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            actionBar = new ActionBar();
            this.toolbar = toolbar;
        }

        protected internal override void OnStage(LifecycleStage stage)
        {
            base.OnStage(stage);
            if (stage != LifecycleStage.CreateMenu || toolbar == null)
            {
                return;
            }
            actionViews.ForEach(toolbar.RemoveView);
            actionViews.Clear();
            for (int i = 0; i < OptionsMenu.Size(); i++)
            {
                var view = OptionsMenu.GetItem(i).ActionView;
                if (view != null && view.Parent == null)
                {
                    actionViews.Add(view);
                    toolbar.AddView(view);
                }
            }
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
