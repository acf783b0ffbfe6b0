// Stand-in (AndroidX): AndroidX.Fragment.App.FragmentActivity; its fragments follow its lifecycle, Back pops their back stack.
using System.Linq;
using Android.App;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager fragments;

        public FragmentManager SupportFragmentManager => fragments ?? (fragments = new FragmentManager(this));

        protected virtual void OnResumeFragments()
        {
        }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
            {
                base.OnBackPressed();
            }
        }

        public override bool SelectMenuItem(IMenuItem item)
        {
            return base.SelectMenuItem(item) || SupportFragmentManager.WithMenus().Any(f => f.OnOptionsItemSelected(item));
        }

        protected internal override void OnStage(LifecycleStage stage)
        {
            switch (stage)
            {
                case LifecycleStage.Create:
                    SupportFragmentManager.DispatchState(2);
                    break;
                case LifecycleStage.Start:
                    SupportFragmentManager.DispatchState(3);
                    break;
                case LifecycleStage.Resume:
                    SupportFragmentManager.DispatchState(4);
                    OnResumeFragments();
                    break;
                case LifecycleStage.Pause:
                    SupportFragmentManager.DispatchState(3);
                    break;
                case LifecycleStage.Stop:
                    SupportFragmentManager.DispatchState(2);
                    break;
                case LifecycleStage.Destroy:
                    SupportFragmentManager.DispatchState(0);
                    break;
                case LifecycleStage.CreateMenu:
                    foreach (var fragment in SupportFragmentManager.WithMenus().ToList())
                    {
                        fragment.OnCreateOptionsMenu(OptionsMenu, MenuInflater);
                    }
                    break;
            }
        }
    }
}
