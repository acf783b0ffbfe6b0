/*
 * The profile card's text views and logout button are found once per holder, and the button is
 * connected to the settings list's two-int callback. The holder only exposes these views; filling
 * in the name, codes and roles is left to whatever binds it.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lorvora.Droid.Portal.ViewHolders
{
    /// <summary>
    /// Profile card of an organisation user on the settings list; the logout button reports the
    /// LayoutPosition with SettingsItemClicked.LOGOUT.
    /// </summary>
    public class UserProfileViewHolder : RecyclerView.ViewHolder
    {
        public TextView userfirstCharacter { get; set; }
        public TextView userName { get; set; }
        public TextView employeecode { get; set; }
        public TextView department { get; set; }
        public TextView orgRole { get; set; }
        public TextView systemRole { get; set; }
        public Button logout { get; set; }

        public UserProfileViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            userfirstCharacter = itemView.FindViewById<TextView>(Resource.Id.tv_user_firstCharacter);
            userName = itemView.FindViewById<TextView>(Resource.Id.tv_user_name);
            employeecode = itemView.FindViewById<TextView>(Resource.Id.employee_code);
            department = itemView.FindViewById<TextView>(Resource.Id.department);
            orgRole = itemView.FindViewById<TextView>(Resource.Id.org_role);
            systemRole = itemView.FindViewById<TextView>(Resource.Id.system_role);
            logout = itemView.FindViewById<Button>(Resource.Id.logout);
            // LayoutPosition is read when the button is tapped, so it names the row the card holds
            // at that moment. The listener tells logout apart from the option rows by the second
            // argument.
            logout.Click += (sender, e) => listener(LayoutPosition, (int)Utils.SettingsItemClicked.LOGOUT);
        }
    }
}
