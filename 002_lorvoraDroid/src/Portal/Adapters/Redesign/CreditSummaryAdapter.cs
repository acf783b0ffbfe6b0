/*
 * Feeds a RecyclerView with one header row followed by one row per credit detail. Position 0 uses
 * view type 0 and shows the totals from the first status summary. Position n uses view type 1 and
 * shows _creditDetailsList[n - 1]. Taps on a row's credit area send 1 and taps on its share area
 * send 2. They go through the SettingsVH callback into OnClick, which passes the certificate id,
 * that number and the product name to the callback's getPdf.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using ZalnoFen;
using ZalnoFen.Model.Dashboard;
using lorvora.Droid.Portal.Fragments;
using Java.Lang;
using Exception = System.Exception;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace lorvora.Droid.Portal.Adapters.Redesign
{
    public class CreditSummaryAdapter : RecyclerView.Adapter
    {
        Context _context;
        int _cardWidth;
        FragmentActivity _activity;
        private List<CreditDetails> _creditDetailsList;
        private List<UserAssignmentStatusSummary> _creditListdata;
        int _actualcredit;
        int _maxcredit;
        private Icallback _downloadProgressListner;

        /// <summary>
        /// The position includes the header row, hence the -1. For example, position 3 maps to list
        /// index 2. Only SettingsVH rows wire this method, so position 0 never arrives here.
        /// </summary>
        private void OnClick(int position, int viewType)
        {
            CreditDetails data = _creditDetailsList[position - 1];
            if (_downloadProgressListner != null)
            {
                _downloadProgressListner.getPdf(_creditDetailsList[position - 1].CertificateId, viewType, data.ProductName);
            }
        }

        public CreditSummaryAdapter(Context context, int cardWidth, List<CreditDetails> creditDetailsList, Icallback downloadProgressListner, List<UserAssignmentStatusSummary> creditListdata)
        {
            this._creditDetailsList = creditDetailsList;
            this._creditListdata = creditListdata;
            this._context = context;
            this._cardWidth = cardWidth;
            this._downloadProgressListner = downloadProgressListner;
        }

        /// <summary>
        /// The extra item is the header, so an empty detail list still shows one row.
        /// </summary>
        public override int ItemCount => _creditDetailsList.Count + 1;

        public override int GetItemViewType(int position)
        {
            // Position 0 is the header type; every other position is a detail row.
            if (position == 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                if (position == 0)
                {
                    var vh = (credit_detail_head_VH)holder;
                    // Totals come only from the first summary entry. When the summary list is null
                    // or empty, the header keeps whatever text it already had.
                    if (_creditListdata != null && _creditListdata.Count > 0)
                    {
                        _actualcredit = _creditListdata[0].ActualCredit;
                        _maxcredit = _creditListdata[0].MaxCredit;
                        vh.credit_scored.Text = _actualcredit.ToString();
                        vh.available_credit.Text = _maxcredit.ToString();
                        // The branches below replace the plain numbers set above. Max 0 shows "--"
                        // and "/--". Actual 0 with max 20 shows "--" and "/20". Actual 12 with max
                        // 20 shows "12" and "/20".
                        if (_maxcredit <= 0)
                        {
                            vh.credit_scored.Text = "--";
                            vh.available_credit.Text = "/--";
                        }
                        else if (_actualcredit <= 0)
                        {
                            vh.credit_scored.Text = "--";
                            vh.available_credit.Text = "/" + _maxcredit.ToString();
                        }
                        else
                        {
                            vh.credit_scored.Text = _actualcredit.ToString();
                            vh.available_credit.Text = "/" + _maxcredit.ToString();
                        }
                    }

                }
                else
                {
                    string date = null;
                    var vh = (SettingsVH)holder;
                    CreditDetails data = _creditDetailsList[position - 1];
                    vh.nameText.Text = data.ProductName;
                    string dateString = data.ActualEndDate;
                    // A missing end date shows " --" instead of a formatted date.
                    if (dateString != null)
                        date = Utils.StringToDateTimeFormat(_context, dateString);
                    else
                        date = " --";
                    vh.assignment_date.Text = date;
                    vh.creditValue.Text = data.ActualCredit.ToString();
                    // One placeholder drawable covers the loading, error and null-URL cases of the
                    // Glide request.
                    Drawable placeHolderShimmer = _context.GetDrawable(Resource.Mipmap.ImagePlaceHolder);
                    RequestOptions requestOptions = new RequestOptions();
                    requestOptions.Error(placeHolderShimmer);
                    requestOptions.Placeholder(placeHolderShimmer);
                    requestOptions.Fallback(placeHolderShimmer);
                    // No image load is started when PreviewPath is null.
                    if (data.PreviewPath != null)
                    {
                        var str = "";
                        str = data.PreviewPath;
                        //Dynamic image version
                        if (str.Contains("?d={width}x{height}"))
                        {
                            str = CommonUtils.GetInstance().GetImageUrl(_context.Resources.GetDimension(Resource.Dimension.thumbnail_height), _context.Resources.GetDimension(Resource.Dimension.thumbnail_width), str, -1);

                        }
                        Glide.With(_context).Load(str).Apply(requestOptions).Into(vh.SelectionImage);
                    }
                    // A certificate id of 0 hides both the view/share layout and its border.
                    if (data.CertificateId == 0)
                    {
                        vh.viewShareLinearLayout.Visibility = ViewStates.Gone;
                        vh.viewShareborderLayout.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        vh.viewShareLinearLayout.Visibility = ViewStates.Visible;
                        vh.viewShareborderLayout.Visibility = ViewStates.Visible;
                    }
                }

            }
            catch (Exception)
            {
                // Any binding failure, such as a holder of the wrong type, is reported as an event
                // naming this adapter and method, and the row keeps its previous content.
                CommonUtils.GetInstance().LogEvent("REALM_DETACHED_ROW", new Dictionary<string, string>()
           {
               { "CreditSummaryAdapter", "OnOnBindViewHolder" }
           }); ;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder vh = null;
            // Only types 0 and 1 come from GetItemViewType; any other type would get a null
            // holder.
            if (viewType == 0)
            {
                View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.credit_detail_header, parent, false);
                vh = new credit_detail_head_VH(view);
            }
            else if (viewType == 1)
            {
                View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_credit_summary, parent, false);
                // The holder's callback feeds OnClick, which turns the position into a list index
                // and forwards it.
                vh = new SettingsVH(view, (x, c) => OnClick(x, c));
            }
            return vh;
        }
    }

    /// <summary>
    /// Holds the views of one credit detail row and wires its two tap areas to the adapter's
    /// callback.
    /// </summary>
    public class SettingsVH : RecyclerView.ViewHolder
    {
        public TextView nameText { get; set; }
        public TextView assignment_date { get; set; }
        public ImageView SelectionImage { get; set; }
        public TextView creditValue { get; set; }
        public LinearLayout creditView { get; set; }
        public LinearLayout creditsShare { get; set; }
        public LinearLayout viewShareLinearLayout { get; set; }
        public LinearLayout viewShareborderLayout { get; set; }


        public SettingsVH(View itemView, Action<int, int> listener) : base(itemView)
        {
            nameText = itemView.FindViewById<TextView>(Resource.Id.objectName);
            SelectionImage = itemView.FindViewById<ImageView>(Resource.Id.img);
            assignment_date = itemView.FindViewById<TextView>(Resource.Id.assignment_date);
            creditValue = itemView.FindViewById<TextView>(Resource.Id.creditValue);
            creditView = itemView.FindViewById<LinearLayout>(Resource.Id.creditView);
            creditsShare = itemView.FindViewById<LinearLayout>(Resource.Id.creditsShare);
            viewShareLinearLayout = itemView.FindViewById<LinearLayout>(Resource.Id.viewShareLinearLayout);
            viewShareborderLayout = itemView.FindViewById<LinearLayout>(Resource.Id.viewShareborderLayout);
            // LayoutPosition is read when the tap happens, so the reported position matches the
            // current layout rather than the position at bind time.
            creditView.Click += (sender, e) => listener(base.LayoutPosition, 1);
            creditsShare.Click += (sender, e) => listener(base.LayoutPosition, 2);
        }
    }


    /// <summary>
    /// Holds the header's two text views: credits scored and credits available.
    /// </summary>
    public class credit_detail_head_VH : RecyclerView.ViewHolder
    {
        public TextView credit_scored { get; set; }
        public TextView available_credit { get; set; }

        public credit_detail_head_VH(View itemView) : base(itemView)
        {
            credit_scored = itemView.FindViewById<TextView>(Resource.Id.credit_scored);

            available_credit = itemView.FindViewById<TextView>(Resource.Id.available_credit);
        }
    }

}
