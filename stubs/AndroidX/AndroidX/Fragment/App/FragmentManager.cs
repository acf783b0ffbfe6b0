// Stand-in (AndroidX): AndroidX.Fragment.App.FragmentManager; runs transactions into container views, moves fragments
// through their lifecycle with the host (activity or parent fragment) and keeps the back stack.
using System.Collections.Generic;
using System.Linq;
using Android.StandIn;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity host)
        {
            Host = host;
        }

        internal FragmentManager(Fragment parent)
        {
            ParentFragment = parent;
        }

        internal FragmentActivity Host { get; }

        internal Fragment ParentFragment { get; }

        internal FragmentActivity Activity => Host ?? ParentFragment.Activity;

        /// <summary>The state the fragments may reach: the activity's or the parent fragment's.</summary>
        internal int HostState { get; set; }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            // Searches only added fragments here; AndroidX also finds fragments kept on the back
            // stack.
            return added.LastOrDefault(f => f.Tag == tag);
        }

        public Fragment FindFragmentById(int id)
        {
            return added.LastOrDefault(f => f.ContainerId == id);
        }

        public void PopBackStack()
        {
            MainQueue.Post(() => PopBackStackImmediate());
        }

        public bool PopBackStackImmediate()
        {
            // Pending transactions are not run first here; AndroidX executes them before popping.
            if (backStack.Count == 0)
            {
                return false;
            }
            var last = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            last.Reverse();
            return true;
        }

        public const int PopBackStackInclusive = 1;

        /// <summary>Pops the entries above the one with the name (and that one too with PopBackStackInclusive).</summary>
        public bool PopBackStackImmediate(string name, int flags)
        {
            // With a null name, this pops only the top entry when inclusive and nothing otherwise;
            // AndroidX clears the whole stack for null with PopBackStackInclusive and pops the top
            // entry for null without it. With a name, inclusive pops only that last match here,
            // where AndroidX also pops the matching entries right below it.
            int at = name == null ? backStack.Count - 1 : backStack.FindLastIndex(t => t.BackStackName == name);
            if (at < 0)
            {
                return false;
            }
            int keep = (flags & PopBackStackInclusive) != 0 ? at : at + 1;
            if (keep >= backStack.Count)
            {
                return false;
            }
            while (backStack.Count > keep)
            {
                PopBackStackImmediate();
            }
            return true;
        }

        /// <summary>A committed transaction runs on the main queue, or sooner when the host starts.</summary>
        internal void Enqueue(FragmentTransaction transaction)
        {
            pending.Add(transaction);
            MainQueue.Post(ExecutePendingTransactions);
        }

        internal void ExecutePendingTransactions()
        {
            while (pending.Count > 0)
            {
                var next = pending[0];
                pending.RemoveAt(0);
                Execute(next);
            }
        }

        internal void Execute(FragmentTransaction transaction)
        {
            transaction.Run();
            if (transaction.BackStackName != null || transaction.AddedToBackStack)
            {
                backStack.Add(transaction);
            }
        }

        internal void AddFragment(Fragment fragment, int containerId, ViewGroup container, string tag)
        {
            if (added.Contains(fragment))
            {
                throw new Java.Lang.IllegalStateException("Fragment already added: " + fragment);
            }
            fragment.ContainerId = containerId;
            fragment.Container = container;
            if (tag != null)
            {
                fragment.Tag = tag;
            }
            fragment.FragmentManager = this;
            fragment.IsRemoving = false;
            added.Add(fragment);
            MoveTo(fragment, HostState);
            RefreshMenu(fragment);
        }

        void RefreshMenu(Fragment fragment)
        {
            if (fragment.HasOptionsMenu && Activity?.OptionsMenu != null)
            {
                Activity.InvalidateOptionsMenu();
            }
        }

        internal void RemoveFragment(Fragment fragment)
        {
            if (!added.Remove(fragment))
            {
                return;
            }
            fragment.IsRemoving = true;
            var activity = Activity;
            // This destroys and detaches the fragment even when its transaction sits on the back
            // stack; AndroidX keeps such a fragment created and destroys only its view.
            MoveTo(fragment, 0);
            if (fragment.HasOptionsMenu && activity?.OptionsMenu != null)
            {
                activity.InvalidateOptionsMenu();
            }
        }

        internal IEnumerable<Fragment> InContainer(int containerId)
        {
            return added.Where(f => f.ContainerId == containerId && containerId != 0).ToList();
        }

        /// <summary>The host moved: every fragment follows.</summary>
        internal void DispatchState(int state)
        {
            HostState = state;
            if (state >= 3)
            {
                ExecutePendingTransactions();
            }
            foreach (var fragment in added.ToList())
            {
                MoveTo(fragment, state);
            }
        }

        internal IEnumerable<Fragment> WithMenus()
        {
            foreach (var fragment in added.Where(f => f.State >= 1 && true))
            {
                if (fragment.HasOptionsMenu)
                {
                    yield return fragment;
                }
                if (fragment.ChildManagerIfAny != null)
                {
                    foreach (var child in fragment.ChildManagerIfAny.WithMenus())
                    {
                        yield return child;
                    }
                }
            }
        }

        ViewGroup FindContainer(Fragment fragment)
        {
            if (fragment.Container != null || fragment.ContainerId == 0)
            {
                return fragment.Container;
            }
            View root = Host != null ? Host.Window.DecorView : ParentFragment.View;
            var container = root?.FindViewById(fragment.ContainerId) as ViewGroup;
            if (container == null)
            {
                var name = ResourceTable.NameOf(fragment.ContainerId).name;
                throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + fragment.ContainerId.ToString("x") + " (" + name + ") for fragment " + fragment);
            }
            return container;
        }

        void MoveTo(Fragment f, int target)
        {
            while (f.State < target)
            {
                switch (f.State)
                {
                    case 0:
                        f.Activity = Activity;
                        f.OnAttach(Activity);
                        f.State = 1;
                        // No saved state is passed here; AndroidX hands back the state saved for a
                        // recreated fragment.
                        f.OnCreate(null);
                        break;
                    case 1:
                        var container = FindContainer(f);
                        f.Container = container;
                        f.State = 2;
                        (f as DialogFragment)?.BeforeView();
                        var view = f.OnCreateView(LayoutInflater.From(Activity), container, null);
                        f.View = view;
                        if (view != null)
                        {
                            container?.AddView(view);
                            f.OnViewCreated(view, null);
                        }
                        f.OnActivityCreated(null);
                        f.ChildManagerIfAny?.DispatchState(2);
                        break;
                    case 2:
                        f.State = 3;
                        f.OnStart();
                        f.ChildManagerIfAny?.DispatchState(3);
                        break;
                    case 3:
                        f.State = 4;
                        f.OnResume();
                        f.ChildManagerIfAny?.DispatchState(4);
                        break;
                }
                if (f is DialogFragment dialog)
                {
                    dialog.Moved();
                }
            }
            while (f.State > target)
            {
                switch (f.State)
                {
                    case 4:
                        f.ChildManagerIfAny?.DispatchState(3);
                        f.State = 3;
                        f.OnPause();
                        break;
                    case 3:
                        f.ChildManagerIfAny?.DispatchState(2);
                        f.State = 2;
                        f.OnStop();
                        break;
                    case 2:
                        f.ChildManagerIfAny?.DispatchState(1);
                        f.State = 1;
                        f.OnDestroyView();
                        if (f.View?.Parent is ViewGroup parent)
                        {
                            parent.RemoveView(f.View);
                        }
                        f.View = null;
                        f.Container = null;
                        break;
                    case 1:
                        f.ChildManagerIfAny?.DispatchState(0);
                        f.State = 0;
                        f.OnDestroy();
                        f.OnDetach();
                        f.Activity = null;
                        break;
                }
                if (f is DialogFragment dialog)
                {
                    dialog.Moved();
                }
            }
        }
    }
}
