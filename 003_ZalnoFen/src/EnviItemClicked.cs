/*
 * A listener told, without arguments, that an environment item was clicked.
 */
namespace ZalnoFen
{
    public interface EnviItemClicked
    {
        void OnEnvironmentItemClicked();
    }
}
