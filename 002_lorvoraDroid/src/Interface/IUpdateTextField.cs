namespace lorvora.Droid.Interface
{
    /// <summary>
    /// Told by EditTextTextListner of each change in one of the watched boxes, by the view's resource id and its text.
    /// </summary>
    public interface IUpdateTextField
    {
        void ResetTextFiled(int resourceid, string text);
    }
}
