/*
 * Platform web view: load a URL, optionally with a second string, and set up the view.
 */
namespace ZalnoFen.com.dorvanor.reader.patformComponents
{
  public  interface IWebView
    {
        void SetUrl(string v);
        void SetUrl(string v, string e);
        void SetView();
    }
}
