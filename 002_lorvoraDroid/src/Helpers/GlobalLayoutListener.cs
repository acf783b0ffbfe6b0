/*
 * Watches the global layout passes of one view and reports its measured height to an
 * ILayoutCompleted listener. The first height change is reported with false. The listener then
 * removes itself and reports the height again with true once a second change is seen or more than
 * five passes have run.
 */
using Android.Views;
using lorvora.Droid.Interface;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Helper;
using Java.Lang;
using System;
using static Android.Views.ViewTreeObserver;

namespace lorvora.Droid.Helpers
{
    public class GlobalLayoutListener : Java.Lang.Object, IOnGlobalLayoutListener
    {
        View _view;
        ILayoutCompleted _listener;
        int _count;
        int _updateCount;
        int _height;

        public GlobalLayoutListener(View view, ILayoutCompleted listener)
        {
            _view = view;
            _listener = listener;
        }

        public void OnGlobalLayout()
        {
           
            _count++;
                       
            // Example: the height goes 0 → 300 on pass 1, giving the report (300, false). If a
            // later pass measures 320, _updateCount becomes 2 and the final report is (320, true);
            // otherwise the final report comes on pass 6. A view whose measured height stays 0
            // never counts as changed.
            if (_height != _view.MeasuredHeight)
            {
                _updateCount++;
                _height = _view.MeasuredHeight;
                if (_updateCount == 1 && _listener != null)
                {
                    _listener.OnLayoutCompleted(_view.MeasuredHeight,false);
                }
            }

            // The listener is unregistered before the final report, so OnLayoutCompleted with true
            // fires at most once per instance.
            if (_count > 5 || _updateCount > 1)
            {
                _view.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
                if (_listener != null)
                {
                    _listener.OnLayoutCompleted(_view.MeasuredHeight, true);
                }
            }
     }
    }
}
