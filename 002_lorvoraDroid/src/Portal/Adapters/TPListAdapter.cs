/*
 * Shows linked program names as a simple bulleted list, one view_linked_programs row per name.
 */
using System.Collections.Generic;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace lorvora.Droid.Portal.Adapters
{
    public class TPListAdapter : RecyclerView.Adapter
    {

        IList<string> linkedProgramNames;
        IList<string> linkedProgramIds;
        public TPListAdapter(IList<string> linkedProgramNames, IList<string> linkedProgramIds)
        {
            this.linkedProgramNames = linkedProgramNames;
            this.linkedProgramIds = linkedProgramIds;
        }

        private void OnClick(int position)
        {

        }

        /// <summary>
        /// The row count comes from the names list alone; the ids list is not consulted here.
        /// </summary>
        public override int ItemCount => linkedProgramNames.Count;

        /// <summary>
        /// Each row shows a bullet and a space before the program name.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((TPListHolder)holder).Title.Text = "• " + linkedProgramNames[position];
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.view_linked_programs, parent, false);
            return  new TPListHolder(itemView, OnClick);
        }
    }


    public class TPListHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; set; }
        public View RootView { get; set; }

        public TPListHolder(View itemView, System.Action<int> listener) : base(itemView)
        {
            Title = (TextView)itemView.FindViewById(Resource.Id.tv_text);
            RootView = itemView.FindViewById(Resource.Id.layout_root_view);
        }
    }
}
