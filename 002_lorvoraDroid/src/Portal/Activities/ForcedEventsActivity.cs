/*
 * Shows a blocking prompt for one of two forced events named in the intent: an expired token,
 * which sends the user to Login, or an app update, which sends them to the Play Store listing for
 * this app. OnCreate reads the "mandatory" flag and the "event_type" name. It sizes the image
 * view, then fills the image, header, description and main button text for that event. The main
 * button's handler switches on the same event type again. The secondary button goes to
 * BookshelfActivity and is hidden for the token event and for a mandatory update.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using Com.Bumptech.Glide;
using ZalnoFen.Enumerations;
using System;

namespace lorvora.Droid.Portal.Activities
{
    [Activity(Label = "ForcedEventsActivity", NoHistory = true,
        Theme ="@style/Theme.AppCompat.Light.NoActionBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForcedEventsActivity : AppCompatActivity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_forcedevents);

            // A missing "mandatory" extra counts as false, so an update prompt can be skipped
            // unless the sender sets the flag.
            bool isMandatory = Intent.GetBooleanExtra("mandatory", false);
            // The "event_type" extra must hold the exact, case-sensitive name of a
            // ForcedEventTypes member, because Enum.Parse throws on null or on an unknown name.
            ForcedEventTypes eventType = (ForcedEventTypes)Enum.Parse(typeof(ForcedEventTypes), Intent.GetStringExtra("event_type"));

            // The main action button uses the layout's logoutButton id, and the secondary "later"
            // button uses popupLaterButton.
            Button tryNowButton = FindViewById<Button>(Resource.Id.logoutButton);
            Button prevButton = FindViewById<Button>(Resource.Id.popupLaterButton);
            ImageView imageView = FindViewById<ImageView>(Resource.Id.popupImg);
            TextView placeholderTextView = FindViewById<TextView>(Resource.Id.popupHeader);
            TextView descriptionTextView = FindViewById<TextView>(Resource.Id.popupDescription);
            TextView laterTextView = FindViewById<TextView>(Resource.Id.laterTextView);

            // Sets the image view's width and height from dimension resources chosen by event
            // type, before Glide loads the image into it.
            SetGifPlaceholderDimensions(eventType, imageView);


            switch (eventType)
            {
                // A token event offers no way to skip: the later button and its caption are both
                // hidden, so signing in again is the only action.
                case ForcedEventTypes.EXPIRED_TOCKEN_EVENT:
                    Glide.With(this)
                        .Load(Resource.Drawable.signup).Into(imageView);
                    placeholderTextView.SetText(Resource.String.New_Device_Header);
                    descriptionTextView.SetText(Resource.String.New_Device_Description);
                    tryNowButton.SetText(Resource.String.New_Device_Button);
                    prevButton.Visibility = Android.Views.ViewStates.Gone;
                    laterTextView.Visibility = Android.Views.ViewStates.Gone;
                    break;
                case ForcedEventTypes.APP_UPDATE_EVENT:
                    Glide.With(this)
                        .Load(Resource.Drawable.appUpdate).Into(imageView);
                    placeholderTextView.SetText(Resource.String.App_update_Header);
                    descriptionTextView.SetText(Resource.String.App_update_Description);
                    tryNowButton.SetText(Resource.String.App_update_Button);
                    // Only the update event reads the mandatory flag; a mandatory update hides the
                    // later option, and otherwise both later views are made visible explicitly.
                    if (isMandatory)
                    {
                        prevButton.Visibility = Android.Views.ViewStates.Gone;
                        laterTextView.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        prevButton.Visibility = Android.Views.ViewStates.Visible;
                        laterTextView.Visibility = Android.Views.ViewStates.Visible;
                    }
                   
                    break;
            }

            // The handler captures eventType from OnCreate, so the action always matches the
            // prompt that was built.
            tryNowButton.Click += (a, b) =>
            {
                switch (eventType)
                {
                    case ForcedEventTypes.EXPIRED_TOCKEN_EVENT:
                        StartActivity(typeof(Login));
                        break;
                    case ForcedEventTypes.APP_UPDATE_EVENT:
                        try
                        {
                            // Opens the store listing for this app's package name and pins the
                            // intent to the Play Store app; if that app is absent, StartActivity
                            // throws ActivityNotFoundException and a dialog asks the user to
                            // download from the store.
                            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + ZalnoFen.App.PackageName));
                            intent.SetPackage("com.android.vending");
                            StartActivity(intent);
                        }
                        catch (ActivityNotFoundException)
                        {
                            Utils.ShowDialog(this, Resources.GetString(Resource.String.Unable_to_launch_the_playstore),

                                Resources.GetString(Resource.String.download_from_playstore),
                                Resources.GetString(Resource.String.ok), true, true, false);
                        }
                        break;
                }
            };

            // Goes to the bookshelf without calling Finish; NoHistory still drops this prompt from
            // the back stack once it leaves the screen.
            prevButton.Click += (a, b) =>
            {
                StartActivity(typeof(BookshelfActivity));
            };
        }
        /// <summary>
        /// Uses the app_popup dimensions for the update event and the forced_event dimensions for
        /// every other type; GetDimension returns pixels as a float, which is truncated to int.
        /// </summary>
        void SetGifPlaceholderDimensions(ForcedEventTypes eventType, ImageView placeholder)
        {
            if (eventType == ForcedEventTypes.APP_UPDATE_EVENT)
            {
                placeholder.LayoutParameters.Width = (int)Resources.GetDimension(Resource.Dimension.app_popup_with);
                placeholder.LayoutParameters.Height = (int)Resources.GetDimension(Resource.Dimension.app_popup_height);
            }
            else
            {
                placeholder.LayoutParameters.Width = (int)Resources.GetDimension(Resource.Dimension.forced_event_with);
                placeholder.LayoutParameters.Height = (int)Resources.GetDimension(Resource.Dimension.forced_event_height);
            }
        }
    }
}
