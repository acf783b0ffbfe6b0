/*
 * Describes a bookmark by book title, page number and a timestamp with offset.
 */
using System;
namespace Reader
{
	public interface IBookMarkItem
	{
		


		string BookTitle
		{
			get;
			set;
		}

		int CurrentPage
		{
			get;
			set;
		}

		DateTimeOffset CurrentDateTime
		{
			get;
			set;
		}




	}
}
