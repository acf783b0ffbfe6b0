/*
 * Recursive table-of-contents node with title, page, thumbnail bytes and Children; HasChildren and
 * ChildrenCount are set separately, not derived from Children.
 */
using System;
using System.Collections.Generic;

namespace Reader
{
	public interface ITOCListItem
	{

		string Title {
			get;
			set;
		}

		int PageNumber {
			get;
			set;
		}

		List<ITOCListItem> Children {
			get;
			set;
		}

		Boolean HasChildren {
			get;
			set;
		}

		int IndentLevel {
			get;
			set;
		}

		int ChildrenCount {
			get;
			set;
		}


		byte[] ThumbNail {
			get;
			set;
		}





	}
}
