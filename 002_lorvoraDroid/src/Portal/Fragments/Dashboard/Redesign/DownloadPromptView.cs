/*
 * Dialog that asks whether to open a product as it is or to download it first. Init keeps one
 * shared instance in a static field and stores the product statically, so both buttons report the
 * product passed most recently. The OPEN and DOWNLOAD events go to the parent fragment when it
 * implements IDownloadsPrompt. DOWNLOAD also asks the hosting context, when it is an
 * INavigationListener, to open downloads. OnDestroy clears the shared instance so the next Init
 * builds a new dialog.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using lorvora.Droid.Interface;
using lorvora.Droid.Portal.Adapters.Redesign;
using static ZalnoFen.App;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Home;
namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    public class DownloadPromptView : DialogFragment
    {
        /// <summary>
        /// Static, so a dialog the framework recreates through the parameterless constructor still
        /// sees the last product given to Init.
        /// </summary>
        private static Product _product;
        private Button _openanyway;
        private Button _download;
        private ImageView _closeimg;
        private IDownloadsPrompt _listener;
        private INavigationListener _navigationListener;
        private static DownloadPromptView downloadPromptView;

        /// <summary>
        /// Returns the shared instance while it exists, only updating the product, so a second Init
        /// while shown yields the same dialog.
        /// </summary>
        public static DownloadPromptView Init(Product product)
        {
            _product = product;
            if (downloadPromptView == null)
            {
                downloadPromptView = new DownloadPromptView(product);
            }
            return downloadPromptView;
        }
        /// <summary>
        /// Android recreates fragments through a public parameterless constructor; this leaves
        /// _product at its current static value.
        /// </summary>
        public DownloadPromptView()
        {

        }
        public DownloadPromptView(Product product)
        {
            _product = product;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // ParentFragment is null when the dialog is shown from an activity; _listener is then
            // null and the ?. calls below skip the event.
            _listener = ParentFragment as IDownloadsPrompt;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.downloadpromptlayout, container, false);
            SetupViewElements(rootView);
            return rootView;
        }
        private void SetupViewElements(View view)
        {
            _openanyway = view.FindViewById<Button>(Resource.Id.btn_open);
            _download = view.FindViewById<Button>(Resource.Id.btn_download);
            _closeimg = view.FindViewById<ImageView>(Resource.Id.closeimg);
            _openanyway.Click += (sender, args) =>
            {
                _listener?.OnDownloadsPromptEvent(UserEvents.OPEN, _product);
                Dismiss();
            };
            _download.Click += (sender, args) =>
            {
                _listener?.OnDownloadsPromptEvent(UserEvents.DOWNLOAD, _product);
                // The event is reported before navigation, and the dialog is dismissed last.
                _navigationListener?.NavigateToDownloads();
                Dismiss();
            };
            _closeimg.Click += (sender, args) =>
            {
                Dismiss();
            };

        }

        public override void OnAttach(Android.Content.Context context)
        {
            base.OnAttach(context);
            // Only a context implementing INavigationListener is kept; otherwise DOWNLOAD reports
            // its event without navigating.
            if (context is INavigationListener)
            {
                _navigationListener = context as INavigationListener;
            }

        }
        public override void OnDetach()
        {
            base.OnDetach();
            // Cleared on detach so the dialog keeps no reference to the activity.
            _navigationListener = null;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Only the instance held in the static field clears it, so destroying another
            // DownloadPromptView leaves the shared one in place.
            if (downloadPromptView == this)
            {
                downloadPromptView = null;
            }
        }

        /// <summary>
        /// Adds the dialog with CommitAllowingStateLoss, so it can be shown after the activity
        /// saved its state. Exceptions are published under "C_DialogueShow" instead of being thrown
        /// to the caller.
        /// </summary>
        public override void Show(FragmentManager manager, string tag)
        {
            try
            {
                FragmentTransaction transaction = manager.BeginTransaction();
                transaction.Add(this, tag);
                transaction.CommitAllowingStateLoss();
            }
            catch (Java.Lang.IllegalStateException ex)
            {
                PublishEvent.PublishExceptionEvent("C_DialogueShow", ex);
            }
            catch (Exception ex)
            {
                PublishEvent.PublishExceptionEvent("C_DialogueShow", ex);
            }
        }

        public override void Dismiss()
        {
            try
            {
                // Same exception handling as Show: failures are published, not thrown.
                base.Dismiss();
            }
            catch (Java.Lang.IllegalStateException ex)
            {
                PublishEvent.PublishExceptionEvent("C_DialogueShow", ex);
            }
            catch (Exception ex)
            {
                PublishEvent.PublishExceptionEvent("C_DialogueShow", ex);
            }
        }
    }

}
