/*
 * A single method that fetches data from the cloud and returns nothing.
 */
namespace ZalnoFen
{
    public interface IRefresh
    {
        void FetchDataFromCloud();
    }
}
