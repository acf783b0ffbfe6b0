/*
 * Lists the device's linked accounts and unlinks one on request. Each resume rebuilds the adapter
 * from GetLinkedAccounts. An unlink sends an UnlinkUserCommand through UnlinkingViewModel,
 * carrying the signed-in user id and the account's own JWT. The reply is handled on the UI thread:
 * a failure shows the server message, and a success removes the link locally and rebuilds the list
 * so the row disappears.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Commands;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.offline;
using ZalnoFen.ViewModel;

namespace lorvora.Droid.Portal.Fragments.Dashboard
{
    /// <summary>
    /// The linked accounts with their unlink buttons: an account is unlinked from the signed-in user
    /// with its own token, then loses its link and token on the device.
    /// </summary>
    public class ManageAccountsFragment : Fragment, IAccountManageItemClick
    {
        private RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_accounts, container, false);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.accounts_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Rebuilt on each resume so that links added or removed elsewhere are shown.
            _recyclerView.SetAdapter(new ManageAccountsAdapter(DBService.GetDB().GetLinkedAccounts(), Activity, this));
        }

        public void OnUnlinkClicked(Account account)
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.please_wait));
            // The account's own JWT is given twice, once to the inner token command and once as
            // unlinkAccountTocken.
            var command = new UnlinkUserCommand(new UnlinkLinkUserTokenCommand(account.Tocken.JwtTocken)) { linkUserId = App.UserId, unlinkAccountTocken = account.Tocken.JwtTocken };
            // The activity is captured now, so the callback works with the activity the request
            // started from.
            var activity = Activity;
            // All view work in the callback is posted to the UI thread.
            command.callbackListener = (status, data) => activity.RunOnUiThread(() =>
            {
                Utils.CancelProgressDialog();
                if (status != APIResponseStatus.SUCCESS)
                {
                    Toast.MakeText(activity, data, ToastLength.Long).Show();
                    return;
                }
                // The local link goes only after the server reports success, and before the list
                // is read again so the unlinked row is gone.
                DBService.GetDB().UnlinkAccount(account.TenantId);
                _recyclerView.SetAdapter(new ManageAccountsAdapter(DBService.GetDB().GetLinkedAccounts(), activity, this));
            });
            new UnlinkingViewModel().Execute(command);
        }
    }
}
