/*
 * Declares one method that takes a position and an optional flag that defaults to false.
 */
namespace lorvora.Droid.native_reader
{
    public interface INavigation
    {
        void ResetBackground(int pos, bool reset = false);
    }
}
