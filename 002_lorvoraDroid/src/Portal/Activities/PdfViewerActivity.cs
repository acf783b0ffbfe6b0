/*
 * Displays a PDF with the PDFTron viewer control, from a local file or from a URL fetched from the
 * cloud, and commits reading status. OnCreate initializes PDFNet, sets up the toolbar with a back
 * arrow, and reads the product id, offline path and launch data from the intent. It then branches
 * on VIEW_STATUS: OFFLINE opens the local file with the product's encryption password, and ONLINE
 * calls loadPDF to fetch a download URL. Once a document opens, both paths register a
 * PdfReaderViewController and commit status with the current page.
 */
using System;



using System.Text;




using Android.App;

using Android.Content;

using Android.OS;

using Android.Runtime;

using Android.Views;

using Android.Widget;

using AndroidX.AppCompat.App;

using AndroidX.AppCompat.Widget;

using ZalnoFen;

using ZalnoFen.Model;

using ZalnoFen.Model.Home;

using ZalnoFen.offline;

using pdftron.PDF;

using Newtonsoft.Json;

using ZalnoFen.com.dorvanor.reader.models;



namespace lorvora.Droid.Portal.Activities

{
    [Activity(Label = "PdfViewerActivity", Theme = "@style/AppTheme.NoActionBar")]

    public class PdfViewerActivity : AppCompatActivity

    {

        /// <summary>
        /// JSON template for a product status payload with every counter at zero and status
        /// INCOMPLETE.
        /// </summary>
        private string statusPayloadSampleData = "{\"productStatus\":{\"assignmentId\":0,\"attempt\":0,\"product\":{\"id\":0,\"readPercentage\":0," +

                "\"lastReadPage\":0,\"minScore\":\"0\",\"rawScore\":0,\"maxScore\":0,\"status\":\"INCOMPLETE\"}}}";

        int _productId;

        string _pdfURL;

        /// <summary>
        /// Parsed from the LaunchData extra; stays null when the extra is empty and is passed as is
        /// to commitStatus.
        /// </summary>
        LauncherData launcherData;

        PDFViewCtrl mPdfViewCtrl;

        LmsCommitPayLoad commitPayLoad;

        Product _product;

        protected override void OnCreate(Bundle savedInstanceState)

        {

            base.OnCreate(savedInstanceState);

            try
            {
                // Initialization runs before SetContentView inflates the layout holding the PDF
                // control; if it throws, an error dialog is shown and no content view or control
                // is set up.
                pdftron.PDFNet.Initialize(this,Resource.Raw.pdftron,"YOUR_PDFTRON_LICENSE_KEY");
            }
            catch (pdftron.Common.PDFNetException)
            {
                ShowPDFError(Resources.GetString(Resource.String.unable_to_open_PDFfile));
                return;
            }
            SetContentView(Resource.Layout.activity_pdfviewer);

            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);

            SupportActionBar.SetDisplayShowTitleEnabled(false);

            SupportActionBar.SetHomeButtonEnabled(true);

            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_arrow_back);



            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            mPdfViewCtrl = FindViewById<PDFViewCtrl>(Resource.Id.pdfViewCtrl);

            _productId = Intent.GetIntExtra(FragmentArgumentKeys.PRODUCT_ID, -1);

            _pdfURL = Intent.GetStringExtra("OfflineURL"); 

            string launchData = Intent.GetStringExtra("LaunchData");

            // The product may be null; the offline branch checks with ?. and then uses an empty
            // password.
            _product = DBService.GetDB().GetProductById(_productId);



            if(!string.IsNullOrEmpty(launchData))

                launcherData = ParseLauncherData(launchData);

            // Any VIEW_STATUS other than ONLINE or OFFLINE, including a missing one, opens
            // nothing.
            switch(Intent.GetStringExtra("VIEW_STATUS"))

