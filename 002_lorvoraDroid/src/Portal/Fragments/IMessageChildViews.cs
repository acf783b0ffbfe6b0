using Android.Widget;

namespace lorvora.Droid.Portal.Fragments
{
    /// <summary>
    /// Implemented by the details fragment; its tab fragments reach it through ParentFragment to refresh the shared views.
    /// </summary>
    public interface IMessageChildViews
    {
        void RePopulateAssignmentDataAndStatus();
        ImageView GetImageViewForAnimation();
        void RefreshResultData();
    }
}
