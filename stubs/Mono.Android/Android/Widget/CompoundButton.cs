// Stand-in (Mono.Android): Android.Widget.CompoundButton; a click toggles Checked.
using Android.Content;
using Android.StandIn;
using Android.Util;

namespace Android.Widget
{
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context)
            : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            isChecked = attrs?.GetAttributeValue(ResourceTable.AndroidNs, "checked") == "true";
        }

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                // Raises no CheckedChange event here, unlike Android, which notifies its listener
                // when the state changes.
                isChecked = value;
            }
        }

        public override bool PerformClick()
        {
            if (Enabled)
            {
                Toggle();
            }
            return base.PerformClick();
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override string ToString()
        {
            return base.ToString() + (Checked ? " [x]" : " [ ]");
        }
    }
}