            {

                case "ONLINE":

                    // For getting PDF url

                    loadPDF(launcherData);

                    break;

                case "OFFLINE":

                    //PDF present in the local database

                    OpenPDF(_pdfURL, _product?.EncryptionDetails!=null? _product.EncryptionDetails.Password : "");
                  

                    break;

                default:

                    break;

            }

        }

        /// <summary>

        /// Open PDF by checking file exists in file storage

        /// </summary>

        /// <param name="path"></param>

        void OpenPDF(string path, string password="")

        {

            Android.Net.Uri uri;

            // A product id of -1 (missing extra) shows "file not found"; a valid id with no file
            // at path shows the unable-to-open message.
            if (_productId != -1)

            {

                if (System.IO.File.Exists(path))

                {

                    uri = Android.Net.Uri.FromFile(new Java.IO.File(path));

                }
                else

                {
                    ShowPDFError(Resources.GetString(Resource.String.unable_to_open_PDFfile));
                    return;
                }

            }

            else

            {

                ShowPDFError(Resources.GetString(Resource.String.file_not_found));

                return;

            }

            try

            {
                mPdfViewCtrl.OpenPDFUri(uri, password);
                Reader.ReaderApplication.SetInstance(new Controllers.PdfReaderViewController(mPdfViewCtrl));
                // Status is committed once, right after opening, with the page the control reports
                // at that moment.
                CommonUtils.GetInstance().commitStatus(_productId, launcherData, mPdfViewCtrl.CurrentPage);

            }

            catch (Exception)

            {

            }

        }

        /// <summary>

        /// ShowErrrMessage

        /// </summary>

        /// <param name="msg"></param>

        void ShowPDFError(string msg)

        {

            Utils.ShowDialog(this, Resources.GetString(Resource.String.unable_to_open_pdfName), msg,

                Resources.GetString(Resource.String.ok),true,true,true);

        }



        // Checks valid URI

        public static bool IsValidURI(string uri)

        {

            if (!Uri.IsWellFormedUriString(uri, UriKind.Absolute))

                return false;



            Uri tmp;

            if (!Uri.TryCreate(uri, UriKind.Absolute, out tmp))

                return false;



            return tmp.Scheme == Uri.UriSchemeHttp || tmp.Scheme == Uri.UriSchemeHttps;

        }

        public override bool OnOptionsItemSelected(IMenuItem item)

        {

            // The toolbar's up arrow arrives as Android.Resource.Id.Home and closes the viewer;
            // other items return false.
            if (item.ItemId == Android.Resource.Id.Home)

            {

                Finish();

                return true;

            }

            return false;

        }

        protected override void OnPause()

        {

            base.OnPause();

            // The ?. matters because OnCreate returns before finding the control when PDFNet
            // initialization fails.
            mPdfViewCtrl?.Pause();

        }



        protected override void OnResume()

        {

            base.OnResume();

            mPdfViewCtrl?.Resume();

        }



        protected override void OnDestroy()

        {

            base.OnDestroy();

            mPdfViewCtrl?.Destroy();

        }


        /// <summary>

        /// Launcher data parse - 

        /// </summary>

        /// <param name="data"></param>

        /// <returns></returns>

        LauncherData ParseLauncherData(string data){

            // Null and missing members are ignored, so partial launch data still deserializes.
            if (string.IsNullOrEmpty(data))

                return null;

            var settings = new JsonSerializerSettings{
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling=MissingMemberHandling.Ignore
            };
            return JsonConvert.DeserializeObject<LauncherData>(data, settings);

        }



        /// <summary>

        /// API call for PDF path

        /// </summary>

        /// <param name="launcherData"></param>

        async void loadPDF(LauncherData launcherData)

        {

            try
            {
                
                // Fetches a download URL for the product; an "error" or "internalError" status, in
                // any letter case, shows the chat option instead.
                ZalnoFen.Cloud.Model.Response response = await ZalnoFen.Cloud.CloudService.GetCloud().GetDownLoadURL(_productId.ToString(), true);
                if ((string.Equals(response.status, "error", StringComparison.OrdinalIgnoreCase)) ||

                    (string.Equals(response.status, "internalError", StringComparison.OrdinalIgnoreCase)))

                {

                    Utils.ShowChatOption(this);

                    return;

                }
                DownloadPath readerContentList = JsonConvert.DeserializeObject<DownloadPath>(response.data);
                // Opens the response's offline content URL, with the password CommonUtils derives
                // from the same response.
                mPdfViewCtrl.OpenUrlAsync(readerContentList.contentUrl.Offline, null, CommonUtils.getEncryptionPassword(readerContentList), null);
                Reader.ReaderApplication.SetInstance(new Controllers.PdfReaderViewController(mPdfViewCtrl));
                CommonUtils.GetInstance().commitStatus(_productId, launcherData, mPdfViewCtrl.CurrentPage);

                
            }

            catch (Exception)

            {

                // Any failure, such as a response that doesn't parse, also ends in the chat
                // option.
                Utils.ShowChatOption(this);

            }

        }

    }

}
