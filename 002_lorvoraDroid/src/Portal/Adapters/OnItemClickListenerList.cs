namespace lorvora.Droid.Portal.Adapters
{
    /// <summary>
    /// Told by ExpandableListAdapterStudent which row was clicked.
    /// </summary>
    public interface OnItemClickListenerList
    {
        void onItemClick(int position);
    }
}
