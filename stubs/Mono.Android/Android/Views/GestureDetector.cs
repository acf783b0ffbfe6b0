// Stand-in (Mono.Android): Android.Views.GestureDetector (no touches reach it on the stand-in device).
namespace Android.Views
{
    public class GestureDetector : Java.Lang.Object
    {
        public GestureDetector(IOnGestureListener listener)
        {
        }

        /// <summary>
        /// Always false without calling the listener; Android routes the event to it.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e) => false;

        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);

            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);

            void OnLongPress(MotionEvent e);

            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);

            void OnShowPress(MotionEvent e);

            bool OnSingleTapUp(MotionEvent e);
        }
    }
}
