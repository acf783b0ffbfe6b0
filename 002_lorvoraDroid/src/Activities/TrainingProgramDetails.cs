/*
 * Shows the details of one training program: its course collections, a completion-criteria line
 * and, for B2C users, an optional certificate that can be viewed or shared. Arguments go into a
 * bundle in GetInstance, are read in OnCreate and matched with local database records, and
 * LoadData then fills the views each time the fragment resumes. The certificate follows a chain of
 * asynchronous steps: a details request decides whether the certificate panel appears, a button
 * click fetches certificate metadata, a storage-permission check follows, and a WebClient download
 * saves the PDF before it is opened or shared. Fields such as certificate, _certificateMainValue
 * and pathToNewFile carry state between these callbacks, so each step relies on the one before it
 * having set them.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using System;
using Android.Widget;
using lorvora.Droid.TrainingPlansFragments.Adapter;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.ViewPager.Widget;
using lorvora.Droid.Helpers.Compat;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Google.Android.Material.Snackbar;
using Android.Net;
using static Android.Views.View;
using Android;
using Newtonsoft.Json;
using ZalnoFen;
using ZalnoFen.offline;
using ZalnoFen.Model;
using lorvora.Droid.Portal.Fragments;
using lorvora.Droid.Portal.Fragments.Dashboard.Redesign;
using ZalnoFen.Model.Dashboard;
using ZalnoFen.Model.Coursedetails;
using ZalnoFen.ViewModel;
using ZalnoFen.Commands;

namespace lorvora.Droid.Activities
{
    /// <summary>
    /// Fragment that implements the click listener itself, so both certificate buttons send their
    /// clicks to OnClick.
    /// </summary>
    public class TrainingProgramDetails : IPCBaseFragment, IOnClickListener
    {
        Assignment assignment;
        public JsonSerializerSettings jsonSettings { get; private set; }
        const int STORAGE_PERMISSION_CODE = 200;
        const int SCORM_LAUNCH_EVENT = 2;
        const int SCORM_LAUNCH_TOC_EVENT = 7;
        /// <summary>
        /// Root view kept from OnCreateView so that snackbars in the permission flow have a view to
        /// anchor to.
        /// </summary>
        Android.Views.View view;
        View b2cSectionView;
        View b2bSectionView;
        View b2cCompletedCoursesView;
        View certificateView;
        Button creditView;
        Button creditShare;
        TextView completionCriteriaTV;
        RecyclerView programCollectionView;
        TextView optionalStatus;
        TextView mandatoryStatus;
        TextView b2cCompletedCourses;
        private int trainingProgramId;
        private int assignmentId;
        private bool isCurricculumTab;
        /// <summary>
        /// Product loaded with GetProductById. Its Name is used as the title when the certificate
        /// is viewed or shared.
        /// </summary>
        private ZalnoFen.Model.Home.Product _product;
        private string sessionName;
        private bool subscriptionAssignment;
        /// <summary>
        /// Same id loaded through GetProduct. Its MandatoryCourses and OptionalCourses counts build
        /// the B2B completion message.
        /// </summary>
        ZalnoFen.Model.Home.Product trainingProgram;
        string pathToNewFile;
        /// <summary>
        /// The index arguments that OnClick passes to getPdf: VIEW views the certificate and SHARE
        /// shares it.
        /// </summary>
        int SHARE = 2;
        int VIEW = 1;
        /// <summary>
        /// Holds the VIEW or SHARE index from the latest getPdf call, so the later asynchronous
        /// callback and the download handler know which action to finish.
        /// </summary>
        int _certificateMainValue;
        /// <summary>
        /// Certificate metadata parsed in callback, then read again after a permission grant in
        /// OnRequestPermissionsResult.
        /// </summary>
        Certificate certificate;
        /// <summary>
        /// Filled by SetLayoutManagersWithAdapterData. LoadData counts its mandatory courses only
        /// after that call has run.
        /// </summary>
        List<ZalnoFen.Model.Home.ProductCollection> collections;
        /// <summary>
        /// Packs the arguments into the fragment's Arguments bundle so they survive recreation.
        /// assignmentId 0 and the two false flags are the defaults when a caller passes only the id
        /// and session.
        /// </summary>
        public static TrainingProgramDetails GetInstance(int trainingProgramId, string sessionName, int assignmentId = 0, bool subscriptionAssignment = false, bool fromCurriculum = false)
        {
            TrainingProgramDetails fragment = new TrainingProgramDetails();
            var bundle = new Bundle();
            bundle.PutInt(FragmentArgumentKeys.TRAINING_PROGRAM_ID, trainingProgramId);
            bundle.PutString(FragmentArgumentKeys.SESSION_NAME, sessionName);
            bundle.PutBoolean(FragmentArgumentKeys.IS_SUBSCRIPTION_ASSIGNMENT, subscriptionAssignment);
            bundle.PutBoolean(FragmentArgumentKeys.FORM_CURRICCULUM_TAB, fromCurriculum);
            bundle.PutInt(FragmentArgumentKeys.ASSIGNMENT_ID, assignmentId);
            fragment.Arguments = bundle;
            return fragment;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Ignores nulls and unknown JSON members, so extra fields in API responses do not make
            // deserialization fail.
            jsonSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore,
            };
            SetParameters(Arguments);
        }
        private void SetParameters(Bundle bundle)
        {
            trainingProgramId = bundle.GetInt(FragmentArgumentKeys.TRAINING_PROGRAM_ID);
            assignmentId = bundle.GetInt(FragmentArgumentKeys.ASSIGNMENT_ID);
            isCurricculumTab = bundle.GetBoolean(FragmentArgumentKeys.FORM_CURRICCULUM_TAB);
            // Both product lookups and the assignment lookup use the database at creation time.
            // Later changes show up only in the values LoadData reads again.
            _product = ZalnoFen.offline.DBService.GetDB().GetProductById(trainingProgramId);
            assignment = ZalnoFen.offline.DBService.GetDB().GetAssignment(assignmentId);
            sessionName = bundle.GetString(FragmentArgumentKeys.SESSION_NAME);
            subscriptionAssignment = bundle.GetBoolean(FragmentArgumentKeys.IS_SUBSCRIPTION_ASSIGNMENT);
            trainingProgram = DBService.GetDB().GetProduct(trainingProgramId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.fragment_training_program_details_layout, container, false);
            return view;
        }

        /// <summary>
        /// Only binds views. Data is filled later by LoadData from OnResume, which Android runs
        /// after the view exists, so these fields are set before they are used.
        /// </summary>
        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {

            programCollectionView = view.FindViewById<RecyclerView>(Resource.Id.rv_training_program_collection);
            optionalStatus = view.FindViewById<TextView>(Resource.Id.txtOptionalStatus);
            mandatoryStatus = view.FindViewById<TextView>(Resource.Id.txtMandatoryStatus);
            b2cCompletedCourses = view.FindViewById<TextView>(Resource.Id.txtb2cCompletedCourses);
            b2cSectionView = view.FindViewById(Resource.Id.b2c_details_layout);
            b2bSectionView = view.FindViewById(Resource.Id.b2b_details_layout);
            b2cCompletedCoursesView = view.FindViewById(Resource.Id.b2c_completedCourses_layout);
            certificateView = view.FindViewById(Resource.Id.certificateView);
            creditView = view.FindViewById<Button>(Resource.Id.creditView);
            creditShare = view.FindViewById<Button>(Resource.Id.creditShare);
            completionCriteriaTV = view.FindViewById<TextView>(Resource.Id.completionCriteria);

        }

        public void LoadData()
        {
            // B2C and B2B users get different sections. Only B2C starts the certificate details
            // request and reads criteria from the assignment, while B2B takes status messages and
            // course counts from the product.
            if (CommonUtils.GetInstance().IsB2C())
            {
                // Starts an asynchronous request. The lines below run at once, and the certificate
                // panel may appear later through ResultsAPICallback.
                FetchDetailsResultData();
                b2cSectionView.Visibility = ViewStates.Visible;
                b2bSectionView.Visibility = ViewStates.Gone;
                b2cCompletedCoursesView.Visibility = subscriptionAssignment ? ViewStates.Visible : ViewStates.Gone;
                b2cCompletedCourses.Text = DBService.GetDB().GetTrainigProgramStatus(trainingProgramId, sessionName);
                // Must run before the criteria block, because NoOfMandattoryCourses reads the
                // collections list this call loads.
                SetLayoutManagersWithAdapterData();
                try
                {
                    // Example: one or more mandatory courses and OptionalCourses = 2 give complete
                    // (bold), curriculum_completion_criteria, all_mandatory_courses, " and ", "2
                    // optional_courses", from_below. With OptionalCourses = 1, the singular
                    // optional_course string is used.
                    var hasMandatory = CommonUtils.GetInstance().NoOfMandattoryCourses(collections) > 0;
                    var hasOptional = (assignment.CompletionCriteria != null && assignment.CompletionCriteria.OptionalCourses > 0);
                    var isPluralOptional = (assignment.CompletionCriteria != null && assignment.CompletionCriteria.OptionalCourses > 1);
                    var completionMsg = "<strong>" + GetString(Resource.String.complete) + " </strong>" + GetString(Resource.String.curriculum_completion_criteria)
                        + " " + (hasMandatory ? GetString(Resource.String.all_mandatory_courses) : "")
                        + (hasMandatory && hasOptional ? " " + GetString(Resource.String.and) + " " : "")
                        + (hasOptional ? assignment.CompletionCriteria.OptionalCourses.ToString()
                        + " " + (isPluralOptional ? GetString(Resource.String.optional_courses) : GetString(Resource.String.optional_course))
                    : "") + " " + GetString(Resource.String.from_below);
                    completionCriteriaTV.FromHtml(completionMsg);
                }
                catch (Exception)
                {
                    completionCriteriaTV.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // B2B never shows the certificate panel, because only the B2C path starts the
                // details request.
                certificateView.Visibility = ViewStates.Gone;
                b2cSectionView.Visibility = ViewStates.Gone;
                b2bSectionView.Visibility = ViewStates.Visible;

                var B2BstatusMessage = Utils.GetTPCourseStatusMessageB2B(Activity, trainingProgramId, sessionName);
                // Each status line is shown only when the helper returns text for it. A null value
                // hides that line.
                if (B2BstatusMessage.optionalStatus != null)
                {
                    optionalStatus.Text = B2BstatusMessage.optionalStatus;
                    optionalStatus.Visibility = ViewStates.Visible;
                }
                else
                {
                    optionalStatus.Visibility = ViewStates.Gone;
                }
                if (B2BstatusMessage.mandatoryStatus != null)
                {
                    mandatoryStatus.Text = B2BstatusMessage.mandatoryStatus;
                    mandatoryStatus.Visibility = ViewStates.Visible;
                }
                else
                {
                    mandatoryStatus.Visibility = ViewStates.Gone;
                }

                SetLayoutManagersWithAdapterData();
                try
                {
                    // Same message pattern as the B2C branch, but the counts come from the product
                    // record instead of the assignment's completion criteria.
                    var hasMandatory = trainingProgram.MandatoryCourses > 0;
                    var hasOptional = trainingProgram.OptionalCourses > 0;
                    var completionMsg = "<strong>" + GetString(Resource.String.complete) + " </strong>" + GetString(Resource.String.curriculum_completion_criteria)
                        + " " + (hasMandatory ? GetString(Resource.String.all_mandatory_courses) : "")
                        + (hasMandatory && hasOptional ? " " + GetString(Resource.String.and) + " " : "")
                        + (hasOptional ? trainingProgram.OptionalCourses.ToString()
                        + " " + (trainingProgram.OptionalCourses > 1 ? GetString(Resource.String.optional_courses) : GetString(Resource.String.optional_course))
                    : "") + " " + GetString(Resource.String.from_below);
                    completionCriteriaTV.FromHtml(completionMsg);
                }
                catch (Exception)
                {
                    completionCriteriaTV.Visibility = ViewStates.Gone;
                }
            }
        }

        void SetLayoutManagersWithAdapterData()
        {
            // Reloads collections on every LoadData call. When the list is empty no adapter is
            // set, so the view keeps any adapter it already had.
            collections = DBService.GetDB().FetchTrainingCollection(trainingProgramId, sessionName);
            programCollectionView.SetLayoutManager(new LinearLayoutManager(this.Activity, LinearLayoutManager.Vertical, false));
            if (collections.Count > 0)
            {
                var adapter = new TrainingProgramCollectionAdapter(this.Activity, collections, this, sessionName, this.isCurricculumTab, this.assignment);
                programCollectionView.SetAdapter(adapter);
            }

        }
        /// <summary>
        /// Turns an assignment tap into the product or training plan to open, and for SCORM launch
        /// events packs the section and assignment number into a bundle passed as the view
        /// argument.
        /// </summary>
        public override void OnShelfItemClicked(object obj, int viewType, object view = null)
        {
            Bundle newBundle = new Bundle();
            if (obj is Assignment)
            {
                // selectedAssignment is set only when obj is an Assignment. On other clicks it
                // keeps whatever value an earlier click gave it.
                selectedAssignment = obj as Assignment;
                obj = DBService.GetDB().GetProduct(selectedAssignment.ProductId);
                // A training plan replaces the product only for the table-of-contents launch event
                // (7), and only when the assignment carries both a plan id above 0 and a plan
                // name.
                if (obj != null && selectedAssignment.TrainingPlanId > 0 && !string.IsNullOrEmpty(selectedAssignment.TrainingPlanName) && viewType == SCORM_LAUNCH_TOC_EVENT)
                    obj = ZalnoFen.offline.DBService.GetDB().GetTrainingPlan(selectedAssignment.TrainingPlanId);
            }
            if (obj is null)
            {
                // When nothing was found in the local database, the message depends on whether a
                // product sync is still running: the item may still be in the download queue, or
                // it is not available.
                if (ZalnoFen.Sync.ALL_PRODUCTS_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS
                    || ZalnoFen.Sync.INSTITUTION_PRODUCTS_SYNC_STATUS == ZalnoFen.Enumerations.SyncStatus.IN_PROGRESS)
                {
                    Toast.MakeText(Context, Resources.GetString(Resource.String.item_is_in_download_queue), ToastLength.Long).Show();
                    return;
                }
                Toast.MakeText(Context, Resources.GetString(Resource.String.no_course_in_download), ToastLength.Long).Show();
                return;
            }
            if (viewType == SCORM_LAUNCH_EVENT || viewType == SCORM_LAUNCH_TOC_EVENT)
            {
                // The incoming view argument carries a section id when it is an int. Otherwise 0
                // is used, and the bundle then replaces the view argument for the base handler.
                newBundle.PutInt("sectionId", (view is int) ? (int)view : 0);
                if (selectedAssignment != null)
                {
                    newBundle.PutInt("assignmentId", selectedAssignment.AssignmentNumber);
                }
                view = newBundle;
            }
            base.OnShelfItemClicked(obj, viewType, view);
        }           
        //Method used to call details api and save results data
        private void FetchDetailsResultData()
        {
            // Hidden first, so the panel only appears after a successful result with a certificate
            // id.
            certificateView.Visibility = ViewStates.Gone;
            ScromreportViewModel viewModel = new ScromreportViewModel();
            DetailsCommand detailsCommand = new DetailsCommand()
            {
                id = trainingProgramId.ToString(),
                callbackListener = ResultsAPICallback
            };
            viewModel.Execute(detailsCommand);
        }
        //Callback of the details api
        private void ResultsAPICallback(ZalnoFen.Enumerations.APIResponseStatus status, string data)
        {
            // Only SUCCESS is handled. Any other status leaves the certificate panel hidden.
            if (status == ZalnoFen.Enumerations.APIResponseStatus.SUCCESS)
            {
                //The below call needs to be done from the main thread instead of background thread as it was causing exceptions without it
                Activity?.RunOnUiThread(() =>
                {
                    SetUpdatedResultsData(status, data);
                });
            }
        }
        //Method used to show the certificate of the results data
        public void SetUpdatedResultsData(ZalnoFen.Enumerations.APIResponseStatus status, string data)
        {
            CourseResultData res = JsonConvert.DeserializeObject<CourseResultData>(data, jsonSettings);
            // GetCertificate returns an id above 0 when a certificate exists. The id is stored in
            // both button tags, and OnClick reads it back with (int)v.Tag.
            int certificateID = CommonUtils.GetInstance().GetCertificate(res);
            if (certificateID > 0)
            {
                creditView.Tag = certificateID;
                creditShare.Tag = certificateID;
                certificateView.Visibility = ViewStates.Visible;
                creditView.SetOnClickListener(this);
                creditShare.SetOnClickListener(this);
            }
            else
            {
                certificateView.Visibility = ViewStates.Gone;
            }
        }
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.creditShare:
                    getPdf((int)v.Tag, SHARE);
                    break;
                case Resource.Id.creditView:
                    getPdf((int)v.Tag, VIEW);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the action index, shows a progress dialog and starts the certificate request. The
        /// dialog stays open through callback, the permission check and the download, and each exit
        /// path closes it.
        /// </summary>
        public void getPdf(int certificate, int index, string productname = "")
        {
            _certificateMainValue = index;
            Utils.ShowProgressDialog(Context, Resources.GetString(Resource.String.loading_please));
            CertificateCommand certificateCommand = new CertificateCommand();
            certificateCommand.certificateid = certificate;
            CertificateViewModel certificateViewModel = new CertificateViewModel();
            certificateCommand.callbackListener = callback;
            certificateViewModel.Execute(certificateCommand);
        }

        private void callback(ZalnoFen.Enumerations.APIResponseStatus status, string data)
        {
            // On either error status the response data is shown directly as the toast text.
            if (status == ZalnoFen.Enumerations.APIResponseStatus.ERROR || status == ZalnoFen.Enumerations.APIResponseStatus.INTERNAL_ERROR)
            {
                Utils.CancelProgressDialog();
                Toast.MakeText(Context, data, ToastLength.Short).Show();
            }
            else
            {
                // The response is a JSON object whose "certificate" property holds the
                // Certificate. It is stored in the field so the permission result handler can
                // reach it later.
                certificate = JsonConvert.DeserializeObject<Certificate>(Newtonsoft.Json.Linq.JObject.Parse(data)["certificate"].ToString(), jsonSettings);
                if (string.IsNullOrEmpty(certificate.FilePath))
                {
                    Utils.CancelProgressDialog();
                    Utils.ShowDialog(Context, Resources.GetString(Resource.String.downloading_certificate_error), Resources.GetString(Resource.String.download_certificate_error_message_file_path), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                }
                else
                {
                    // VIEW and SHARE both go through the same permission check. The difference
                    // comes into play only after the download, through _certificateMainValue.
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
        protected void CheckForStoragePermision()
        {
            // Runtime permissions exist from API 23 (M). Below that they are granted at install,
            // so the download starts straight away.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                // The grant check looks only at read access, while the rationale check below and
                // the request cover write access too.
                if (ContextCompat.CheckSelfPermission(Context, Manifest.Permission.ReadExternalStorage) == Permission.Granted)
                {
                    startDownloadandShare(certificate);
                }
                else
                {
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Manifest.Permission.WriteExternalStorage))
                    {
                        // Rationale snackbar with an empty action label and no-op handler. It
                        // stays until OnRequestPermissionsResult dismisses _rationalSnackBar, if
                        // that field refers to it.
                        Snackbar.Make(view, Resource.String.app_need_storage_acess, Snackbar.LengthIndefinite).SetAction("", (view) => { }).Show();
                    }
                    // The answer arrives in OnRequestPermissionsResult with request code 200
                    // (STORAGE_PERMISSION_CODE).
                    RequestPermissions(new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage }, STORAGE_PERMISSION_CODE);
                }
            }
            else
            {
                startDownloadandShare(certificate);
            }
        }
        /// <summary>
        /// Downloads the certificate file from FilePath in the background and saves it under the
        /// app's certificate folder. It then opens or shares the file depending on
        /// _certificateMainValue.
        /// </summary>
        private void startDownloadandShare(Certificate mCertificate)
        {
            System.Net.WebClient webClient = new System.Net.WebClient();
            try
            {
                webClient.DownloadDataCompleted += (object s, System.Net.DownloadDataCompletedEventArgs e) =>
                {
                    try
                    {
                        Utils.CancelProgressDialog();
                        // e.Result throws when the download failed or was cancelled. The catch
                        // below then only closes the progress dialog.
                        var data = e.Result;

                        var pathToNewFolder = Utils.StorageCertificatePath(Context);

                        if (!System.IO.Directory.Exists(pathToNewFolder))
                        {
                            System.IO.Directory.CreateDirectory(pathToNewFolder);
                        }

                        // GetFileName keeps only the last part of FileName, so any folder part in
                        // it does not change where the file is written.
                        pathToNewFile = System.IO.Path.Combine(pathToNewFolder, System.IO.Path.GetFileName(mCertificate.FileName));

                        System.IO.File.WriteAllBytes(pathToNewFile, data);
                        if (_certificateMainValue == VIEW)
                        {
                            if (pathToNewFile != null)
                            {
                                ViewCertificate(pathToNewFile);
                            }
                            else
                            {
                                Utils.ShowDialog(Context, Resources.GetString(Resource.String.downloading_problem), Resources.GetString(Resource.String.download_problem_message), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                            }
                        }
                        else if (_certificateMainValue == SHARE)
                        {
                            if (pathToNewFile != null)
                            {
                                // Sharing goes through Utils.prepareScreenshot with the saved path
                                // and the product name.
                                Utils.prepareScreenshot(Context, pathToNewFile,_product.Name,true);
                            }
                            else
                            {
                                Utils.ShowDialog(Context, Resources.GetString(Resource.String.downloading_problem), Resources.GetString(Resource.String.download_problem_message), Resources.GetString(Resource.String.ok), false, true, true, null, false, false);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Utils.CancelProgressDialog();
                    }
                };
                // An invalid FilePath makes the Uri constructor throw, and the outer catch closes
                // the progress dialog.
                var uri = new System.Uri(mCertificate.FilePath);
                webClient.DownloadDataAsync(uri);
            }
            catch (Exception)
            {
                Utils.CancelProgressDialog();
            }
        }

        //method for sharing the user certificate
        public void ShareFilePath(string mNewFilePath)
        {
            Utils.CancelProgressDialog();
            var file = new Java.IO.File(mNewFilePath);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                Android.Net.Uri fileProvider = AndroidX.Core.Content.FileProvider.GetUriForFile(Context, Android.App.Application.Context.PackageName + ".provider", file);
                var intentc = new Intent(Intent.ActionSend);
                intentc.SetType("application/pdf");
                intentc.PutExtra(Intent.ExtraStream, fileProvider);
                StartActivity(Intent.CreateChooser(intentc, "Share"));

            }
            else
            {
                Android.Net.Uri uri = Android.Net.Uri.FromFile((file));
                var intentc = new Intent(Intent.ActionSend);
                intentc.SetType("application/pdf");
                intentc.PutExtra(Intent.ExtraStream, uri);
                StartActivity(Intent.CreateChooser(intentc, "Share"));
            }
        }

        //method for viewing user certificate which open certificate activity
        private void ViewCertificate(string newpath)
        {
            // Passes the saved file path and product name to CertificateActivity as the
            // "Certificate" and "Productname" extras.
            Utils.CancelProgressDialog();
            var intent = new Intent(Context, typeof(CertificateActivity));
            intent.PutExtra("Certificate", newpath);
            intent.PutExtra("Productname", _product.Name);
            Context.StartActivity(intent);
        }
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Dismisses the storage rationale snackbar, if shown, before handling the permission
            // answer.
            if (_rationalSnackBar != null)
            {
                if (_rationalSnackBar.IsShown)
                    _rationalSnackBar.Dismiss();
            }

            if (requestCode == STORAGE_PERMISSION_CODE)
            {
                // if request is cancelled, the result arrays are empty.
                if (grantResults != null && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    startDownloadandShare(certificate);
                }
                else
                {
                    Utils.CancelProgressDialog();
                    // A duration of 0 equals Snackbar.LengthLong.
                    Snackbar.Make(view, Resource.String.permission_txt, 0).SetAction("OK", (view) =>
                    {
                    }).Show();
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so progress, collections and certificate state are refreshed
            // when the user comes back to this screen.
            LoadData();
        }
    }
}
