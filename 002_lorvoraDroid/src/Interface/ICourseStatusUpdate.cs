namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by CourseStatusUpdateReceiver that a product's status changed, or that its download completed.
    /// </summary>
    public interface ICourseStatusUpdate
    {
        void UpdateCourseStatus(int productId, bool isdownloadCompleted = false);
    }
}
