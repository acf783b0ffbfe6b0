/*
 * One search hit: key, page number, ambiantString and HighlightquadPoint string.
 */
namespace Reader
{
	public interface ISearchItem
	{
		string searchKey
		{
			get;
			set;
		}

		int pageNum
		{
			get;
			set;
		}

		string ambiantString
		{
			get;
			set;
		}

		string HighlightquadPoint
		{
			get;
			set;
		}





	}
}
