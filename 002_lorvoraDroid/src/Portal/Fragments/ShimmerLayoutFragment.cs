/*
 * Shows a shimmering placeholder layout. Once the view exists, it finds the ShimmerLayout, sets
 * the sweep duration and starts the animation; pausing the fragment stops it.
 */
using AndroidX.Fragment.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Supercharge;

namespace lorvora.Droid.Portal.Fragments
{
	public class ShimmerLayoutFragment : Fragment
	{
		ShimmerLayout layout;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_bottom_shimmer, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			layout = view.FindViewById<ShimmerLayout>(Resource.Id.shimmer_layout);
			// The duration is in milliseconds, so each shimmer sweep lasts 0.8 seconds.
			layout.SetShimmerAnimationDuration(800);
			layout.StartShimmerAnimation();

		}

		public override void OnPause()
		{
			base.OnPause();
			layout.StopShimmerAnimation();

		}
	}
}
