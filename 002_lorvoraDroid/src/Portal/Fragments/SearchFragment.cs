/*
 * Lets the user search the locally stored products from a SearchView in the options menu and lists
 * the matches in a one-column RecyclerView. OnViewCreated looks up the layout views and must run
 * before OnCreateOptionsMenu, whose handlers use them. The menu setup hooks a query listener and a
 * TextChanged handler, so each edit and each submit calls search against the DBService store.
 * ShowHideNoContentLayout switches between the list with its count label and the error container.
 * _searchData backs the current adapter, so UpdateSyncedProductDetails can rebind just the row of
 * a changed product.
 */
using System;
using System.Collections.Generic;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using lorvora.Droid.Portal.Adapters;
using ZalnoFen;
using ZalnoFen.Enumerations;
using ZalnoFen.Model.Home;
using ZalnoFen.offline;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;


namespace lorvora.Droid.Portal.Fragments
{
	public class SearchFragment : IPCBaseFragment, AndroidX.AppCompat.Widget.SearchView.IOnQueryTextListener
	{
		private RecyclerView _recyclerView;
		private ProductGalleryAdapter _productGalleryAdapter;

		private LinearLayout Result;

		private AndroidX.AppCompat.Widget.SearchView _searchview;

		private string _searchQuery;

		private RelativeLayout error_progress_container;
		private ProgressBar progressbar;
		private LinearLayout _network_error_layout;

		private Button refresh;

		private DividerItemDecoration _divider;

		private List<Product> _searchData;

		private TextView searchViewText;

		private TextView searchResultNum;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);			

			// Needed so the framework calls OnCreateOptionsMenu, where the search view is built
			// and wired.
			HasOptionsMenu = true;
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_portal_search, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			error_progress_container = View.FindViewById<RelativeLayout>(Resource.Id.error_progress_container);
			progressbar = View.FindViewById<ProgressBar>(Resource.Id.progressbar);
			Result = View.FindViewById<LinearLayout>(Resource.Id.result);
			_network_error_layout = View.FindViewById<LinearLayout>(Resource.Id.network_error_layout);
			refresh = View.FindViewById<Button>(Resource.Id.button_refresh);

