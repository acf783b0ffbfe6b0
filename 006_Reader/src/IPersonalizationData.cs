/*
 * Describes one personalization record: int type, title, page, date, note text, highlight data,
 * double coordinates and int array colour.
 */
using System;

namespace Reader
{
	public interface IPersonalizationData
	{

		int Type {
			get;
			set;
		}

		string Title {
			get;
			set;
		}

		int PageNumber {
			get;
			set;
		}

		DateTimeOffset Date {
			get;
			set;
		}

		string Note {
			get;
			set;
		}

		string HighlightData {
			get;
			set;
		}

		Double[] Coordinates {
			get;
			set;
		}

		int[] Color {
			get;
			set;
		}





	}
}
