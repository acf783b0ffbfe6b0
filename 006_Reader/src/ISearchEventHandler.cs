/*
 * Single callback that receives the page number of a chosen search result.
 */
namespace Reader
{
	public interface ISearchEventHandler
	{
	 void OnSearchResultNavigation(int pageNo);
		

	}
}
