/*
 * Binds a library card's cover, title, course-type label, Read, View Details, download and
 * favourite controls, with the card's height taken from the constructor argument. Each tap becomes
 * a listener call with the row's LayoutPosition, a click type and the cover image as the third
 * argument.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using System;

namespace lorvora.Droid.Theme.Two.ViewHolders
{
  public class LibraryCardHolder : RecyclerView.ViewHolder
  {
    public ImageView CoverArt { get; set; }
    public TextView Title { get; set; }
    public TextView TvCourseType { set; get; }
    public Button ViewDetails { get; set; }
    public Button Read { get; set; }
    public ImageButton Download { get; set; }
    public CardView RootView { get; set; }
    public View MyFavouriteLayout { get; set; }
    public ImageView FavouriteToggle { get; set; }

    public LibraryCardHolder(View itemView, Action<int, int, object> listener, int height) : base(itemView)
    {
      RootView = (CardView)itemView.FindViewById(Resource.Id.cardview);
      RootView.LayoutParameters.Height = height;
      CoverArt = (ImageView)itemView.FindViewById(Resource.Id.coverArt);
      // Tapping the cover and tapping View Details both report ClickType.CardContent, so the
      // listener receives the same call for either.
      CoverArt.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CardContent, CoverArt);

      Title = (TextView)itemView.FindViewById(Resource.Id.v2_tvTitle);


      Read = (Button)itemView.FindViewById(Resource.Id.v2_btnRead);
      Read.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Read, CoverArt);

      ViewDetails = (Button)itemView.FindViewById(Resource.Id.v2_btnViewDetails);
      ViewDetails.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.CardContent, CoverArt);

      Download = (ImageButton)itemView.FindViewById(Resource.Id.btnDownload);
      Download.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.Download, CoverArt);
      MyFavouriteLayout = (View)itemView.FindViewById(Resource.Id.myFavouriteRL);
      FavouriteToggle = (ImageView)itemView.FindViewById(Resource.Id.imgFavourite);
      // The favourite icon and the favourite layout both report FavouriteToggleClick, so a tap on
      // either gives the same call.
      FavouriteToggle.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.FavouriteToggleClick, CoverArt);
      MyFavouriteLayout.Click += (sender, e) => listener(LayoutPosition, (int)Utils.ClickType.FavouriteToggleClick, CoverArt);
      // Looked up by the id imgCourseType and cast to TextView; it gets no tap handler.
      TvCourseType = (TextView)itemView.FindViewById(Resource.Id.imgCourseType);

    }
  }
}
