/*
 * Shows a list of collections as a RecyclerView with one row per collection, each showing its
 * name. CollectionHolder hooks the row's click to the adapter's OnClick with the row's position.
 * OnClick uses that position to find the collection and hands it to the ICollectionClick listener.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ZalnoFen;
using ZalnoFen.Model;
using ZalnoFen.Model.Home;
using System;
using System.Collections.Generic;

namespace lorvora.Droid.Portal.Adapters
{
    public class CollectionAdapter : RecyclerView.Adapter
    {
        const int UNLINKED_CELL = 0, LINKED_CELL = 1, MANAGE_ACCOUNT_CELL = 3;
        IList<Collection> collections;
        FragmentActivity _activity;
        ICollectionClick _clickListener;

        bool _moreThanOneLinkAccount, _moreThanOneLoggedInAccount;
        string _logoname, _logopath;

        void OnClick(int position)
        {
            // With no listener, taps do nothing. The position indexes the same list that is bound,
            // and that list is held by reference, so changes the caller makes to it show up here.
            _clickListener?.OnCollectionClicked(collections[position]);
        }

        public CollectionAdapter(IList<Collection> collections, ICollectionClick clickListener)
        {
            this.collections = collections;
            _clickListener = clickListener;
         
        }

        public override int ItemCount => collections.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            // This cast holds because OnCreateViewHolder builds only CollectionHolder, whatever
            // the view type.
            CollectionHolder collectionHolder = (CollectionHolder)holder;

            collectionHolder.Title.Text = collections[position].Name;

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
                // viewType is ignored. Passing false for attachToRoot leaves the RecyclerView to
                // attach the inflated row itself.
                return new CollectionHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listitem_collection,
                                                                          parent, false), OnClick);

        }
    }

    public class CollectionHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; set; }
        public View RootView { get; set; }
        public CollectionHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Title = (TextView)itemView.FindViewById(Resource.Id.tv_title);
            RootView = itemView.FindViewById(Resource.Id.lyt_parent);
            // LayoutPosition is read when the tap happens, not at bind time, so a recycled holder
            // reports the row it currently shows.
            RootView.Click += (sender, e) => listener(LayoutPosition);
        }
    }



}
