// Stand-in (AndroidX): AndroidX.Fragment.App.FragmentTransaction; Commit runs it on the main queue, and a popped
// back stack entry undoes it.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace AndroidX.Fragment.App
{
    /// <summary>
    /// Ops are recorded and applied later by Run through the manager; unlike AndroidX, Commit
    /// always returns 0 rather than the back stack id or a negative number.
    /// </summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(string op, int containerId, ViewGroup container, Fragment fragment, string tag)> ops = new List<(string, int, ViewGroup, Fragment, string)>();
        readonly List<(string op, Fragment fragment, int containerId)> done = new List<(string, Fragment, int)>();
        bool committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        internal string BackStackName { get; private set; }

        internal bool AddedToBackStack { get; private set; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Op("add", containerViewId, null, fragment, null);
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            return Op("add", containerViewId, null, fragment, tag);
        }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            return Op("add", 0, null, fragment, tag);
        }

        internal FragmentTransaction Add(ViewGroup container, Fragment fragment)
        {
            return Op("add", container.Id, container, fragment, null);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            return Op("replace", containerViewId, null, fragment, null);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            return Op("replace", containerViewId, null, fragment, tag);
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            return Op("remove", 0, null, fragment, null);
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            AddedToBackStack = true;
            BackStackName = name;
            return this;
        }

        /// <summary>
        /// Both animation ids are ignored here; AndroidX would apply them to the fragments' enter
        /// and exit.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit)
        {
            return this;
        }

        public int Commit()
        {
            Check();
            manager.Enqueue(this);
            return 0;
        }

        public int CommitAllowingStateLoss()
        {
            return Commit();
        }

        /// <summary>
        /// Unlike AndroidX, where commitNow is public and throws if AddToBackStack was called, this
        /// stub has no such check.
        /// </summary>
        internal void CommitNow()
        {
            Check();
            manager.Execute(this);
        }

        void Check()
        {
            if (committed)
            {
                throw new Java.Lang.IllegalStateException("commit already called");
            }
            committed = true;
        }

        FragmentTransaction Op(string op, int containerId, ViewGroup container, Fragment fragment, string tag)
        {
            ops.Add((op, containerId, container, fragment, tag));
            return this;
        }

        internal void Run()
        {
            foreach (var (op, containerId, container, fragment, tag) in ops)
            {
                switch (op)
                {
                    case "add":
                        manager.AddFragment(fragment, containerId, container, tag);
                        done.Add(("add", fragment, containerId));
                        break;
                    case "replace":
                        foreach (var old in manager.InContainer(containerId))
                        {
                            manager.RemoveFragment(old);
                            done.Add(("remove", old, containerId));
                        }
                        manager.AddFragment(fragment, containerId, container, tag);
                        done.Add(("add", fragment, containerId));
                        break;
                    case "remove":
                        done.Add(("remove", fragment, fragment.ContainerId));
                        manager.RemoveFragment(fragment);
                        break;
                }
            }
        }

        /// <summary>Undoes what Run did, last first.</summary>
        internal void Reverse()
        {
            foreach (var (op, fragment, containerId) in Enumerable.Reverse(done).ToList())
            {
                if (op == "add")
                {
                    manager.RemoveFragment(fragment);
                }
                else
                {
                    manager.AddFragment(fragment, containerId, null, null);
                }
            }
            done.Clear();
        }
    }
}
