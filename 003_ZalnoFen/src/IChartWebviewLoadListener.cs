/*
 * Told, without arguments, when the donut chart web view has loaded.
 */
namespace ZalnoFen
{
   public interface IChartWebviewLoadListener
    {
        void DonutChartWebLoaded();
    }
}
