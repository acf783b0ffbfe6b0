using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using ZalnoFen;

namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// Warns before opening content that is not responsive. "Open anyway" hands the product back
    /// to the fragment that asked, which opens the reader; cancel only closes the dialog.
    /// </summary>
    public class IsResponsiveAlertFragment : DialogFragment
    {
        private const string PRODUCT_ID = "productId";
        private IResponsiveReaderDialog _listener;

        public static IsResponsiveAlertFragment GetInstance(int productId)
        {
            IsResponsiveAlertFragment fragment = new IsResponsiveAlertFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt(PRODUCT_ID, productId);
            fragment.Arguments = bundle;
            return fragment;
        }

        public void SetParams(IResponsiveReaderDialog listener)
        {
            _listener = listener;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_responsive_alert, container, false);
            view.FindViewById<Button>(Resource.Id.btn_responsive_open).Click += (sender, e) =>
            {
                Dismiss();
                _listener?.ResumeUserEvent(Arguments.GetInt(PRODUCT_ID));
            };
            view.FindViewById<Button>(Resource.Id.btn_responsive_cancel).Click += (sender, e) => Dismiss();
            return view;
        }
    }
}
