/*
 * Shared integer and string constants for item and view types, stop words, annotation types and
 * actions, PDF open settings, highlight colours, search direction and download state. Groups reuse
 * small values such as 1 and 2, so a value only has meaning next to the parameter it is passed to.
 */
namespace Reader
{
		public class ReaderConstants
		{
			public ReaderConstants ()
			{
			}

			public const int ITEM_TYPE_BOOK = 1;

			public const int ITEM_TYPE_COURSE = 2;

			public const int ITEM_TYPE_VIDEO = 3;


			/// <summary>
			/// View types are 1 and 3; no view type here uses 2.
			/// </summary>
			public const int VIEW_TYPE_READER = 1;

			public const int VIEW_TYPE_GALLERY = 3;

			/// <summary>
			/// Short common English words, all lower case, held in one shared array.
			/// </summary>
			public static readonly string[] STOPSTRINGS = new string[] {
				"and",
				"is",
				"if",
				"the",
				"a",
				"an",
				"on",
				"to",
				"these",
				"there",
				"are",
				"has",
				"this",
				"their"
			};


			//Personalization identifier type
			public const int ANNOT_TYPE_HIGHLIGHT = 1;

			public const int ANNOT_TYPE_HIGHLIGHT_WITH_NOTE = 2;

			public const int ANNOT_TYPE_STICKYNOTE = 3;

			public const int ANNOT_BOOKMARK = 4;

			public const int ANNOT_TYPE_UNDERLINE = 5;

			//Actions during personalization events
			public const int ANNOT_ADDED = 1;

			/// <summary>
			/// Action values 1 to 3 overlap the annotation type values 1 to 5 above.
			/// </summary>
			public const int ANNOT_MODIFIED = 2;

			public const int ANNOT_REMOVED = 3;

			//Pdf open setting types
			public const int PDF_LAST_PAGE_READ = 9;

			/// <summary>
			/// Open settings take 1 through 9 with no repeats, PDF_LAST_PAGE_READ being 9.
			/// </summary>
			public const int PDF_SINGLE_PAGE_LAYOUT = 1;

			public const int PDF_DOUBLE_PAGE_LAYOUT = 2;

			public const int PDF_ZOOM_FIT_HEIGHT = 3;

			public const int PDF_ZOOM_FIT_WIDTH = 4;

			public const int PDF_THEME_DAY = 5;

			public const int PDF_THEME_NIGHT = 6;

			public const int PDF_ROTATE_LEFT = 7;

			public const int PDF_ROTATE_RIGHT = 8;

			//constants related to highlight colors
			public const string PDF_COLOR_YELLOW = "16776960";

			/// <summary>
			/// Each colour is a decimal number stored as a string, matched by name to a PDF_LABEL_
			/// constant below.
			/// </summary>
			public const string PDF_COLOR_RED = "16739669";

			public const string PDF_COLOR_VIOLET = "14663165";

			public const string PDF_COLOR_BLUE = "8238072";

			public const string PDF_COLOR_GREEN = "9760642";

			public const string PDF_LABEL_YELLOW = "Yellow";

			public const string PDF_LABEL_RED = "Red";

			public const string PDF_LABEL_VIOLET = "Violet";

			public const string PDF_LABEL_BLUE = "Blue";

			public const string PDF_LABEL_GREEN = "Green";

			public const string PDF_LABEL_ALL_COLOR = "All";

			public const string LABEL_COMMA = ",";

			public const int NEXT_SEARCH_RESULT = 1;

			public const int PREVIOUS_SEARCH_RESULT = 2;


			public const int NOTDOWNLOADED = 1;

			public const int DOWNLOADED = 2;
	}
}
