// Stand-in (AndroidX): AndroidX.AppCompat.Widget.SearchView; its text field (search_src_text) tells the query listener.
using Android.Content;
using Android.StandIn;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    public class SearchView : LinearLayout
    {
        readonly EditText query;
        IOnQueryTextListener queryListener;

        public SearchView(Context context)
            : this(context, null)
        {
        }

        public SearchView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            query = new EditText(context) { Id = Child("search_src_text") };
            AddView(new ImageView(context) { Id = Child("search_mag_icon") });
            AddView(query);
            AddView(new ImageView(context) { Id = Child("search_close_btn") });
            query.TextChanged += (s, e) => queryListener?.OnQueryTextChange(query.Text);
            query.EditorAction += (s, e) => queryListener?.OnQueryTextSubmit(query.Text);
        }

        static int Child(string name)
        {
            int id = ResourceTable.IdOf("Id", name);
            return id == 0 ? -1 : id;
        }

        /// <summary>
        /// Only stored here; AndroidX limits the view's width by it.
        /// </summary>
        public int MaxWidth { get; set; }

        public string QueryHint
        {
            get => query.Hint;
            set => query.Hint = value;
        }

        public string Query => query.Text;

        public void SetOnQueryTextListener(IOnQueryTextListener listener)
        {
            queryListener = listener;
        }

        public void SetIconifiedByDefault(bool iconified)
        {
        }

        /// <summary>
        /// Empty here; AndroidX expands the view and focuses its text field.
        /// </summary>
        public void OnActionViewExpanded()
        {
        }

        public void SetQuery(string text, bool submit)
        {
            query.Text = text;
            if (submit)
            {
                // Submits even empty text here; AndroidX submits only non-empty text.
                queryListener?.OnQueryTextSubmit(text);
            }
        }

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);

            bool OnQueryTextSubmit(string query);
        }

        public interface IOnCloseListener
        {
            bool OnClose();
        }
    }
}
