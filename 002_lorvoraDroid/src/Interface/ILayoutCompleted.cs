namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by GlobalLayoutListener of a view's measured height once layout settles; the flag marks a changed height.
    /// </summary>
    public interface ILayoutCompleted
    {
        void OnLayoutCompleted(int height, bool heightChanged);
    }
}
