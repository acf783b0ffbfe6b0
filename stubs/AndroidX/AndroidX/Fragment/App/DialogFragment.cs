// Stand-in (AndroidX): AndroidX.Fragment.App.DialogFragment; Show adds it and opens its dialog as a window on the screen.
using System;
using Android.App;
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class DialogFragment : Fragment
    {
        bool cancelable = true;
        bool dismissed;

        public Dialog Dialog { get; private set; }

        public bool Cancelable
        {
            get => cancelable;
            set
            {
                cancelable = value;
                Dialog?.SetCancelable(value);
            }
        }

        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            return transaction.Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            Dialog?.Dismiss();
            if (FragmentManager != null && IsAdded)
            {
                // Commits allowing state loss here; AndroidX's Dismiss commits normally.
                FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
            }
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        /// <summary>Before the view is made, as on Android: the dialog.</summary>
        internal void BeforeView()
        {
            if (Dialog == null)
            {
                // No saved state is passed here, unlike AndroidX.
                Dialog = OnCreateDialog(null);
                Dialog.SetCancelable(cancelable);
                Dialog.DismissEvent += OnDialogDismissed;
            }
        }

        /// <summary>After each lifecycle step: the view goes into the dialog, which shows once started and closes with the view.</summary>
        internal void Moved()
        {
            if (Dialog == null)
            {
                return;
            }
            if (State >= 2 && View != null && View.Parent == null)
            {
                Dialog.SetContentView(View);
            }
            // The dialog is never hidden on stop here; AndroidX hides it when the fragment stops
            // and shows it again on start.
            if (State >= 3 && !Dialog.IsShowing && !dismissed)
            {
                Dialog.Show();
            }
            else if (State < 2)
            {
                var dialog = Dialog;
                Dialog = null;
                dialog.DismissEvent -= OnDialogDismissed;
                dialog.Dismiss();
            }
        }

        void OnDialogDismissed(object sender, EventArgs e)
        {
            dismissed = true;
            if (FragmentManager != null && IsAdded && !IsRemoving)
            {
                FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
            }
        }
    }
}
