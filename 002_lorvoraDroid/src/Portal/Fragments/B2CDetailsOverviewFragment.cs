/*
 * Shows a product's detail overview (collections, duration, learners, publisher, HTML overview and
 * objective, access duration, certificate validity and speciality) next to a download panel whose
 * state follows the product's stored download status. OnCreate loads the product and an assignment
 * from the arguments, falling back to a helper-chosen assignment. OnCreateView binds the views,
 * fills the details and, for logged-in users or free products, sets up the download panel.
 * Download buttons and collection rows call OnShelfItemClicked with numeric view types, progress
 * callbacks redraw the panel through SetProductStatus, and OnResume notifies the parent fragment
 * after the reader was opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Helper;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;

namespace lorvora.Droid.Portal.Fragments
{
    public class B2CDetailsOverviewFragment : IPCBaseFragment, ICollectionClick
    {
        private JsonSerializerSettings _settingsJson;
        private List<Contributor> _contributer;
        private List<string> _learners;
        private TextView _duration, _Learner, _publisherName, _downloadProgressText,
            _downloadHeading, _downloadText, _accessDuration, _certificateValidity, _collectionCaption, _speciality;
        WebView _objectiveWeb, _overviewWeb;
        private Product _product;
        private Button _downloadcCancelBtn, _downloadDeleteBtn;
        /// <summary>
        /// Placeholder shown when the product has no publisher; a text equal to it hides the
        /// publisher row, and the learners row is hidden by the same comparison.
        /// </summary>
        private const string PUBLISHER_NAME = "--";


        LinearLayout _downloadStartLayout, _downloadCompletedLayout, _downloadPauseResumeLayout, _downloadWaitingLayout;
        RelativeLayout _downloadLayout;
        ProgressBar _downloadProgress;
        /// <summary>
        /// Set when view type 1 is dispatched and consumed in OnResume.
        /// </summary>
        private bool _readerLaunched;

        private IMessageChildViews _listener;
        private Button _cancelWaiting;

        private View _publisherLayout;
        private View _durationLayout;
        private View _overviewLayout;
        private View _objectiveElementLayout;
        private View _objectiveLayout;
        private View _learnersLayout;
        private View _accessDurationLayout;
        private View _certificateValidityLayout;
        private View _collectionLayout;
        private View _specialityLayout;
        private RecyclerView _collectionList;

        /// <summary>
        /// An assignmentId of -1 means no specific assignment; SetParameters then falls back to the
        /// assignment chosen by AssignmentHelper.
        /// </summary>
        public static B2CDetailsOverviewFragment GetInstance(int productId, int assignmentId)
        {
            B2CDetailsOverviewFragment fragment = new B2CDetailsOverviewFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.PRODUCT_ID, productId);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, assignmentId);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetParameters(Arguments);
        }


        private void SetParameters(Bundle bundle)
        {
            _product = DBService.GetDB().GetProduct(bundle.GetInt(FragmentArgumentKeys.PRODUCT_ID));
            int assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            // -1 skips the lookup; a null result from either path is replaced by the assignment
            // AssignmentHelper picks for the product, so _assignment is null only if the helper
            // also returns null.
            _assignment = assignmentId == -1 ? null : DBService.GetDB().GetAssignment(assignmentId);
            _assignment = _assignment ?? AssignmentHelper.GetRelevantAssignment(_product);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_details_overview, null);
            // Views are bound before any detail or download state is written to them.
            GetComponentsFromLayout(view);
            HandlePrePostLayoutVisibility();
            return view;
        }

        /// <summary>
        /// Details are filled in every case. Logged-in users get the download panel unless
        /// DisbaleDownloadForAssignment says otherwise; signed-out users see it hidden unless the
        /// business model is "free", in which case the same check decides.
        /// </summary>
        private void HandlePrePostLayoutVisibility()
        {
            SetDetails();
            if (App.isLoggedIn)
            {
                HandleDownloadLayoutVisibility(_assignment);
                SetProductStatus();
            }
            else
            {
                _downloadLayout.Visibility = ViewStates.Gone;
                if (_product.Meta != null && _product.Meta.BusinessModel != null && _product.Meta.BusinessModel == "free")
                {
                    HandleDownloadLayoutVisibility(_assignment);
                    SetProductStatus();
                }
            }
        }


        private void SetDetails()
        {
            // The caption picks singular or plural wording by collection count: 2 collections
            // select other_Collections and 1 selects single_Collection. With none, the whole
            // section is collapsed.
            if (_product.Collections != null && _product.Collections.Count > 0)
            {
                _collectionCaption.Text = GetString(_product.Collections.Count > 1
                    ? Resource.String.other_Collections
                    : Resource.String.single_Collection);
                _collectionList.SetAdapter(new CollectionAdapter(_product.Collections, this));
                _collectionList.SetLayoutManager(new LinearLayoutManager(Activity));
            }
            else
            {
                _collectionLayout.Visibility = ViewStates.Gone;
            }

            // A zero or negative duration, or no Meta, hides the duration row.
            if (_product.Meta != null && _product.Meta.Duration > 0)
            {
                _duration.Text = CommonUtils.GetDuration(_product.Meta.Duration).Trim();
            }
            else
            {
                _durationLayout.Visibility = ViewStates.Gone;
            }

            // An empty or null learner string from FetchLearners falls back to a resource text;
            // the row is hidden only when the resulting text equals the "--" placeholder.
            _Learner.Text = string.IsNullOrEmpty(CommonUtils.GetInstance().FetchLearners(_product.CustomMeta))?Resources.GetString(Resource.String.no_learner_syvalin): CommonUtils.GetInstance().FetchLearners(_product.CustomMeta);
            _learnersLayout.Visibility = _Learner.Text == PUBLISHER_NAME ? ViewStates.Gone : ViewStates.Visible;
            _publisherName.Text = string.IsNullOrEmpty(_product.Publisher) ? PUBLISHER_NAME : _product.Publisher;
            _publisherLayout.Visibility =
                _publisherName.Text == PUBLISHER_NAME ? ViewStates.Gone : ViewStates.Visible;
            // Missing fields default to empty text, and each row whose value stays empty is hidden
            // below.
            var overviewValue = _product.Description ?? "";
            string specialityValue = "";
            var objectiveValue = "";
            var accessDurationValue = "";
            var certificateValidityValue = "";
            if (_product.Meta != null && _product.Meta.Objective != null)
            {
                objectiveValue = _product.Meta.Objective;
            }

            if (_product.CustomMeta != null)
            {
                if (_product.CustomMeta.CourseAccessDuration != null)
                {
                    accessDurationValue = _product.CustomMeta.CourseAccessDuration;
                }

                if (_product.CustomMeta.CertificateValidity != null)
                {
                    certificateValidityValue = _product.CustomMeta.CertificateValidity;
                }

                if (_product.CustomMeta.Speciality != null)
                {
                    specialityValue = _product.CustomMeta.Speciality;
                }
            }



            // Both HTML blocks load with a null base URL and a client that hands http and mailto
            // links to outside apps; the font size is fixed at 14 and built-in zoom controls are
            // off.
            _overviewWeb.SetWebViewClient(new MywebviewClient(Context));
            _overviewWeb.LoadDataWithBaseURL(null, overviewValue, "text/html", "UTF-8", null);
            _overviewWeb.Settings.BuiltInZoomControls = false;
            _overviewWeb.Settings.DefaultFontSize = 14;
            _objectiveWeb.SetWebViewClient(new MywebviewClient(Context));
            _objectiveWeb.LoadDataWithBaseURL(null, objectiveValue, "text/html", "UTF-8", null);
            _objectiveWeb.Settings.BuiltInZoomControls = false;
            _objectiveWeb.Settings.DefaultFontSize = 14;
            if (overviewValue == "")
                _overviewLayout.Visibility = ViewStates.Gone;
            if (objectiveValue == "")
                _objectiveLayout.Visibility = ViewStates.Gone;
            _accessDuration.Text = accessDurationValue;
            _certificateValidity.Text = certificateValidityValue;
            _speciality.Text = specialityValue;
            if (accessDurationValue == "")
                _accessDurationLayout.Visibility = ViewStates.Gone;

            if (certificateValidityValue == "")
                _certificateValidityLayout.Visibility = ViewStates.Gone;
            if (specialityValue == "")
                _specialityLayout.Visibility = ViewStates.Gone;
        }


        private void GetComponentsFromLayout(View view)
        {
            _downloadHeading = view.FindViewById<TextView>(Resource.Id.text_download_heading);
            _duration = view.FindViewById<TextView>(Resource.Id.text_duration);
            _Learner = view.FindViewById<TextView>(Resource.Id.veteranTextView);
            _publisherName = view.FindViewById<TextView>(Resource.Id.txt_publisher_name);
            _publisherLayout = view.FindViewById(Resource.Id.layout_publisher);
            _downloadProgressText = view.FindViewById<TextView>(Resource.Id.download_progress_indicator);
            _overviewWeb = view.FindViewById<WebView>(Resource.Id.wb_Description);
            _objectiveWeb = view.FindViewById<WebView>(Resource.Id.txt_objective_details);
            _downloadcCancelBtn = view.FindViewById<Button>(Resource.Id.button_download_cancel);
            _downloadDeleteBtn = view.FindViewById<Button>(Resource.Id.button_download_delete);
            _downloadStartLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_download_use_network);
            _downloadPauseResumeLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_download_cancel);
            _downloadCompletedLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_download_delete);
            _downloadLayout = view.FindViewById<RelativeLayout>(Resource.Id.layout_download);
            _downloadProgress = view.FindViewById<ProgressBar>(Resource.Id.downloadProgressBar);
            // _downloadText and _downloadHeading are bound to the same view id, so both branches
            // below write the same TextView.
            _downloadText = view.FindViewById<TextView>(Resource.Id.text_download_heading);
            _accessDuration = view.FindViewById<TextView>(Resource.Id.txt_accessDuration);
            _certificateValidity = view.FindViewById<TextView>(Resource.Id.txt_certificateValidity);
            _collectionCaption = view.FindViewById<TextView>(Resource.Id.collection_caption);
            _speciality = view.FindViewById<TextView>(Resource.Id.txt_speciality);

            // Only the two spellings "eBook" and "ebook" get the fixed resource heading. Other
            // types build the text from the type name, so "VIDEO" becomes "Download Video for
            // offline viewing."
            if (_product.ProductType.Equals("eBook") || _product.ProductType.Equals("ebook"))
                _downloadHeading.Text = Resources.GetString(Resource.String.download_ebook);
            else
            {
                _downloadText.Text =
                    @"Download " + char.ToUpperInvariant(_product.ProductType[0]) +
                    _product.ProductType.Substring(1).ToLower() + @" for offline viewing.";
            }

            _settingsJson = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };

            _collectionLayout = view.FindViewById(Resource.Id.collectionLayout);
            _collectionList = view.FindViewById<RecyclerView>(Resource.Id.collection_list);
            _durationLayout = view.FindViewById(Resource.Id.durationLayout);
            _objectiveLayout = view.FindViewById(Resource.Id.objectiveLayout);
            _learnersLayout = view.FindViewById(Resource.Id.learnersLayout);
            _publisherLayout = view.FindViewById(Resource.Id.layout_publisher);
            _overviewLayout = view.FindViewById(Resource.Id.overviewLayout);
            _accessDurationLayout = view.FindViewById(Resource.Id.accessDurationLayout);
            _certificateValidityLayout = view.FindViewById(Resource.Id.certificateValidityLayout);
            _specialityLayout = view.FindViewById(Resource.Id.specialityLayout);
            _downloadWaitingLayout = view.FindViewById<LinearLayout>(Resource.Id.linearLayout_download_waiting);
            _cancelWaiting = view.FindViewById<Button>(Resource.Id.button_cancel_waiting);
        }


        /// <summary>
        /// Hides the panel and returns when DisbaleDownloadForAssignment is true for this
        /// assignment and product; otherwise shows it and attaches the button handlers, so a hidden
        /// panel gets no handlers.
        /// </summary>
        private void HandleDownloadLayoutVisibility(Assignment assignment)
        {
            if (CommonUtils.GetInstance().DisbaleDownloadForAssignment(assignment, _product))
            {
                _downloadLayout.Visibility = ViewStates.Gone;
                return;
            }

            _downloadLayout.Visibility = ViewStates.Visible;
            SetUpButtonEvents();
        }

        /// <summary>
        /// Progress callbacks for other products are ignored; the sort flag is not used here.
        /// </summary>
        protected override void UpdateCardForProgressChange(int productId, bool sort)
        {
            if (_product.ProductId != productId) return;
            SetProductStatus();
        }

        /// <summary>
        /// Starting sends view type 20 only when the stored status is 0, and deleting asks for
        /// confirmation only when it is 3, so taps in other states do nothing beyond the progress
        /// reset. Both cancel buttons share DownloadCancelEvent.
        /// </summary>
        void SetUpButtonEvents()
        {
            _downloadcCancelBtn.Click += (a, c) => { DownloadCancelEvent(); };
            _downloadStartLayout.Click += (sender, e) =>
            {
                _downloadProgress.Progress = 100;
                _downloadProgressText.Text = "0%";
                if (DBService.GetDB().GetStatus(_product.ProductId) == 0)
                {
                    OnShelfItemClicked(_product, 20);
                }
            };
            _downloadDeleteBtn.Click += (sender, e) =>
            {
                if (DBService.GetDB().GetStatus(_product.ProductId) == 3)
                {
                    ShowOfflineDeleteDialogue();
                }
            };
            _cancelWaiting.Click += (sender, e) => { DownloadCancelEvent(); };
        }

        /// <summary>
        /// dialog is declared before the button callbacks so they capture the variable; Create
        /// assigns it before either button can be pressed. Confirming sends view type 21 and
        /// re-reads the status to update the panel.
        /// </summary>
        private void ShowOfflineDeleteDialogue()
        {
            Android.App.Dialog dialog = null;
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            alert.SetTitle(Activity.Resources.GetString(Resource.String.delete_download));
            alert.SetMessage(Activity.Resources.GetString(Resource.String.delete_download_message));
            alert.SetPositiveButton(Activity.Resources.GetString(Resource.String.s_delete),
                (senderAlert, args1) =>
                {
                    OnShelfItemClicked(_product, 21);
                    SetProductStatus();
                    dialog.Dismiss();
                });

            alert.SetNegativeButton(Activity.Resources.GetString(Resource.String.s_cancel),
                (senderAlert, args1) => { dialog.Dismiss(); });

            dialog = alert.Create();
            dialog.Show();
        }


        /// <summary>
        /// Every view type is forwarded with the parent's animation image view in place of the
        /// given view argument; only type 1 marks the reader as launched.
        /// </summary>
        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            if (viewType == 1)
            {
                _readerLaunched = true;
            }

            base.OnShelfItemClicked(obj, viewType, _listener.GetImageViewForAnimation());
        }

        /// <summary>
        /// After a reader return, the parent refreshes its result data, and for an assignment whose
        /// time is PAST it also repopulates assignment data and status.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (_readerLaunched)
            {
                _readerLaunched = false;
                if (_listener != null)
                {
                    _listener.RefreshResultData();
                }

                if (AssignmentHelper.GetAssignmentTime(_assignment) == ZalnoFen.Enumerations.AssignmentTime.PAST)
                {
                    _listener.RePopulateAssignmentDataAndStatus();
                }
            }
        }

        /// <summary>
        /// Maps the stored download status to one panel state: 0 shows the start layout with
        /// progress 0, 3 the completed layout, 1 the waiting layout, and 2 or 4 the pause/resume
        /// layout with the stored percentage. Other values leave the panel as it was.
        /// </summary>
        private void SetProductStatus()
        {
            switch (DBService.GetDB().GetStatus(_product))
            {
                case 0:
                    InitiateDownload();
                    _downloadProgress.Progress = 0;
                    _downloadProgressText.Text = "0%";
                    break;
                case 3:
                    DownloadCompleted();
                    _downloadProgress.Progress = 100;
                    _downloadProgressText.Text = "0%";
                    break;
                case 1:
                    DownloadWaitingStatus();
                    break;
                case 2:
                case 4:
                    PauseResumeStatus();
                    SetDownloadProgressValue();
                    break;
            }
        }


        /// <summary>
        /// Reads the stored percentage for the product; a stored 42 sets the bar to 42 and the
        /// label to "42%".
        /// </summary>
        private void SetDownloadProgressValue()
        {
            _downloadProgress.SetProgressDrawableTiled(Activity.GetDrawable(Resource.Drawable.progress_bar_style));
            var downloadProgress = DBService.GetDB().FetchDownloadProgress(_product.ProductId);
            _downloadProgress.Progress = downloadProgress;
            _downloadProgressText.Text = downloadProgress + "%";
        }

        /// <summary>
        /// Each of the four panel-state methods makes exactly one of the start, pause/resume,
        /// completed and waiting layouts visible and hides the other three.
        /// </summary>
        public void InitiateDownload()
        {
            _downloadStartLayout.Visibility = ViewStates.Visible;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }


        private void PauseResumeStatus()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            _downloadPauseResumeLayout.Visibility = ViewStates.Visible;
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }

        void DownloadCompleted()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Visible;
            _downloadWaitingLayout.Visibility = ViewStates.Gone;
        }

        private void DownloadWaitingStatus()
        {
            _downloadStartLayout.Visibility = ViewStates.Gone;
            _downloadPauseResumeLayout.Visibility = ViewStates.Gone;
            _downloadCompletedLayout.Visibility = ViewStates.Gone;
            _downloadWaitingLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Resets the panel to its start state before sending view type 22, so the start layout
        /// shows even before any progress callback arrives.
        /// </summary>
        private void DownloadCancelEvent()
        {
            InitiateDownload();
            _downloadProgress.Progress = 0;
            _downloadProgressText.Text = "0%";
            OnShelfItemClicked(_product, 22);
        }


        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            if (ParentFragment is IMessageChildViews)
            {
                _listener = ParentFragment as IMessageChildViews;
            }
        }

        /// <summary>
        /// When the user answers yes to the downloads prompt, the host activity finishes with
        /// Result.Ok and a navigateToDownloads extra of true for its caller to read.
        /// </summary>
        public override void OnDownloadsPromptEvent(UserEvents userEvent, Product product)
        {
            base.OnDownloadsPromptEvent(userEvent, product);
            if (userEvent == UserEvents.CLICKED_YES)
            {
                Intent returnIntent = new Intent();
                returnIntent.PutExtra("navigateToDownloads", true);
                Activity.SetResult(Result.Ok, returnIntent);
                Activity.Finish();
            }
        }
        
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Opens the collection as the product stored under the collection's id, dispatched as view
        /// type 2 with the parent's animation view.
        /// </summary>
        public void OnCollectionClicked(Collection collection)
        {
            this.OnShelfItemClicked(DBService.GetDB().GetProduct(collection.CollectionId), 2, _listener.GetImageViewForAnimation());
        }
        /// <summary>
        /// Sends links starting with "http" (which covers https) or "mailto:" to whatever app
        /// handles ACTION_VIEW, and leaves all other URLs to load inside the WebView.
        /// </summary>
        public class MywebviewClient : WebViewClient
        {
            Context context;

            public MywebviewClient(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// Returning true tells the WebView not to load the URL itself; false lets it load
            /// normally.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                if (request.Url.ToString().StartsWith("http") ||
                    request.Url.ToString().StartsWith("mailto:"))
                {
                    Intent browserIntent = new Intent(Intent.ActionView, request.Url);
                    context.StartActivity(browserIntent);
                    return true;
                }
                return false;


            }

            /// <summary>
            /// String-based overload with the same rules, parsing the URL into a Uri for the
            /// intent.
            /// </summary>
            [Obsolete]
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                if (url.StartsWith("http") ||
                    url.StartsWith("mailto:"))
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse(url);

                    Intent browserIntent = new Intent(Intent.ActionView, uri);
                    context.StartActivity(browserIntent);
                    return true;
                }
                return false;


            }
        }
    }
}
