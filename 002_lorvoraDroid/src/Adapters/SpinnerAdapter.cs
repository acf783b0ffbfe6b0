/*
 * ItemData pairs a label with an image resource id, and SpinnerAdapter shows a list of them as
 * icon-and-title rows. Each GetView inflates item_with_icon_layout again and fills a
 * SpinnerAdapterViewHolder with the icon and title views. It stores the holder in the view's Tag,
 * then sets the image and text from the item at that position.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace lorvora.Droid.Adapters {
    public class ItemData {
        string text;
        int imageId;

        public ItemData(string text, int imageId) {
            this.text = text;
            this.imageId = imageId;
        }

        public string GetText() {
            return text;
        }

        public int GetImageId() {
            return imageId;
        }
    }

    class SpinnerAdapter : BaseAdapter {
        Context context;
        List<ItemData> list;
        LayoutInflater inflater;

        public SpinnerAdapter(Context context, List<ItemData> _list) {
            this.context = context;
            list = _list;
            inflater = LayoutInflater.FromContext(context);
        }

        /// <summary>
        /// Returns the position rather than the ItemData.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) {
            return position;
        }

        public override long GetItemId(int position) {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            ItemData itemData = list[position];
            View view = convertView;
            // The view is inflated on every call and convertView is replaced, so a new holder is
            // built each time.
            view = inflater.Inflate(Resource.Layout.item_with_icon_layout, parent, false);

            SpinnerAdapterViewHolder holder = null;

            if (holder == null) {
                holder = new SpinnerAdapterViewHolder();
                holder.Image = view.FindViewById<ImageView>(Resource.Id.item_icon);
                holder.Title = view.FindViewById<TextView>(Resource.Id.item_title);
                view.Tag = holder;
            }

            if (holder != null) {
                holder.Image.SetImageResource(itemData.GetImageId());
                holder.Title.Text = itemData.GetText();
            }

            return view;
        }

        public override int Count {
            get {
                return list.Count;
            }
        }
    }

    class SpinnerAdapterViewHolder : Java.Lang.Object {
        public ImageView Image { get; set; }
        public TextView Title { get; set; }
    }
}