			_divider = new DividerItemDecoration(Activity, LinearLayoutManager.Vertical );
			_divider.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_faded);

			_network_error_layout.Visibility = ViewStates.Gone;
			progressbar.Visibility = ViewStates.Gone;

			_searchQuery = string.Empty;

			// Search results
			_recyclerView = View.FindViewById<RecyclerView>(Resource.Id.recyclerview);
			_recyclerView.SetLayoutManager(new GridLayoutManager(Activity, 1));
			_recyclerView.AddItemDecoration(_divider);

			searchResultNum = View.FindViewById<TextView>(Resource.Id.Result);
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			// Drops any items already in the menu, so the inflated search menu is its only
			// content.
			menu.Clear(); 

			inflater.Inflate(Resource.Menu.menu_portal_search, menu);

			var item = menu.FindItem(Resource.Id.action_search);
			_searchview = (AndroidX.AppCompat.Widget.SearchView)item.ActionView;

			// The magnifier icon is detached from its parent further down, so the field shows no
			// leading search icon.
			var image_view = (ImageView)_searchview.FindViewById(Resource.Id.search_mag_icon);

			var search_close_btn = (ImageView)_searchview.FindViewById(Resource.Id.search_close_btn);

			searchViewText = _searchview.FindViewById<TextView>(Resource.Id.search_src_text);

			// Closing empties the query, hides the count label and installs an empty adapter. It
			// then refocuses the text field and asks for the soft keyboard, so typing can resume
			// at once.
			search_close_btn.Click += delegate
			{
				_searchview.SetQuery(string.Empty, false);
				Result.Visibility = ViewStates.Gone;

				_productGalleryAdapter = new ProductGalleryAdapter(Activity, new List<Product>(), false, 100, this, _searchQuery);
				_recyclerView.SetAdapter(_productGalleryAdapter);
				searchViewText.RequestFocus();

				InputMethodManager inputManager = (InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService);
				inputManager.ShowSoftInput(searchViewText, ShowFlags.Implicit);
			};

			((ViewGroup)image_view.Parent).RemoveView(image_view);

			searchViewText.SetHintTextColor(Color.Gray);

			_searchview.SetOnQueryTextListener(this);
			_searchview.OnActionViewExpanded();
			_searchview.QueryHint = Resources.GetString(Resource.String.search_hint);
			_searchview.SetIconifiedByDefault(false);
			// A very large maximum width lets the search view fill the toolbar instead of stopping
			// at its default cap.
			_searchview.MaxWidth = 10000;

			// An adapter exists only after a search or a clear has run, so a rebuilt menu leaves
			// shown results unfocused. A fresh screen focuses the field for typing.
			if (_recyclerView.GetAdapter() == null)
			{
				_searchview.RequestFocus();
			}
			else
			{
				_searchview.ClearFocus();
			}

			// The saved query is put back before the TextChanged handler is attached, and submit
			// is false, so restoring it starts no search.
			_searchview.SetQuery(_searchQuery, false);

			searchViewText.TextChanged += SearchTextChanged;

			base.OnCreateOptionsMenu(menu, inflater);
		}

		/// <summary>
		/// Runs on every edit. Empty text hides the count label and the error container and shows
		/// an empty list instead of searching; any other text is searched at once.
		/// </summary>
		private void SearchTextChanged(object sender, TextChangedEventArgs e)
		{
			if (searchViewText.Text.Length == 0)
			{
				Result.Visibility = ViewStates.Gone;
				error_progress_container.Visibility = ViewStates.Gone;

				_productGalleryAdapter = new ProductGalleryAdapter(Activity, new List<Product>(), false, 100, this, _searchQuery);
				_recyclerView.SetAdapter(_productGalleryAdapter);
				searchViewText.RequestFocus();

				return;
			}

			search(searchViewText.Text);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutString("serachKey", _searchQuery);

			base.OnSaveInstanceState(outState);
		}

		/// <summary>
		/// Queries the local database synchronously. With no stored products or no matches, the
		/// error container is shown. Otherwise a new adapter is built from the matches: 3 hits for
		/// tea give "3 ", then the search_results_num string, then " 'tea'".
		/// </summary>
		private void search(string keyword)
		{
			if (DBService.GetDB().GetProductListCount() == 0)
			{
				ShowHideNoContentLayout(false);

				return; 
			}
                     
			_searchData = DBService.GetDB().GetSearchProducts(keyword);

			if (_searchData.Count == 0)
			{
				ShowHideNoContentLayout(false);

				return;
			}

			ShowHideNoContentLayout(true);

			_productGalleryAdapter = new ProductGalleryAdapter(Activity, _searchData, false, 100, this, keyword);
			int value = _productGalleryAdapter.ItemCount; 

			searchResultNum.Text = value.ToString() + " "+ Activity.Resources.GetString(Resource.String.search_results_num) + " '" + keyword + "'" ;
               
			_recyclerView.SetAdapter(_productGalleryAdapter);

			_productGalleryAdapter.NotifyDataSetChanged();
		}

		/// <summary>
		/// true shows the count label and the list and hides the error container; false does the
		/// reverse. Both branches hide the progress bar shown at submit.
		/// </summary>
		private void ShowHideNoContentLayout(bool isHide)
        {
			if(isHide)
            {
				progressbar.Visibility = ViewStates.Gone;
				error_progress_container.Visibility = ViewStates.Gone;
				Result.Visibility = ViewStates.Visible;
				_recyclerView.Visibility = ViewStates.Visible;

				return;
            }

			error_progress_container.Visibility = ViewStates.Visible;
			progressbar.Visibility = ViewStates.Gone;
			_recyclerView.Visibility = ViewStates.Gone;
			Result.Visibility = ViewStates.Gone;
		}
        
		/// <summary>
		/// Handles a response that carries raw JSON. An error status shows the data text in a
		/// toast, and "[]" shows an empty list with a zero count. Other data is read as a top-level
		/// product array, or, if that throws, as an object whose "products" property holds the
		/// array. The parsed products are written to the local store before display, and exactly
		/// one result uses the singular search_results_one string.
		/// </summary>
		private void SearchCallback(APIResponseStatus status, string data)
		{			
			error_progress_container.Visibility = ViewStates.Invisible;

			if (status == APIResponseStatus.ERROR)
			{
				Toast.MakeText(Activity, data, ToastLength.Short).Show();

				return;
			}

			if (data == "[]")
			{
				progressbar.Visibility = ViewStates.Gone;
				_productGalleryAdapter = new ProductGalleryAdapter(Activity, new List<Product>(), false, 100, this, _searchQuery);
				_recyclerView.SetAdapter(_productGalleryAdapter);
				searchResultNum.Text = "0 " + Activity.Resources.GetString(Resource.String.search_results_num) + " '" + _searchQuery + "'";
			}
			else
			{				
				progressbar.Visibility = ViewStates.Gone;
				var jsonSerializerSettings = new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore,
					MissingMemberHandling = MissingMemberHandling.Ignore
				};

				try
				{
					_searchData = JsonConvert.DeserializeObject<List<Product>>(data, jsonSerializerSettings);
				}
				catch (Exception)
				{
					_searchData = JsonConvert.DeserializeObject<List<Product>>(JObject.Parse(data)["products"].ToString(), jsonSerializerSettings);
				}

				DBService.GetDB().InsertOrUpdateProducts(_searchData, false);

				_productGalleryAdapter = new ProductGalleryAdapter(Activity, _searchData, false, 100, this, _searchQuery);
				var value = _productGalleryAdapter.ItemCount;

				Result.Visibility = ViewStates.Visible;

				if (_searchData.Count == 1)
				{
					searchResultNum.Text = value.ToString() + " " + Activity.Resources.GetString(Resource.String.search_results_one) + " '" + _searchQuery + "'"; 
				}
				else
				{
					searchResultNum.Text = value.ToString() + " " + Activity.Resources.GetString(Resource.String.search_results_num) + " '" + _searchQuery + "'"; 
				}

				_recyclerView.SetAdapter(_productGalleryAdapter);

				_productGalleryAdapter.NotifyDataSetChanged();
			}
		}
			
		/// <summary>
		/// Does no work and returns true, because typing is handled by the TextChanged handler on
		/// the text field.
		/// </summary>
		public bool OnQueryTextChange(string newText)
		{
			return true;
		}

		/// <summary>
		/// The progress bar is shown here and hidden again by the synchronous search. The query is
		/// kept for OnSaveInstanceState, and returning true marks the submit as handled.
		/// </summary>
		public bool OnQueryTextSubmit(string query)
		{
			progressbar.Visibility = ViewStates.Visible;

			search(query);   
			_searchQuery = query;
			_searchview.ClearFocus();

			return true;
		}

		/// <summary>
		/// Finds the product's row with a linear scan on ProductId and rebinds only that row. With
		/// 4 results and the match at index 2, NotifyItemChanged(2) is called; an index equal to
		/// the count means no match. Row indexes match only while the adapter was built from
		/// _searchData.
		/// </summary>
		private void UpdateProductIndexItem(Product product)
		{
			if (_searchData == null) return;

			var index = 0;

			var searchResultCount = _searchData.Count;

			for (index = 0; index < searchResultCount; index++)
			{
				if (_searchData[index].ProductId == product.ProductId)
				{
					break;
				}
			}

			if (index >= searchResultCount)
			{
				return;
			}

			_productGalleryAdapter.NotifyItemChanged(index);
		}

		public override void UpdateSyncedProductDetails(Product product)
		{
			UpdateProductIndexItem(product);
		}

	}
}
