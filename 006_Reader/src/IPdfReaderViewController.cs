/*
 * Declares the contract a PDF reader view controller meets: table-of-contents and thumbnail lists,
 * bookmarks, text search with result highlighting, page navigation, display settings, mode
 * switching and annotation handling keyed by book and user IDs. Thumbnail and search calls accept
 * an IAsyncResponder so an implementation can report page changes and thumbnail updates back to
 * its caller. ReaderApplication keeps one implementation in a static field for shared access.
 */
using System;
using System.Collections.Generic;



namespace Reader
{


	public interface IPdfReaderViewController

	{
		
		//*******************************THUMBNAILS(TOC)*****************************************************


		Dictionary<int, ITOCListItem> TocThumbBitmapList (IAsyncResponder async, int firstVisiblePosition, int lastVisiblePosition);


		//*******************************BOOKMARKS*************************************************************



		List<IBookMarkItem> BookMarkList ();

		//*******************************SEARCH FUNCTIONALITIES**************************************************
		List<ISearchItem> Search (string key, IAsyncResponder async = null);


			/// <summary>
			/// currentSearchIndexPosition is an index into searchData, a list of the same
			/// ISearchItem type that Search returns.
			/// </summary>
			void HighlightSearchResult (int currentSearchIndexPosition, List<ISearchItem> searchData);

			void NextPreviousSearchAction (int action);

			void ClearSearchResult ();






		//*******************************TOC CONTROLS***********************************************************


		string GetChapterTitle (int pageNumber);

		List<ITOCListItem> TOCList ();


		void ClearMemory ();

		void GotoPage (int Page);

		/// <summary>
		/// Returns a plain Object, so callers cast it to the platform view type before using view
		/// members.
		/// </summary>
		Object GetView ();


		void ViewAdded ();

		int TotalPageCount ();

		int GetCurrentPageNumber ();

		void NotifyPageChanged(int pageNumber);


		//***************************************THUMBNAIL********************************************
		void AddThumbItem (ITOCListItem item, int pageNum);


		//************************************PDF SETTINGS******************************************

		void ApplyPDFSettings (int setting);


		//***********************************FOR PDF MODE CHANGE**************************************
		void SetCurrentMode (bool mode);

		//**************************** FOR GETTING THE NOTES AND HIGHLIGHTS LIST*********************
		void GetSettingsView (string bookId, string userId);

		/// <summary>
		/// Action and selectionType are bare ints; ReaderConstants holds annotation action values 1
		/// to 3 and annotation type values 1 to 5.
		/// </summary>
		void HandleAnnotationEvents (string  bookId, string  userId, int pageNo, int action,
			int selectionType,
			long annotId,
			string noteAdded,
			string highlightedText,
			string selectionRange,
			string color,
			DateTimeOffset currentDateTime);

		void GetHighlightsNotesView (string bookId, string userId );

		void StickyNoteIconChange ();

		void StickyNoteCreate ();

		void NilEvent ();

		void DeleteHighlightFromPage (int page,string rectValues);

		void SetBookPath (string path);

		/// <summary>
		/// Returns the same bool mode that SetCurrentMode accepts.
		/// </summary>
		bool GetCurrentMode ();




	}

}
