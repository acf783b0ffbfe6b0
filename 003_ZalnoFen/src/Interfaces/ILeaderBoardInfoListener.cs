/*
 * Asks the implementer to show leaderboard information, with no arguments.
 */
namespace ZalnoFen.Interfaces
{
    public interface ILeaderBoardInfoListener
    {
        void ShowInfo();
    }
}
