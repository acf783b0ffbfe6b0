/*
 * Reports a profile list click by its position and an integer event type.
 */
namespace ZalnoFen
{
    public interface IProfileItemClick
    {
        void OnProfileItemClicked(int position, int eventtype);
    }
}
