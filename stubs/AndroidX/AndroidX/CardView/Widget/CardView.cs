// Stand-in (AndroidX): AndroidX.CardView.Widget.CardView.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context)
            : base(context)
        {
        }

        public CardView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public void SetCardBackgroundColor(int color)
        {
            // Plain background here; AndroidX keeps the card's rounded corners.
            SetBackgroundColor(new Color(color));
        }
    }
}
