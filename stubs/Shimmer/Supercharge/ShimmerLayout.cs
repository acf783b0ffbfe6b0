// Stand-in for Supercharge's ShimmerLayout (Supercharge.ShimmerLayout, io.supercharge.shimmerlayout.ShimmerLayout in
// layouts): a FrameLayout that knows whether its shimmer runs and how long one sweep takes; nothing is drawn.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Supercharge
{
    public class ShimmerLayout : FrameLayout
    {
        int animationDuration = 1500;
        bool animating;

        public ShimmerLayout(Context context)
            : base(context)
        {
        }

        public ShimmerLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public void SetShimmerAnimationDuration(int durationMillis)
        {
            animationDuration = durationMillis;
        }

        public void StartShimmerAnimation()
        {
            animating = true;
        }

        public void StopShimmerAnimation()
        {
            animating = false;
        }

        public override string ToString()
        {
            return animating ? "shimmer " + animationDuration + "ms" : string.Empty;
        }
    }
}
