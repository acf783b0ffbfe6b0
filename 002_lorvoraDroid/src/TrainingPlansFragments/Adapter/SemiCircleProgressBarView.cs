/*
 * Draws a semicircular progress gauge by clipping a square gauge image to a pie slice. The image
 * is scaled once at construction. setClipping rebuilds the slice, and OnDraw clips to it before
 * drawing, so nothing shows until setClipping is called.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace lorvora.Droid.TrainingPlansFragments.Adapter
{
    public class SemiCircleProgressBarView : View
    {
        protected Path mClippingPath;
        protected Context mContext;
        protected Bitmap mBitmap;
        float mPivotX;
        float mPivotY;


        public SemiCircleProgressBarView(Context context) : base(context)
        {
            mContext = context;
            initilizeImage();
        }

        public SemiCircleProgressBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mContext = context;
            initilizeImage();
        }

        void initilizeImage()
        {
            mClippingPath = new Path();
            mPivotX = getScreenGridUnit();
            mPivotY = 0;

            Bitmap userImage = BitmapFactory.DecodeResource(mContext.Resources, Resource.Mipmap.semi_progress_bar_grey);
            // The image is 30 grid units square and placed one unit from the left. On a
            // 1080-pixel-wide screen the unit is 33, giving a 990 by 990 bitmap at x = 33.
            int imageWidth = (int)(getScreenGridUnit() * 30);
            int imageHeight = (int)(getScreenGridUnit() * 30);
            mBitmap = Bitmap.CreateScaledBitmap(userImage, imageWidth, imageHeight, false);
        }

        public void setClipping(float progress)
        {
            // Maps a 0 to 100 percentage onto a sweep of up to 180 degrees. The sweep starts at
            // the left and turns clockwise over the top, so 50 gives 90 degrees and ends at the
            // top.
            float toAngle = progress * 180 / 100;
            mClippingPath.Reset();
            var rect = new RectF(mPivotX, mPivotY, mPivotX + mBitmap.Width, mPivotY + mBitmap.Height);


            mClippingPath.MoveTo(rect.CenterX(), rect.CenterY());
            mClippingPath.AddArc(rect, 180, toAngle);
            // Closing back at the centre makes the clip a wedge rather than a thin arc.
            mClippingPath.LineTo(rect.CenterX(), rect.CenterY());
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            canvas.ClipPath(mClippingPath);
            canvas.DrawBitmap(mBitmap, mPivotX, mPivotY, null);
        }

        private float getScreenGridUnit()
        {
            DisplayMetrics metrics = new DisplayMetrics();
            IWindowManager wm = mContext.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            wm.DefaultDisplay.GetMetrics(metrics);

            // Integer division, so 1080 / 32 gives 33, not 33.75.
            return metrics.WidthPixels / 32;
        }
    }
}
