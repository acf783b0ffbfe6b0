// Stand-in (AndroidX): AndroidX.Fragment.App.Fragment; its FragmentManager moves it through the lifecycle.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object, IResultTarget
    {
        FragmentManager childFragmentManager;

        public Fragment()
        {
        }

        /// <summary>0 none, 1 created, 2 view and activity created, 3 started, 4 resumed.</summary>
        internal int State { get; set; }

        internal int ContainerId { get; set; }

        internal ViewGroup Container { get; set; }

        public Bundle Arguments { get; set; }

        public FragmentActivity Activity { get; internal set; }

        public Context Context => Activity;

        public Resources Resources => (Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to a context.")).Resources;

        public FragmentManager FragmentManager { get; internal set; }

        public FragmentManager ChildFragmentManager => childFragmentManager ?? (childFragmentManager = new FragmentManager(this));

        internal FragmentManager ChildManagerIfAny => childFragmentManager;

        public Fragment ParentFragment => FragmentManager?.ParentFragment;

        public string Tag { get; internal set; }

        public int Id => ContainerId;

        public View View { get; internal set; }

        public bool IsAdded => Activity != null && !IsRemoving;

        internal bool IsRemoving { get; set; }

        public bool IsResumed => State == 4;

        /// <summary>
        /// Here a parent is enough. AndroidX also requires that the fragment is not hidden and that
        /// its view is attached to a window.
        /// </summary>
        public bool IsVisible => IsAdded && View != null && View.Parent != null && View.Visibility == ViewStates.Visible;

        public bool HasOptionsMenu { get; set; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Host.StartActivity(Activity, intent, requestCode, this);
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Every permission comes back Granted through the main queue here; AndroidX asks the
            // user and reports each choice.
            var granted = Array.ConvertAll(permissions, p => Permission.Granted);
            MainQueue.Post(() => OnRequestPermissionsResult(requestCode, permissions, granted));
        }

        void IResultTarget.DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, (int)resultCode, data);
        }

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public override string ToString()
        {
            // Only the type name and tag here; AndroidX also prints a hash code and the fragment's
            // ID.
            return GetType().Name + (Tag == null ? string.Empty : " " + Tag);
        }
    }
}
