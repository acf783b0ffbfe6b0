/*
 * Extends IResponder with page-change, sticky-note icon and thumbnail-update callbacks.
 */
namespace Reader
{
		public interface IAsyncResponder : IResponder
		{
			void OnPDFPageChanged (int newPageNumber);

		    void StickyNoteIconChange ();

		    void UpdateThumbnail(int PageNum);

		}
}
