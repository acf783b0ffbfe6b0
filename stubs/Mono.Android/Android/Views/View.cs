// Stand-in (Mono.Android): Android.Views.View, a node of the stand-in view tree with its state and events (no drawing).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.StandIn;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        Dictionary<int, Java.Lang.Object> keyedTags;
        IOnClickListener clickListener;
        IOnTouchListener touchListener;
        ViewTreeObserver observer;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
            // Only visibility and enabled are read here; Android also takes padding, background,
            // clickable, focusable and more from the attributes.
            string visibility = attrs?.GetAttributeValue(ResourceTable.AndroidNs, "visibility");
            if (visibility != null)
            {
                Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            string enabled = attrs?.GetAttributeValue(ResourceTable.AndroidNs, "enabled");
            if (enabled != null)
            {
                Enabled = enabled == "true";
            }
        }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Context Context { get; }

        public virtual int Id { get; set; } = -1;

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public float Alpha { get; set; } = 1;

        public Drawable Background { get; set; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        /// <summary>
        /// Always 0, as nothing is measured; Android fills it in during the measure pass.
        /// </summary>
        public int MeasuredHeight => 0;

        public ViewTreeObserver ViewTreeObserver => observer ?? (observer = new ViewTreeObserver());

        public IBinder WindowToken => null;

        public event EventHandler Click;

        public void SetOnClickListener(IOnClickListener listener)
        {
            clickListener = listener;
            Clickable = true;
        }

        public void SetOnTouchListener(IOnTouchListener listener)
        {
            touchListener = listener;
        }

        /// <summary>Clicks the view as a tap would: the Click handlers and the click listener run if the view is enabled.</summary>
        public virtual bool PerformClick()
        {
            // Android's PerformClick calls the listener even when the view is disabled; here a
            // disabled view does nothing and returns false.
            if (!Enabled)
            {
                return false;
            }
            bool handled = Click != null || clickListener != null;
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            return handled;
        }

        public Java.Lang.Object GetTag(int key)
        {
            return keyedTags != null && keyedTags.TryGetValue(key, out var tag) ? tag : null;
        }

        public void SetTag(int key, Java.Lang.Object tag)
        {
            (keyedTags ?? (keyedTags = new Dictionary<int, Java.Lang.Object>()))[key] = tag;
        }

        public View FindViewById(int id)
        {
            return id == -1 ? null : FindViewTraversal(id);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public bool Post(Action action)
        {
            MainQueue.Post(action);
            return true;
        }

        public bool Post(Java.Lang.IRunnable action)
        {
            MainQueue.Post(action.Run);
            return true;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : Context.Resources.GetDrawable(resid);
        }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public bool RequestFocus()
        {
            return Focusable;
        }

        /// <summary>
        /// These empty methods do nothing: no focus change, drawing, layout, scrolling, z-order
        /// change or animation happens.
        /// </summary>
        public void ClearFocus()
        {
        }

        public void Invalidate()
        {
        }

        public void RequestLayout()
        {
        }

        public void ScrollTo(int x, int y)
        {
        }

        public void BringToFront()
        {
        }

        public void StartAnimation(Animation animation)
        {
        }

        public void ClearAnimation()
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>The view's state for the stand-in device's screen (text, hint, checked, image...).</summary>
        public override string ToString()
        {
            // Empty for a plain view; Android's View.ToString gives the class name, hash and
            // bounds.
            return string.Empty;
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }
}
