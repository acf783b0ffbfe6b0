// Stand-in (Mono.Android): Android.Widget.ArrayAdapter<T>; each item's text in the given layout's text view.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly List<T> objects;

        public ArrayAdapter(Context context, int resource, IList<T> objects)
        {
            this.context = context;
            this.resource = resource;
            // Copied here, so later changes to the caller's list never show; Android's adapter
            // uses the given list itself.
            this.objects = new List<T>(objects);
        }

        public ArrayAdapter(Context context, int resource, T[] objects)
            : this(context, resource, (IList<T>)objects)
        {
        }

        public override int Count => objects.Count;

        public override T this[int position] => objects[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = objects[position]?.ToString();
            return view;
        }
    }
}
