/*
 * Shows the portal notifications layout with no logic of its own. The view is inflated with
 * attachToRoot false because the fragment manager adds it to the container itself.
 */
using AndroidX.Fragment.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace lorvora.Droid.Portal.Fragments
{
	public class NotificationsFragment : Fragment
	{
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_portal_notifications, container, false);
		}
        
	}
}
