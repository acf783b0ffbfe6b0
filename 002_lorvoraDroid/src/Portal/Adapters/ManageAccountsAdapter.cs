/*
 * Lists every account in one kind of row, built from the same layout as the linked rows of
 * AccountsAdapter. Each row has the same initial, title and contact line, with an unlink icon
 * always shown. OnCreateViewHolder gives each ManageAccountViewHolder the OnClick callback. A tap
 * on the icon arrives with code 3 and goes to OnUnlinkClicked only for a logged-in account;
 * otherwise a toast asks the user to log in first.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;

namespace lorvora.Droid.Portal.Adapters
{
    public class ManageAccountsAdapter: RecyclerView.Adapter
    {
        const int UNLINKED_CELL = 0;
        const int LINKED_CELL = 1;
        const int MANAGE_ACCOUNT_CELL = 3;


        List<Account> accounts;

        private FragmentActivity _activity;

        IAccountManageItemClick _clickListener;
        bool _moreThanOneAccount;

        string _logoname;
        string _logopath;


        /// <summary>
        /// Only code 3, sent by the unlink icon, is handled; other codes are ignored.
        /// </summary>
        void OnClick(int position, int viewType)
        {
            switch (viewType)
            {
                case MANAGE_ACCOUNT_CELL:
                    {
                        // A null token means the account is not logged in, and unlinking then
                        // stops at the toast.
                        if (accounts[position].Tocken != null)
                        {
                            _clickListener?.OnUnlinkClicked(accounts[position]);

                        }
                        else
                        {
                            Toast.MakeText(_activity, "In order to unlink, you have to login to account", ToastLength.Long).Show();
                        }

                    }
                    break;

            }
        }


        public ManageAccountsAdapter(List<Account> accounts, FragmentActivity Activity, IAccountManageItemClick clickListener)

        {

            this.accounts = accounts;
            _activity = Activity;
            this._clickListener = clickListener;
            this._moreThanOneAccount = CommonUtils.GetInstance().NoOfLinkedAccount() > 1;


        }

        public override int ItemCount
        {
            get
            {

                // No extra manage row is added here, so positions map one to one onto accounts.
                return accounts.Count;

            }
        }
		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			ManageAccountViewHolder manageAccountViewHolder = (ManageAccountViewHolder)holder;
			// For an account that is not logged in, the text comes from the stored email or mobile
			// number. A missing email with a null or empty mobile number leaves a blank initial
			// through the catch.
			if (accounts[position].Tocken == null)
			{
				try
				{
					manageAccountViewHolder.UserNameFirstLetter.Text = String.IsNullOrWhiteSpace(accounts[position].Email) ? accounts[position].MobileNumber[0].ToString() : accounts[position].Email[0].ToString();
					manageAccountViewHolder.UserNameFirstLetter.Text = manageAccountViewHolder.UserNameFirstLetter.Text.ToString().ToUpper();
				}
				catch (Exception)
				{
					manageAccountViewHolder.UserNameFirstLetter.Text = "";
				}

				manageAccountViewHolder.Title.Text = (accounts[position].TenantId == App.Personal_TenantId) ? "Personal Account" : accounts[position].InstitutionName;
				manageAccountViewHolder.Userinfo.Text = string.IsNullOrWhiteSpace(accounts[position].Email) ? accounts[position].MobileNumber : accounts[position].Email;

				// For this institution the user line becomes the employee code, and the initial
				// comes from its first character.
				if (accounts[position].InstitutionName == "Quarenex Hospital")
				{
					manageAccountViewHolder.Userinfo.Text = "QUARENEX-" + accounts[position].EmployeeCode;
					// An empty EmployeeCode keeps the initial set above.
					if (!string.IsNullOrEmpty(accounts[position].EmployeeCode))
						manageAccountViewHolder.UserNameFirstLetter.Text = accounts[position].EmployeeCode[0].ToString().ToUpper();
				}
			}
			else
			{
				// For a logged-in account the initial comes from the token's first name. The title
				// falls back to the token's Name when the institution name is blank, and the user
				// line prefers email, then mobile number, then first name.
				manageAccountViewHolder.UserNameFirstLetter.Text = accounts[position].Tocken.FirstName[0].ToString().ToUpper();
				if (accounts[position].TenantId == App.Personal_TenantId)
				{
					manageAccountViewHolder.Title.Text = "Personal Account";
				}
				else
				{
					manageAccountViewHolder.Title.Text = string.IsNullOrWhiteSpace(accounts[position].InstitutionName) == true ? accounts[position].Tocken.Name : accounts[position].InstitutionName;
				}
				if (!string.IsNullOrEmpty(accounts[position].Email))
				{
					manageAccountViewHolder.Userinfo.Text = accounts[position].Email;
				}
				else if (!string.IsNullOrEmpty(accounts[position].MobileNumber))
				{
					manageAccountViewHolder.Userinfo.Text = accounts[position].MobileNumber;
				}
				else
				{
					manageAccountViewHolder.Userinfo.Text = accounts[position].Tocken.FirstName;
				}

				// Only the institution name is checked here, and the initial stays as set from the
				// token.
				if (accounts[position].InstitutionName == "Quarenex Hospital")
				{
					manageAccountViewHolder.Userinfo.Text = "QUARENEX-" + accounts[position].EmployeeCode;

				}
			}

			manageAccountViewHolder.UnlinkAccount.Visibility = Android.Views.ViewStates.Visible;
		}

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            // GetItemViewType is not overridden, so every row has the same type and this holder is
            // always returned.
            return new ManageAccountViewHolder(inflater.Inflate(Resource.Layout.accounts_linked_item, parent, false), OnClick);
        }
    }
}
