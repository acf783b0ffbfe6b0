/*
 * Loads a product's course results through a view model and shows them in a list, and lets the
 * user view or share a certificate PDF. OnCreate reads product and assignment ids from the
 * arguments and loads both from the local database. OnViewCreated binds the views and, when logged
 * in, starts FetchDetailsResultData, whose callback returns to the UI thread in
 * SetUpdatedResultsData to pick the B2C or standard adapter. Certificate buttons carry the
 * certificate id in their Tag: getPdf records the view/share mode, callback parses the
 * certificate, CheckForStoragePermision gates startDownloadandShare, and the download either opens
 * CertificateActivity or hands the file to Utils.prepareScreenshot. The fields certificate and
 * _certificateMainValue carry state across these asynchronous steps and the permission result, and
 * a small WebViewClient subclass cancels any SSL error.
 */
using System;
using System.Net;
using System.IO;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using ZalnoFen.offline;
using ZalnoFen;
using Android.Content;
using Java.Interop;
using ZalnoFen.Model;
using static lorvora.Droid.Utils;
using ZalnoFen.Model.Home;
using ZalnoFen.Model.Dashboard;
using static ZalnoFen.CommonUtils;
using ZalnoFen.Enumerations;
using lorvora.Droid.Fragments;
using Android.Content.PM;
using ZalnoFen.ViewModel;
using ZalnoFen.Commands;
using Newtonsoft.Json.Linq;
using ZalnoFen.Model.Coursedetails;
using AndroidX.Fragment.App;
using AndroidX.Core.Content;
using lorvora.Droid.Portal.Fragments.Dashboard.Redesign;
using lorvora.Droid.Portal.Adapters;
using AndroidX.Core.App;
using Google.Android.Material.Snackbar;
using Android.Content.PM;
using ZalnoFen.Model.Dashboard;
using Newtonsoft.Json;
using lorvora.Droid.Activities;
using AndroidX.Core.Content;
using System.Net;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// The fragment is its own listener for adapter item clicks (IShelfItemClickListener), for the
    /// adapters' Icallback parameter and for the two certificate buttons (OnClick).
    /// </summary>
    public class CourseDetailsResults : Fragment, IShelfItemClickListener, Icallback, Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Request code passed to RequestPermissions and matched again in
        /// OnRequestPermissionsResult.
        /// </summary>
        const int STORAGE_PERMISSION_CODE = 200;
        DetailsProgressAndResultAdapter _resultAdapter;
        B2CDetailsProgressAndResultAdapter _B2CresultAdapter;
        RecyclerView _listView;
        CourseResultData _courseResultData;
        Product _product;
        ProgressBar _progressbar;
        TextView _noDataMsg;
        Assignment _assignment;
        bool _isWebinarOrClassroom;
        bool _isPhysicalClassroom;
        bool _isTrainingProgram;
        IMessageChildViews _listener;
        /// <summary>
        /// Set when a review attempt is launched from the list, so that OnResume asks the parent to
        /// refresh results exactly once on return.
        /// </summary>
        bool _readerLaunched = false;
        /// <summary>
        /// Full path of the most recently downloaded certificate file.
        /// </summary>
        string pathToNewFile;
        /// <summary>
        /// Built in OnCreate and used by callback to deserialize the certificate, ignoring null
        /// values and JSON members the model lacks.
        /// </summary>
        JsonSerializerSettings _settings;
        /// <summary>
        /// Mode values stored in _certificateMainValue: VIEW is 1, SHARE is 2.
        /// </summary>
        private int SHARE = 2;
        private int VIEW = 1;
        /// <summary>
        /// Mode chosen by the latest getPdf call; read again after the asynchronous certificate
        /// request and download finish.
        /// </summary>
        int _certificateMainValue;
        /// <summary>
        /// Certificate from the latest successful callback; reused by OnRequestPermissionsResult
        /// once permission is granted.
        /// </summary>
        Certificate certificate;
        private View _parentLayout;
        protected Snackbar _rationalSnackBar;
        Button creditView;
        Button creditShare;
        LinearLayout viewShareLinearLayout;

        /// <summary>
        /// Puts both ids in the argument bundle, which OnCreate reads through SetParameters; an
        /// assignmentId of -1 means no assignment.
        /// </summary>
        public static CourseDetailsResults GetInstance(int productId, int assignmentId)
        {
            CourseDetailsResults courseDetailsResults = new CourseDetailsResults();
            Bundle bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.PRODUCT_ID, productId);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, assignmentId);
            courseDetailsResults.Arguments = bundle;
            return courseDetailsResults;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Depends on Arguments created by GetInstance; a fragment created another way has no
            // bundle to read.
            SetParameters(Arguments);
            _settings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
        }

        /// <summary>
        /// Resolves the product and assignment from the local database and derives the classroom
        /// and training-program flags from them.
        /// </summary>
        private void SetParameters(Bundle bundle)
        {
            _product = DBService.GetDB().GetProduct(bundle.GetInt(FragmentArgumentKeys.PRODUCT_ID));

            int assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);

            // An id of -1 leaves _assignment null, which later makes SetUpdatedResultsData show
            // the no-data message.
            _assignment = (assignmentId == -1) ? null : DBService.GetDB().GetAssignment(bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID));

            _isWebinarOrClassroom = CommonUtils.GetInstance().isWebinar(_product) ||
                                    CommonUtils.GetInstance().isPhysicalClassroom(_assignment) ||
                                    CommonUtils.GetInstance().isVirtualClassroom(_assignment) ||
                                    CommonUtils.GetInstance().isClassroom(_product);

            _isPhysicalClassroom = CommonUtils.GetInstance().isPhysicalClassroom(_assignment);

            _isTrainingProgram = CommonUtils.GetInstance().isTrainingProgram(_product);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without a parent; the root is kept in _parentLayout so snackbars can attach
            // to it.
            _parentLayout = inflater.Inflate(Resource.Layout.fragment_course_details_results, null);
            return _parentLayout;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            _progressbar = (ProgressBar)view.FindViewById(Resource.Id.loader);
            _noDataMsg = (TextView)view.FindViewById(Resource.Id.noDataMsg);
            _listView = (RecyclerView)view.FindViewById(Resource.Id.course_details_list);
            _listView.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(Context));
            creditView = view.FindViewById<Button>(Resource.Id.btn_credit_view);
            creditShare = view.FindViewById<Button>(Resource.Id.btn_credit_share);
            viewShareLinearLayout = view.FindViewById<LinearLayout>(Resource.Id.credit_view_share_linear);
            // The certificate view/share row stays hidden until a B2C result reports a certificate
            // id above zero.
            viewShareLinearLayout.Visibility = ViewStates.Gone;

            _noDataMsg.Visibility = ViewStates.Gone;
            _progressbar.Visibility = ViewStates.Visible;
            // When logged out, the login message replaces the loader and no request is made.
            if (!App.isLoggedIn)
            {
                _noDataMsg.Text = Resources.GetString(Resource.String.login_required);
                _noDataMsg.Visibility = ViewStates.Visible;
                _progressbar.Visibility = ViewStates.Gone;
                return;
            }
            FetchDetailsResultData();
        }

        /// <summary>
        /// Runs on the UI thread via ResultsAPICallback; the loader is hidden in its own try so an
        /// exception there cannot stop the data from being handled.
        /// </summary>
        public void SetUpdatedResultsData(APIResponseStatus status, string data)
        {
            try
            {
                _progressbar.Visibility = ViewStates.Gone;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
            }

            try
            {
                // On a non-success status or empty data only the loader is hidden; the list and
                // message stay as they were.
                if (status == APIResponseStatus.SUCCESS && !string.IsNullOrEmpty(data))
                {
                    _courseResultData = Newtonsoft.Json.JsonConvert.DeserializeObject<CourseResultData>(data, new JsonSerializerSettings()
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        MissingMemberHandling = MissingMemberHandling.Ignore
                    });

                    // The no-data message is shown when the course specification is missing or
                    // empty, when there is no assignment, or when the assignment number is -1.
                    if (_courseResultData.courseSpecification == null || _assignment == null || _assignment.AssignmentNumber == -1 || _courseResultData.courseSpecification.Count == 0)
                    {
                        _noDataMsg.Text = Resources.GetString(Resource.String.noDataMsg);
                        _noDataMsg.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        _noDataMsg.Visibility = ViewStates.Gone;
                        // In B2C mode a certificate id above zero goes into both buttons' Tag,
                        // which OnClick later passes to getPdf; zero or less hides the row.
                        if (CommonUtils.GetInstance().IsB2C())
                        {
                            int CertificateId = CommonUtils.GetInstance().GetCertificate(_courseResultData);
                            if (CertificateId > 0)
                            {
                                creditView.Tag = CertificateId;
                                creditShare.Tag = CertificateId;
                                viewShareLinearLayout.Visibility = ViewStates.Visible;
                                creditView.SetOnClickListener(this);
                                creditShare.SetOnClickListener(this);
                            }
                            else
                            {
                                viewShareLinearLayout.Visibility = ViewStates.Gone;
                            }

                            // The fragment is passed in two parameter positions, so item clicks
                            // and adapter callbacks both return here.
                            _B2CresultAdapter = new B2CDetailsProgressAndResultAdapter(Context, _courseResultData, this, _assignment, this, _product);
                            _listView.SetAdapter(_B2CresultAdapter);
                        }
                        else
                        {
                            _resultAdapter = new DetailsProgressAndResultAdapter(Context, _courseResultData, this, _assignment, this, _product);
                            _listView.SetAdapter(_resultAdapter);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Empties the current specification list in place, notifies whichever adapter exists so
        /// the list redraws empty, then requests fresh data; any exception is ignored.
        /// </summary>
        public void ResetResultsData()
        {
            try
            {
                if (_courseResultData != null && _courseResultData.courseSpecification != null)
                {
                    _courseResultData.courseSpecification.Clear();
                }
                if (_resultAdapter != null)
                {
                    _resultAdapter.NotifyDataSetChanged();
                }
                if (_B2CresultAdapter != null)
                {
                    _B2CresultAdapter.NotifyDataSetChanged();
                }
                FetchDetailsResultData();
            }
            catch(Exception e)
            {

            }

        }

        /// <summary>
        /// View type 12 treats obj as the attempt number and view as the assignment id, both
        /// unboxed as int; view type 1002 treats obj as a training program id. Other view types do
        /// nothing.
        /// </summary>
        public void OnShelfItemClicked(object obj, int viewType, object view=null)
        {
            switch (viewType)
            {
                case 12:
                    int attmpt = (int)obj;
                    // Setting the flag before launching makes OnResume refresh the results after
                    // the reader closes.
                    _readerLaunched = true;
                    OpenReader(attmpt, "REVIEW_ASSIGNMENT",(int)view);
                    break;
                case 1002:
                    if (DBService.GetDB().IsTrainingProgramSynced((int)obj))
                    {
                        Intent intent = new Intent(Activity, typeof(TrainingProgramDetailsActivity));
                        intent.PutExtra("TrainingProgramId", (int)obj);
                        // Reads SessionName from _assignment, so this branch needs an assignment
                        // to have been loaded.
                        intent.PutExtra("SessionName", this._assignment.SessionName);
                        StartActivity(intent);
                    }
                    else
                    {
                        // If either product sync has succeeded, the user is asked to wait for the
                        // download; otherwise the course is reported as unavailable offline.
                        if (ZalnoFen.Sync.ALL_PRODUCTS_SYNC_STATUS == SyncStatus.SUCCESS || ZalnoFen.Sync.INSTITUTION_PRODUCTS_SYNC_STATUS == SyncStatus.SUCCESS)
                        {
                            Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.wait_for_download_to_complete), Android.Widget.ToastLength.Long).Show();
                        }
                        else
                        {
                            Android.Widget.Toast.MakeText(Context, Resources.GetString(Resource.String.course_not_avail_offline), Android.Widget.ToastLength.Long).Show();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops with a dialog when the assignment id is not in the local database; only the
        /// REVIEW_ASSIGNMENT status starts IntermediateLauncherActivity, and any other status does
        /// nothing.
        /// </summary>
        private void OpenReader(int attempt, string CourseStatus, int id)
        {
            if (DBService.GetDB().GetAssignment(id) == null)
            {
                Utils.ShowDialog(Activity, Resources.GetString(Resource.String.course_unavailable_now),
                Resources.GetString(Resource.String.dialog_contact_admin), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);

                return;
            }

            if (string.Equals(CourseStatus, "REVIEW_ASSIGNMENT", StringComparison.CurrentCultureIgnoreCase))
            {
                Intent intent = new Intent(Activity, typeof(lorvora.Droid.Portal.Activities.IntermediateLauncherActivity));
                intent.PutExtra(FragmentArgumentKeys.PRODUCT_ID, _product.ProductId);
                intent.PutExtra("assignmentId", id);
                intent.PutExtra("attemptNo", attempt);
                Activity.StartActivity(intent);
            }
        }

        /// <summary>
        /// The loader change sits in a try so a call made without views cannot stop the request;
        /// the product id is sent as a string.
        /// </summary>
        private void FetchDetailsResultData()
        {
            try
            {
                _progressbar.Visibility = ViewStates.Visible;
            }
            catch (Exception)
            {
            }
            var detailsViewModel = new ScromreportViewModel();
            DetailsCommand detailsCommand = new DetailsCommand
            {
                id = _product.ProductId + "",
                callbackListener = (APIResponseStatus status, string data) =>
                {
                    ResultsAPICallback(status, data);
                }
            };
            detailsViewModel.Execute(detailsCommand);
        }

        /// <summary>
        /// The view model may call back off the UI thread; Activity?. drops the result when the
        /// fragment is no longer attached.
        /// </summary>
        void ResultsAPICallback(APIResponseStatus status, string data)
        {
            Activity?.RunOnUiThread(() => { SetUpdatedResultsData(status, data); });
        }

        /// <summary>
        /// Tag holds the boxed certificate id set in SetUpdatedResultsData; the button pressed
        /// picks SHARE or VIEW mode.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.btn_credit_share:
                    getPdf((int)v.Tag, SHARE);
                    break;
                case Resource.Id.btn_credit_view:
                    getPdf((int)v.Tag, VIEW);
                    break;
            }
        }

        /// <summary>
        /// Downloads the certificate bytes from FilePath, saves them in the certificate storage
        /// folder, then opens or shares the file according to _certificateMainValue. Any exception,
        /// including reading e.Result after a failed download, just closes the progress dialog.
        /// </summary>
        void startDownloadandShare(Certificate mCertificate)
        {
            WebClient myWebClient = new WebClient();
            try
            {
                myWebClient.DownloadDataCompleted += (s, e) =>
                {
                    try
                    {
                        Utils.CancelProgressDialog();
                        var bytes = e.Result; // get the downloaded file

                        string storageCertificatePath = Utils.StorageCertificatePath(this.Context);
                        if (!System.IO.Directory.Exists(storageCertificatePath))
                            System.IO.Directory.CreateDirectory(storageCertificatePath);


                        // GetFileName keeps only the last path segment of FileName, so the file
                        // always lands directly in the storage folder, and a repeated name
                        // overwrites the earlier file.
                        pathToNewFile = System.IO.Path.Combine(storageCertificatePath, System.IO.Path.GetFileName(mCertificate.FileName));

                        System.IO.File.WriteAllBytes((pathToNewFile), bytes);
                        if (_certificateMainValue == VIEW)
                        {
                            if (pathToNewFile != null)
                            {
                                ViewCertificate(pathToNewFile);
                            }
                            else
                            {
                                Utils.ShowDialog(Context, Resources.GetString(Resource.String.sorry),
                                Resources.GetString(Resource.String.file_not_available), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                            }
                        }
                        else if (_certificateMainValue == SHARE)
                        {
                            if (pathToNewFile != null)
                            {
                                // Sharing goes through Utils.prepareScreenshot with the product
                                // name rather than through ShareFilePath.
                                Utils.prepareScreenshot(Context, pathToNewFile, _product.Name, true);
                            }
                            else
                            {
                                Utils.ShowDialog(Context, Resources.GetString(Resource.String.sorry),
                                Resources.GetString(Resource.String.file_not_available), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                            }
                        }

                    }
                    catch (System.Exception ex)
                    {
                        Utils.CancelProgressDialog();
                    }
                };
                var uri = new Uri(mCertificate.FilePath);
                myWebClient.DownloadDataAsync(uri); // start download
            }
            catch (System.Exception ex)
            {
                Utils.CancelProgressDialog();
            }
        }

        public void ShareFilePath(string mNewFilePath)
        {
            Utils.CancelProgressDialog();
            var file = new Java.IO.File(mNewFilePath);

            if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
            {
                var u = FileProvider.GetUriForFile(Context, Android.App.Application.Context.PackageName + ".provider", file);
                var intent = new Intent();
                intent.SetAction(Intent.ActionSend);
                intent.SetType("application/pdf");
                intent.PutExtra(Intent.ExtraStream, u);
                var chooserIntent = Intent.CreateChooser(intent, "Share");
                StartActivity(chooserIntent);
            }
            else
            {
                var uri = Android.Net.Uri.FromFile(file);

                var intent = new Intent();
                intent.SetAction(Intent.ActionSend);
                intent.SetType("application/pdf");
                intent.PutExtra(Intent.ExtraStream, uri);
                var chooserIntent = Intent.CreateChooser(intent, "Share");
                StartActivity(chooserIntent);
            }
        }
        /// <summary>
        /// Closes the progress dialog and opens CertificateActivity with the saved path and the
        /// product name.
        /// </summary>
        void ViewCertificate(string newpath)
        {
            Utils.CancelProgressDialog();

            var intent = new Intent(Context, typeof(CertificateActivity));
            intent.PutExtra("Certificate", newpath);
            intent.PutExtra("Productname", _product.Name);
            Context.StartActivity(intent);
        }

        /// <summary>
        /// Records the mode before the request, because callback and the download read it later.
        /// The progress dialog opened here stays up until an error or the finished download closes
        /// it.
        /// </summary>
        public void getPdf(int certificate, int index, string productname = "")
        {
            _certificateMainValue = index;
            Utils.ShowProgressDialog(this.Context, Resources.GetString(Resource.String.course_downloading));
            CertificateCommand certificatecommand = new CertificateCommand();
            certificatecommand.certificateid = certificate;
            CertificateViewModel mViewModel = new CertificateViewModel();
            certificatecommand.callbackListener = callback;
            mViewModel.Execute(certificatecommand);
        }

        /// <summary>
        /// The refresh runs only after a reader launch; if no parent listener was attached, the
        /// resulting exception is swallowed.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            try
            {
                if (_readerLaunched)
                {
                    _readerLaunched = false;
                    _listener.RefreshResultData();
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// The parent fragment becomes _listener only if it implements IMessageChildViews;
        /// otherwise _listener stays null.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            Fragment fragment = ParentFragment;
            if (fragment is IMessageChildViews parentFragment)
            {
                _listener = parentFragment;
            }
        }

        /// <summary>
        /// Error statuses close the dialog and toast the returned text. Otherwise the "certificate"
        /// object is deserialized; an empty FilePath shows a not-available dialog, and both modes
        /// go on to the same permission check.
        /// </summary>
        void callback(APIResponseStatus status, string data)
        {
            if (status == APIResponseStatus.ERROR || status == APIResponseStatus.INTERNAL_ERROR)
            {
                Utils.CancelProgressDialog();
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                JToken responseCertificate = JObject.Parse(data)["certificate"];
                certificate = JsonConvert.DeserializeObject<Certificate>(responseCertificate.ToString(), _settings);
                if (string.IsNullOrEmpty(certificate.FilePath))
                {
                    Utils.CancelProgressDialog();
                    Utils.ShowDialog(Context, Resources.GetString(Resource.String.certificate_not_available),
                      Resources.GetString(Resource.String.unable_to_fetch_certificate), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                }
                else
                {
                    if (_certificateMainValue == VIEW)
                    {
                        CheckForStoragePermision();
                    }
                    else if (_certificateMainValue == SHARE)
                    {
                        CheckForStoragePermision();
                    }
                }
            }
        }

        /// <summary>
        /// Below API 23 there are no runtime permissions, so the download starts directly. When
        /// read access is already granted it also starts directly; otherwise a rationale snackbar
        /// may be shown and read and write access are requested, with the answer arriving in
        /// OnRequestPermissionsResult.
        /// </summary>
        protected void CheckForStoragePermision()
        {

            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {

                if ((int)ContextCompat.CheckSelfPermission(Context, Android.Manifest.Permission.ReadExternalStorage) == (int)Permission.Granted)
                {
                    startDownloadandShare(certificate);
                }
                else
                {
                    if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(this.Activity, Android.Manifest.Permission.WriteExternalStorage))
                    {
                        Google.Android.Material.Snackbar.Snackbar.Make(_parentLayout, Resource.String.app_needs_storage_permission, Google.Android.Material.Snackbar.Snackbar.LengthIndefinite)
                        .SetAction("", view => { })
                        .Show();
                    }
                    RequestPermissions(new[] { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage }, STORAGE_PERMISSION_CODE);
                }
            }
            else
            {
                startDownloadandShare(certificate);
            }
        }

        /// <summary>
        /// Only the first result, which is read access in the order requested, decides whether the
        /// download proceeds; a denial closes the progress dialog and shows an error snackbar.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Dismiss rational snackbar if already shown
            if (_rationalSnackBar != null && _rationalSnackBar.IsShown)
            {
                _rationalSnackBar.Dismiss();
            }

            if (requestCode == STORAGE_PERMISSION_CODE)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    startDownloadandShare(certificate);
                }
                else
                {
                    Utils.CancelProgressDialog();
                    Snackbar.Make(_parentLayout, Resource.String.snackbar_content_error_no_file_access, Snackbar.LengthLong)
                            .SetAction("OK", view => { })
                            .Show();

                }
            }
        }
    }

    /// <summary>
    /// WebView client that cancels the page load on every SSL error instead of proceeding.
    /// </summary>
    public class WebViewClientAuthentication : WebViewClient
    {

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            handler.Cancel();
        }
    }
}
