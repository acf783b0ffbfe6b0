/*
 * Holds the text views of the personal-user profile header, which MySettingsAdapter fills on bind.
 * The views are looked up by id once, when the holder is created.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Portal.Adapters
{
    public class PersonalUserProfileViewHolder : RecyclerView.ViewHolder
    {
        public TextView userfirstCharacter { get; set; }
        public TextView Email { get; set; }
        public TextView userName { get; set; }
        public TextView PhoneNumber { get; set; }
        public TextView PhoneNumberLabel { get; set; }
        /// <summary>
        /// Finding the views here means a recycled row reuses them on every later bind without
        /// searching the view tree again.
        /// </summary>
        public PersonalUserProfileViewHolder(View itemView, Action<int, int> listener) : base(itemView)
        {
            userfirstCharacter = itemView.FindViewById<TextView>(Resource.Id.tv_user_firstCharacter);
            Email = itemView.FindViewById<TextView>(Resource.Id.email);
            PhoneNumber = itemView.FindViewById<TextView>(Resource.Id.phone);
            userName = itemView.FindViewById<TextView>(Resource.Id.tv_user_name);
            PhoneNumberLabel = itemView.FindViewById<TextView>(Resource.Id.phoneLabel);
        }
    }
}
