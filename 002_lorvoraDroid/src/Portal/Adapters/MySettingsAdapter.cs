/*
 * Renders a settings list where row 0 becomes a profile header when the user is logged in, and
 * every other row shows a setting title from the options list. The profile header has a personal
 * variant when the current tenant is the personal tenant. The view type chosen in GetItemViewType
 * decides which layout and holder OnCreateViewHolder builds and which branch OnBindViewHolder
 * fills. Profile data comes from static App fields and, for the personal variant, from the active
 * account in the offline DB. Clicks from every holder go through OnClick to the IProfileItemClick
 * listener, with the position and view type.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using lorvora.Droid.Portal.ViewHolders;
using ZalnoFen;
using ZalnoFen.Model;

namespace lorvora.Droid.Portal.Adapters
{
    public class MySettingsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View-type codes shared by GetItemViewType, OnCreateViewHolder and OnBindViewHolder; they
        /// only need to be distinct from each other.
        /// </summary>
        const int PR0FILE_CELL = 0;
        const int PPERSONAL_PR0FILE_CELL = 3;
        const int ITEM_CELL = 1;
        const int LOGOUT_CELL = 2;
        List<string> _setting_options;
        FragmentActivity _activity;
        private IProfileItemClick _clickListener;
        private string _logoname;
        private string _logopath;
        /// <summary>
        /// Handed to every holder. The null-conditional call turns clicks into no-ops when no
        /// listener was given.
        /// </summary>
        private void OnClick(int position, int viewType)
        {
            _clickListener?.OnProfileItemClicked(position, viewType);
        }

        public MySettingsAdapter(List<string> options, FragmentActivity Activity,IProfileItemClick clickListener)
        {
            _setting_options = options;
            _activity = Activity;
            _clickListener = clickListener;
        }

        /// <summary>
        /// Order matters: the personal-tenant test must run first, since a personal-tenant user
        /// also passes the plain logged-in test. E.g. position 0, logged in, with TenantID equal to
        /// Personal_TenantId gives 3. The same with another tenant gives 0. Being logged out, or
        /// any position other than 0, gives 1.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0 && App.isLoggedIn && App.TenantID == App.Personal_TenantId)
                return PPERSONAL_PR0FILE_CELL;
            if (position == 0 && App.isLoggedIn)
                return PR0FILE_CELL;
            else 
                return ITEM_CELL;
        }

        /// <summary>
        /// Row count equals the options count. When row 0 is a profile cell, the first option
        /// string is never displayed.
        /// </summary>
        public override int ItemCount => _setting_options.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Switches on the holder's own view type instead of recomputing it, so each cast
            // matches the holder that OnCreateViewHolder built for it.
            switch (holder.ItemViewType)
            {
                case PR0FILE_CELL:
                    UserProfileViewHolder userprofileHolder = (UserProfileViewHolder)holder;
                    if (App.UserName != null && App.UserName != "")   //Assumption the username is not empty
                        userprofileHolder.userfirstCharacter.Text = App.UserName[0].ToString().ToUpper();
                    userprofileHolder.employeecode.Text = App.EmployeeCode;
                    userprofileHolder.userName.Text = App.UserName;
                    // Department and org role are only written when non-empty; otherwise the text
                    // stays as it was inflated or last bound.
                    if(App.Department != null && App.Department != "")
                        userprofileHolder.department.Text = App.Department;
                    if (App.OrgRole != null && App.OrgRole != "")
                        userprofileHolder.orgRole.Text = App.OrgRole;
                    userprofileHolder.systemRole.Text = App.SystemRole;
                    // Colors the logout button from the A/B configuration.
                    SetABTestingUI(userprofileHolder.logout);
                    var errorDrawable = _activity.GetDrawable(Resource.Drawable.ic_default_profile);
                    RequestOptions options = new RequestOptions();
                    options.Error(errorDrawable);
                    options.Placeholder(errorDrawable);
                    options.Fallback(errorDrawable);
                    break;
                case PPERSONAL_PR0FILE_CELL:
                    // Reads the active account from the offline DB on every bind of this row.
                    ZalnoFen.Model.Account personalUserAccount = ZalnoFen.offline.DBService.GetDB().GetActiveAccount();
                    PersonalUserProfileViewHolder personalUserprofileHolder = (PersonalUserProfileViewHolder)holder;
                    if (App.UserName != null && App.UserName != "")   //Assumption the username is not empty
                        personalUserprofileHolder.userfirstCharacter.Text = App.UserName[0].ToString().ToUpper();
                    // A null or whitespace email shows "--"; either way the text gets a leading
                    // space, e.g. " --".
                    personalUserprofileHolder.Email.Text = " " + (string.IsNullOrWhiteSpace(personalUserAccount.Email) ? "--" : personalUserAccount.Email);
                    personalUserprofileHolder.userName.Text = App.UserName;
                    personalUserprofileHolder.PhoneNumber.Visibility = ViewStates.Visible;
                    personalUserprofileHolder.PhoneNumber.Text = " " + (string.IsNullOrWhiteSpace(personalUserAccount.MobileNumber)?"--": personalUserAccount.MobileNumber);
                    break;

                case ITEM_CELL:
                    SettingsItemViewHolder itemViewHolder = (SettingsItemViewHolder)holder;
                    itemViewHolder.Title.Text = _setting_options[position];
                    // Row 10 gets a hidden selection image and the appVersion color. Every other
                    // item row gets a visible image and the profilecellnumber color. Both branches
                    // set both properties, so a recycled holder never keeps the other row's
                    // styling.
                    if (position == 10)
                    {
                        itemViewHolder.SelectionImage.Visibility = ViewStates.Invisible;
                        itemViewHolder.SelectionText.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_activity, Resource.Color.appVersion)));
                    }
                    else
                    {
                        itemViewHolder.SelectionImage.Visibility = ViewStates.Visible;
                        itemViewHolder.SelectionText.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_activity, Resource.Color.profilecellnumber)));
                    }
                    break;

                case LOGOUT_CELL:
                default:
                    break;
            }

        }

        /// <summary>
        /// Only the exact lowercase values red, green and blue change the background. Any other
        /// value, an empty string or null leaves the button as inflated.
        /// </summary>
        private void SetABTestingUI(Android.Widget.Button button)
        {
            if (!string.IsNullOrEmpty(ABTestingConfiguration.LogoutButtonColor))
            {
                switch (ABTestingConfiguration.LogoutButtonColor)
                {
                    case "red":
                        button.SetBackgroundColor(Android.Graphics.Color.Red);
                        break;
                    case "green":
                        button.SetBackgroundColor(Android.Graphics.Color.Green);
                        break;
                    case "blue":
                        button.SetBackgroundColor(Android.Graphics.Color.Blue);
                        break;
                }
            }
        }

        private void FetchDataAndUpdateUI()
        {
            List<ZalnoFen.Model.Dashboard.OverViewInstitutionDetails> tenants = ZalnoFen.offline.DBService.GetDB().GetInstitutionDetails();
            if(tenants != null && tenants.Count != 0)
            {
                _logoname = tenants[0].InstitutionDetails.Name;
                _logopath = tenants[0].InstitutionDetails.InstitutionSettings.LogoPath;
            }
        }

        /// <summary>
        /// Each view type maps to its own layout and holder, all sharing OnClick.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            switch (viewType)
            {
                case PPERSONAL_PR0FILE_CELL:
                    holder = new PersonalUserProfileViewHolder(inflater.Inflate(Resource.Layout.item_view_personaluser_profile, parent, false), OnClick);
                    break;
                case PR0FILE_CELL:
                    holder = new UserProfileViewHolder(inflater.Inflate(Resource.Layout.item_view_user_profile, parent, false), OnClick);
                    break;
                case ITEM_CELL:
                    holder = new SettingsItemViewHolder(inflater.Inflate(Resource.Layout.item_view_profile_navigation, parent, false), OnClick);
                    break;
            }

            return holder;

        }
    }
}
