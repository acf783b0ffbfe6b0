/*
 * Keeps a separate corner radius for each of the four corners of an image view. Setting any one of
 * them stores the value and calls Invalidate, so the view is drawn again with the new value on its
 * next draw pass.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace lorvora.Droid.Helpers
{
    /// <summary>
    /// An image view whose corners are rounded, each with its own radius in pixels.
    /// </summary>
    public class RadiusImageView : ImageView
    {
        /// <summary>
        /// Radii in pixels. All are zero until a setter runs, and each getter returns the stored
        /// value unchanged.
        /// </summary>
        int _radiusTopLeft, _radiusTopRight, _radiusBottomLeft, _radiusBottomRight;

        public RadiusImageView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Used when the view is inflated from a layout. The attribute set goes only to ImageView,
        /// so the radii still start at zero.
        /// </summary>
        public RadiusImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int RadiusTopLeft
        {
            get { return _radiusTopLeft; }
            // Invalidate asks Android to redraw the view. Without it, a changed radius would not
            // show until something else caused a redraw.
            set { _radiusTopLeft = value; Invalidate(); }
        }

        public int RadiusTopRight
        {
            get { return _radiusTopRight; }
            set { _radiusTopRight = value; Invalidate(); }
        }

        public int RadiusBottomLeft
        {
            get { return _radiusBottomLeft; }
            set { _radiusBottomLeft = value; Invalidate(); }
        }

        public int RadiusBottomRight
        {
            get { return _radiusBottomRight; }
            set { _radiusBottomRight = value; Invalidate(); }
        }
    }
}
