using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using lorvora.Droid.Portal.Activities;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Cloud;
using ZalnoFen.Model;
using ZalnoFen.offline;

namespace lorvora.Droid.Portal.Fragments.Dashboard
{
    /// <summary>
    /// The accounts of the More tab: a tenant's account is linked by signing in to it, a signed-in
    /// linked account becomes the active one, and the manage row opens the unlink list.
    /// </summary>
    public class AccountsFragment : Fragment, IAccountItemClick
    {
        private RecyclerView _recyclerView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_accounts, container, false);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.accounts_recycler);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            return view;
        }

        /// <summary>
        /// The adapter reads the link and sign-in counts once, so it is made again on each resume.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            _recyclerView.SetAdapter(new AccountsAdapter(DBService.GetDB().GetAccounts(), Activity, this));
        }

        public void OnLinkAccountClicked(Account account)
        {
            StartActivity(new Intent(Activity, typeof(Login)).PutExtra("tenantId", account.TenantId));
        }

        public void OnLinkedAccountLoginClicked(Account account)
        {
            OnLinkAccountClicked(account);
        }

        /// <summary>
        /// The account's session is refreshed as the signed-in one (the core stores it as the active
        /// account and App's user); the previous user's data goes and the shelf starts afresh.
        /// </summary>
        public void OnSetActiveAccountClicked(Account account)
        {
            Utils.ShowProgressDialog(Activity, Resources.GetString(Resource.String.please_wait));
            App.tocken = account.Tocken.JwtTocken;
            App.refersh = account.Tocken.RefreshTocken;
            var activity = Activity;
            Task.Run(async () =>
            {
                bool switched = await CloudService.GetCloud().GetRefreshTocken();
                activity.RunOnUiThread(() =>
                {
                    Utils.CancelProgressDialog();
                    if (switched)
                    {
                        Utils.HandlePreviousUserData(activity);
                        activity.StartActivity(new Intent(activity, typeof(BookshelfActivity)).SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask));
                    }
                });
            });
        }

        public void OnManageAccountsClicked()
        {
            Activity.SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.container, new ManageAccountsFragment(), "ManageAccounts")
                .AddToBackStack("ManageAccounts")
                .Commit();
        }
    }
}
