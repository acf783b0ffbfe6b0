/*
 * Turns a list of accounts into RecyclerView rows. Unlinked accounts get a "link" row, and linked
 * accounts get a row with an initial, a title and a contact line. A trailing "manage accounts" row
 * is added when more than one account is both logged in and linked. GetItemViewType picks the row
 * type from the position and LinkStatus, OnCreateViewHolder builds the matching holder and hands
 * it OnClick, and OnBindViewHolder fills it. Holders call OnClick with the tapped position and a
 * small code (0 link, 1 row, 2 login, 3 manage), and OnClick turns that code into a listener call.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.offline;
using static Android.Graphics.Color;

namespace lorvora.Droid.Portal.Adapters
{
    public class AccountsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These values are the view types returned by GetItemViewType. The holders also send them
        /// to OnClick as tap codes, together with code 2, which LinkedAccountViewHolder sends for
        /// its login button.
        /// </summary>
        const int UNLINKED_CELL = 0;
        const int LINKED_CELL = 1;
        const int MANAGE_ACCOUNT_CELL = 3;


        /// <summary>
        /// Positions 0 to Count - 1 index this list directly; the only row past its end is the
        /// manage row.
        /// </summary>
        List<Account> accounts;


        private FragmentActivity _activity;
        IAccountItemClick _clickListener;
        /// <summary>
        /// Both flags are read once in the constructor, so later changes to linked or logged-in
        /// accounts take effect only in a new adapter.
        /// </summary>
        bool _moreThanOneLinkAccount;
        bool _moreThanOneLoggedInAccount;
        string _logoname;
        string _logopath;

        /// <summary>
        /// The second argument is the tap code sent by the holder, not the row's view type, so case
        /// 2 is reached even though GetItemViewType never returns 2.
        /// </summary>
        void OnClick(int position, int viewType)
        {
            switch (viewType)
            {
                case UNLINKED_CELL:
                    _clickListener?.OnLinkAccountClicked(accounts[position]);
                    break;
                case 2:
                    _clickListener?.OnLinkedAccountLoginClicked(accounts[position]);
                    break;
                case LINKED_CELL:
                    // Switching is offered only when several accounts are logged in and the tapped
                    // one has a token but is not already active; any other tap on a linked row
                    // does nothing.
                    if (_moreThanOneLoggedInAccount && accounts[position].Tocken != null && accounts[position].Active == false)
                    {
                        _clickListener?.OnSetActiveAccountClicked(accounts[position]);
                    }
                    break;
                case MANAGE_ACCOUNT_CELL:
                    _clickListener?.OnManageAccountsClicked();
                    break;
            }
        }


        public AccountsAdapter(List<Account> accounts, FragmentActivity Activity, IAccountItemClick clickListener)

        {
            this.accounts = accounts;
            _activity = Activity;
            this._clickListener = clickListener;
            this._moreThanOneLinkAccount = CommonUtils.GetInstance().NoOfLinkedAccount() > 1;
            this._moreThanOneLoggedInAccount = DBService.GetDB().GetLoggedInAccounts().Count > 1;
        }

        public override int GetItemViewType(int position)
        {
            // ItemCount adds exactly one row past the list, so the position equal to
            // accounts.Count is the manage row.
            if (position >= accounts.Count)
                return MANAGE_ACCOUNT_CELL;
            else if (accounts[position].LinkStatus == (int)AccountLinkStatus.Unlinked)
            {
                return UNLINKED_CELL;
            }
            else
            {
                return LINKED_CELL;
            }
        }

        public override int ItemCount
        {
            get
            {
                // For example, 3 accounts with 2 logged in and 2 linked give 4 rows, the fourth
                // being the manage row; otherwise there are just 3.
                if (_moreThanOneLoggedInAccount && _moreThanOneLinkAccount)
                {
                    return accounts.Count + 1;
                }
                else
                {
                    return accounts.Count;
                }
            }
        }


		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			int itemType = holder.ItemViewType;
			switch (itemType)
			{
				case UNLINKED_CELL:
					var unlinkHolder = (LinkViewHolder)holder;
					// The title names the account type by casting Type to AccountType and using
					// the enum member's name.
					unlinkHolder.Title.Text = "Link your " + ((AccountType)accounts[position].Type).ToString() + " account";

					break;
				case LINKED_CELL:
					LinkedAccountViewHolder linkedHolder = (LinkedAccountViewHolder)holder;
					// No token means the account is not logged in, so the row shows the Login view
					// and builds its text from the stored email or mobile number.
					if (accounts[position].Tocken == null)
					{

						// An empty email with a null or empty mobile number throws on indexing,
						// and the catch leaves a blank initial instead.
						try
						{
							linkedHolder.UserNameFirstLetter.Text = String.IsNullOrWhiteSpace(accounts[position].Email) ? accounts[position].MobileNumber[0].ToString() : accounts[position].Email[0].ToString();
							linkedHolder.UserNameFirstLetter.Text = linkedHolder.UserNameFirstLetter.Text.ToString().ToUpper();
						}
						catch (System.Exception)
						{
							linkedHolder.UserNameFirstLetter.Text = "";
						}

						linkedHolder.Title.Text = (accounts[position].TenantId == App.Personal_TenantId) ? "Personal Account" : accounts[position].InstitutionName;
						linkedHolder.Userinfo.Text = string.IsNullOrWhiteSpace(accounts[position].Email) ? accounts[position].MobileNumber : accounts[position].Email;
						linkedHolder.Login.Visibility = ViewStates.Visible;

						// For this institution the user info line is replaced by the employee
						// code, and the initial is taken from that code. An empty code keeps
						// the initial set above.
						if (accounts[position].InstitutionName == "Quarenex Hospital")
						{
							linkedHolder.Userinfo.Text = "QUARENEX-" + accounts[position].EmployeeCode;
							if (!string.IsNullOrEmpty(accounts[position].EmployeeCode))
								linkedHolder.UserNameFirstLetter.Text = accounts[position].EmployeeCode[0].ToString().ToUpper();
						}


					}
					else
					{
						// For a logged-in account the initial comes from the token's first name.
						// The title falls back to the token's Name when the institution name is
						// blank, and the user line prefers email, then mobile number, then first
						// name.
						linkedHolder.Login.Visibility = ViewStates.Gone;
						linkedHolder.UserNameFirstLetter.Text = accounts[position].Tocken.FirstName[0].ToString().ToUpper();


						if (accounts[position].TenantId == App.Personal_TenantId)
						{
							linkedHolder.Title.Text = "Personal Account";
						}
						else
						{
							linkedHolder.Title.Text = string.IsNullOrWhiteSpace(accounts[position].InstitutionName) == true ? accounts[position].Tocken.Name : accounts[position].InstitutionName;
						}
						if (!string.IsNullOrEmpty(accounts[position].Email))
						{
							linkedHolder.Userinfo.Text = accounts[position].Email;
						}
						else if (!string.IsNullOrEmpty(accounts[position].MobileNumber))
						{
							linkedHolder.Userinfo.Text = accounts[position].MobileNumber;
						}
						else
						{
							linkedHolder.Userinfo.Text = accounts[position].Tocken.FirstName;
						}

						// Unlike the not-logged-in branch, this also matches on the token's Name
						// and does not replace the initial.
						if (accounts[position].InstitutionName == "Quarenex Hospital" || accounts[position].Tocken.Name == "Quarenex Hospital")

						{
							linkedHolder.Userinfo.Text = "QUARENEX-" + accounts[position].EmployeeCode;

						}
					}





					// The active marker is shown only when more than one account is logged in.
					linkedHolder.ActiveAccount.Visibility = (accounts[position].Active == true && _moreThanOneLoggedInAccount) ? ViewStates.Visible : ViewStates.Gone;
					break;
			}
		}

        /// <summary>
        /// Colors the button from ABTestingConfiguration.LogoutButtonColor. Only the exact
        /// lowercase values red, green and blue change it; an empty or other value leaves the
        /// button as it was.
        /// </summary>
        void SetABTestingUI(Android.Widget.Button button)
        {

            if (!string.IsNullOrEmpty(ABTestingConfiguration.LogoutButtonColor))
            {
                switch (ABTestingConfiguration.LogoutButtonColor)
                {
                    case "red":
                        {
                            button.SetBackgroundColor(Android.Graphics.Color.Red);
                            break;
                        }
                    case "green":
                        {

                            button.SetBackgroundColor(Android.Graphics.Color.Green);
                            break;
                        }
                    case "blue":
                        {
                            button.SetBackgroundColor(Android.Graphics.Color.Blue);
                            break;
                        }
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Stores the first institution's name and logo path; with a null or empty result both
        /// fields keep their previous values.
        /// </summary>
        void FetchDataAndUpdateUI()
        {
            var institutionDetails = DBService.GetDB().GetInstitutionDetails();
            if (institutionDetails != null && institutionDetails.Count > 0)
            {
                _logoname = institutionDetails[0].InstitutionDetails.Name;
                _logopath = institutionDetails[0].InstitutionDetails.InstitutionSettings.LogoPath;
            }
        }

        //create and return the view hold (it never has infomation just creat and return the view hold )
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            var inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case LINKED_CELL:
                    holder = new LinkedAccountViewHolder(inflater.Inflate(Resource.Layout.accounts_linked_item, parent, false), OnClick);
                    break;
                case MANAGE_ACCOUNT_CELL:
                    holder = new ManageViewHolder(inflater.Inflate(Resource.Layout.accounts_manage_item, parent, false), OnClick);
                    break;
                case UNLINKED_CELL:
                    holder = new LinkViewHolder(inflater.Inflate(Resource.Layout.accounts_link_item, parent, false), OnClick);
                    break;
            }
            return holder;
        }
    }
}
